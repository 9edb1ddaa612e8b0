/*
 * Holds the second fixed-size header record, which starts where the first header record ends, and
 * moves it between a stream and memory. FromBinary reads the type code, three text blocks and
 * thirteen int32 values, asserts the start offset and the length, and then decodes the text blocks
 * into the string properties. ToBinary writes the same raw fields back in the same order and
 * ignores the string properties. Validation checks only the record type code, and OutText dumps
 * the layout, the decoded text and the integer array for inspection.
 */
using System.IO;
using System.Text;

namespace NORLERO.TssDataFile.Private
{
    internal class Lrp_MsHeader2Type
    {
        // ====================================================
        // メンバー変数

        private int m_flags;
        /// <summary>
        /// The array sizes are the on-disk widths; FromBinary replaces these arrays with what
        /// ReadBytes returns.
        /// </summary>
        private byte[] m_descline1      = new byte[80];
        private byte[] m_descline2      = new byte[80];
        private byte[] m_client         = new byte[40];
        /// <summary>
        /// Thirteen int32 values kept only in raw form; they are copied through unchanged and
        /// printed by index in OutText.
        /// </summary>
        private int[] m_iStdArray       = new int[13];

        // ====================================================
        // プロパティ等

        // 読み出し時のみ設定する
        public string Descline1    { get; set; }
        public string Descline2    { get; set; }
        public string Client       { get; set; }

        // ====================================================
        // メソッド

        /// <summary>
        /// 妥当なヘッダであるかを判定する。
        /// </summary>
        /// <param name="o_errSt"></param>
        /// <returns></returns>
        public bool IsValidHeader(ref string o_errSt)
        {
            if (this.m_flags != Lrp_Const.m_flags_Header)
            {
                o_errSt = string.Format("Error-17010312 / Invalid header2 record type code [{0}].",
                    this.m_flags);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 書き出しに使用するプロパティの内容に誤りがないかを判定する。
        /// </summary>
        /// <param name="o_errSt"></param>
        /// <returns></returns>
        public bool IsValidWriting(ref string o_errSt)
        {
            // Writing needs no check beyond the read-time type code.
            if (!IsValidHeader(ref o_errSt))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// バイナリ書き出し。
        /// </summary>
        /// <param name="io_binWriter"></param>
        public void ToBinary(BinaryWriter io_binWriter)
        {
            int startPos = (int)io_binWriter.BaseStream.Position;

            // The stream must be at the end of the first header record, offset 256 with 256-byte
            // records.
            AssertException.Assert(startPos == m_startPosition, 17010313);

            io_binWriter.Write(m_flags);
            io_binWriter.Write(m_descline1);
            io_binWriter.Write(m_descline2);
            io_binWriter.Write(m_client);
            for (int i = 0; i < m_iStdArray.Length; i++)
            {
                io_binWriter.Write(m_iStdArray[i]);
            }

            // 4 + 80 + 80 + 40 + 13 × 4 = 256 bytes, so this holds only with a 256-byte
            // m_sizeRecord.
            AssertException.Assert
                    ((int)io_binWriter.BaseStream.Position - startPos == m_numBytes,
                    17010314);
        }

        /// <summary>
        /// バイナリ読み込み。
        /// </summary>
        /// <param name="io_binReader"></param>
        /// <param name="io_byteArrayString"></param>
        public void FromBinary(BinaryReader io_binReader, TssByteArrayString io_byteArrayString)
        {
            // Must start where Lrp_MsHeader1Type.FromBinary left the stream. The loop below fills
            // the existing array in place, so it always reads 13 values.
            AssertException.Assert((int)io_binReader.BaseStream.Position == m_startPosition, 17010315);

            m_flags = io_binReader.ReadInt32();
            m_descline1 = io_binReader.ReadBytes(80);
            m_descline2 = io_binReader.ReadBytes(80);
            m_client = io_binReader.ReadBytes(40);
            for (int i = 0; i < m_iStdArray.Length; i++)
            {
                m_iStdArray[i] = io_binReader.ReadInt32();
            }

            AssertException.Assert
                ((int)io_binReader.BaseStream.Position - m_startPosition == m_numBytes, 17010316);

            this.Descline1 = io_byteArrayString.ByteArrayToString(m_descline1);
            this.Descline2 = io_byteArrayString.ByteArrayToString(m_descline2);
            this.Client = io_byteArrayString.ByteArrayToString(m_client);
        }

        /// <summary>
        /// テキスト形式で出力する。
        /// </summary>
        /// <param name="i_name"></param>
        /// <param name="o_sb"></param>
        public void OutText(string i_name, StringBuilder o_sb)
        {
            o_sb.AppendLine(string.Format("*--- {0}: {1}",
                i_name, this.GetType().Name));

            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_numBytes", m_numBytes));
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_startPosition", m_startPosition));
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_endPosition", m_endPosition));

            o_sb.AppendLine();

            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_flags", this.m_flags));
            o_sb.AppendLine(string.Format("{0} = \t[{1}]", "Descline1", this.Descline1));
            o_sb.AppendLine(string.Format("{0} = \t[{1}]", "Descline2", this.Descline2));
            o_sb.AppendLine(string.Format("{0} = \t[{1}]", "Client", this.Client));

            o_sb.AppendLine();

            o_sb.AppendLine(string.Format("{0}", "m_iStdArray"));
            for (int i = 0; i < m_iStdArray.Length; i++)
            {
                o_sb.AppendLine(string.Format("{0} = \t{1}", i, m_iStdArray[i]));
            }
        }

        // ====================================================
        // 固定の値

        private static readonly int m_numBytes = Lrp_Const.m_sizeRecord;
        /// <summary>
        /// Reading Lrp_MsHeader1Type.m_endPosition makes that class finish its static
        /// initialization first, so this start is its complete end offset, 256 with 256-byte
        /// records.
        /// </summary>
        private static readonly int m_startPosition = Lrp_MsHeader1Type.m_endPosition;
        public static readonly int m_endPosition = m_startPosition + m_numBytes;
    }
}
