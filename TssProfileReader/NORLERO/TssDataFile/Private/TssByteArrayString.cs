using System;
using System.Text;

namespace NORLERO.TssDataFile.Private
{
    /// <summary>
    /// Tss format 문자열 배열.
    /// </summary>
    internal class TssByteArrayString
    {
        /// <summary>
        /// 문자열 버퍼 StringBuilder.
        /// </summary>
        private StringBuilder m_sb;

        /// <summary>
        /// Tss format 문자열 배열.
        /// </summary>
        public TssByteArrayString()
        {
            // One buffer per instance is reused by every ByteArrayToString call, so an instance
            // must not be shared across threads.
            m_sb = new StringBuilder(256);
        }

        #region Properties
        #endregion Properties
        /// <summary>
        /// 바이트 배열을  Ascii 문자로 변경 가능 여부.
        /// </summary>
        /// <param name="i_charValue"></param>
        /// <returns></returns>
        private static bool P_IsPrintableAscii(int i_charValue)
        {
            // Only 32 to 126 pass. Control characters and anything non-ASCII become '?', which
            // keeps one byte per character.
            if(32 <= i_charValue && i_charValue <= 126)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 바이트 배열 초기화.
        /// </summary>
        /// <param name="i_value"></param>
        /// <param name="o_byteArray"></param>
        private static void P_SetByteArray(byte i_value, byte[] o_byteArray)
        {
            int byte_array_size = o_byteArray.Length;
            for (int i = 0; i < byte_array_size; ++i)
            {
                o_byteArray[i] = i_value;
            }
        }

        /// <summary>
        /// 문자열 String을 Byte 배열로.
        /// 여분은 i_fillValue로 채운다.
        /// </summary>
        /// <param name="i_fillValue"></param>
        /// <param name="i_strValue"></param>
        /// <param name="o_byteArray"></param>
        private static void P_StringToByteArray(byte i_fillValue, string i_strValue, byte[] o_byteArray)
        {
            // The fill runs first so that a null, blank or short string still leaves every byte
            // defined.
            P_SetByteArray(i_fillValue, o_byteArray);

            // Whitespace-only strings are stored as pure fill, not as their spaces.
            if (String.IsNullOrWhiteSpace(i_strValue))
            {
                return;     // Do nothing.
            }

            int byte_array_size = o_byteArray.Length;

            int capped_length = i_strValue.Length;

            // Longer strings are cut to the array length with no terminator, so a full field has
            // no trailing 0.
            if (capped_length > byte_array_size)
            {
                capped_length = byte_array_size;
            }

            for (int i = 0; i < capped_length; ++i)
            {
                int ascii_value = i_strValue[i];
                if (P_IsPrintableAscii(ascii_value))
                {
                    o_byteArray[i] = (byte)ascii_value;
                }
                else
                {
                    o_byteArray[i] = (byte)'?';
                }
            }
        }

        /// <summary>
        /// 문자열 String을 Byte 배열로.
        /// 여분은 null(0)로 채운다.
        /// </summary>
        /// <param name="i_strValue"></param>
        /// <param name="o_byteArray"></param>
        public static void StringToByteArray(string i_strValue, byte[] o_byteArray)
        {
            P_StringToByteArray(0, i_strValue, o_byteArray);
        }

        /// <summary>
        /// 문자열 String을 Byte 배열로.
        /// 여분은 공백(" ")로 채운다.
        /// </summary>
        /// <param name="i_strValue"></param>
        /// <param name="o_byteArray"></param>
        public static void StringToByteArrayWithSpace(string i_strValue, byte[] o_byteArray)
        {
            P_StringToByteArray(Convert.ToByte(' '), i_strValue, o_byteArray);
        }

        /// <summary>
        /// 바이트 배열의 모든 값을 공백(32)로.
        /// </summary>
        /// <param name="o_byteArray"></param>
        public static void SetSpaceAll(byte[] o_byteArray)
        {
            // Null takes the blank path, which leaves only the space fill.
            StringToByteArrayWithSpace(null, o_byteArray);
        }

        /// <summary>
        /// Byte 배열을 String으로.
        /// </summary>
        /// <param name="i_byteArray"></param>
        /// <returns></returns>
        public string ByteArrayToString(byte[] i_byteArray)
        {
            m_sb.Clear();

            for (int i = 0; i < i_byteArray.Length; ++i)
            {
                byte ascii_value = i_byteArray[i];
                // The first 0 ends the text, and the bytes after it are ignored.
                if (ascii_value == 0)         // 남는 부분을 0으로 채운다.
                {
                    break;
                }

                if (P_IsPrintableAscii(ascii_value))
                {
                    m_sb.Append((char)ascii_value);
                }
                else
                {
                    m_sb.Append('?');
                }
            }

            if (m_sb.Length <= 0)
            {
                return string.Empty;
            }

            // Trim removes the space padding written by StringToByteArrayWithSpace, along with any
            // leading or trailing spaces of the stored text.
            return m_sb.ToString().Trim();
        }
    }
}
