/*
 * Holds the third fixed-size header record, which follows the second header record, and moves it
 * between a stream and memory. FromBinary reads the type code and three text blocks, asserts the
 * start offset and the record length, and then decodes the blocks into the string properties.
 * ToBinary writes the raw fields back in the same order. The only validation is the shared header
 * type code, and OutText prints the layout and the decoded text.
 */
using System.IO;
using System.Text;

namespace NORLERO.TssDataFile.Private
{
    internal class Lrp_MsHeader3Type
    {
        // ====================================================
        // メンバー変数

        private int m_flags;
        /// <summary>
        /// The array sizes are the on-disk widths; ToBinary writes these arrays, not the string
        /// properties, so editing a property does not change the output.
        /// </summary>
        private byte[] m_instaltitle    = new byte[80];
        private byte[] m_inlet          = new byte[30];
        private byte[] m_comments       = new byte[142];

        // ====================================================
        // プロパティ等

        // 読み出し時のみ設定する
        public string Instaltitle   { get; set; }
        public string Inlet         { get; set; }
        public string Comments      { get; set; }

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
                o_errSt = string.Format("Error-17010317 / Invalid header3 record type code [{0}].",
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

            // The stream must be at the end of the second header record, offset 512 with 256-byte
            // records.
            AssertException.Assert(startPos == m_startPosition, 17010318);

            io_binWriter.Write(m_flags);
            io_binWriter.Write(m_instaltitle);
            io_binWriter.Write(m_inlet);
            io_binWriter.Write(m_comments);

            // 4 + 80 + 30 + 142 = 256 bytes, so with 256-byte records this record ends at offset
            // 768.
            AssertException.Assert
                    ((int)io_binWriter.BaseStream.Position - startPos == m_numBytes,
                    17010319);
        }

        /// <summary>
        /// バイナリ読み込み。
        /// </summary>
        /// <param name="io_binReader"></param>
        /// <param name="io_byteArrayString"></param>
        public void FromBinary(BinaryReader io_binReader, TssByteArrayString io_byteArrayString)
        {
            // After Lrp_MsHeader2Type.FromBinary the stream is already at this offset, so the
            // three headers can be read back to back.
            AssertException.Assert((int)io_binReader.BaseStream.Position == m_startPosition, 17010320);

            m_flags = io_binReader.ReadInt32();
            m_instaltitle = io_binReader.ReadBytes(80);
            m_inlet = io_binReader.ReadBytes(30);
            m_comments = io_binReader.ReadBytes(142);

            AssertException.Assert
                ((int)io_binReader.BaseStream.Position - m_startPosition == m_numBytes, 17010321);

            // Decoding happens only after the length assertion, so a short read is caught before
            // any text is produced.
            this.Instaltitle = io_byteArrayString.ByteArrayToString(m_instaltitle);
            this.Inlet = io_byteArrayString.ByteArrayToString(m_inlet);
            this.Comments = io_byteArrayString.ByteArrayToString(m_comments);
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
            o_sb.AppendLine(string.Format("{0} = \t[{1}]", "Instaltitle", this.Instaltitle));
            o_sb.AppendLine(string.Format("{0} = \t[{1}]", "Inlet", this.Inlet));
            o_sb.AppendLine(string.Format("{0} = \t[{1}]", "Comments", this.Comments));
        }

        // ====================================================
        // 固定の値

        private static readonly int m_numBytes = Lrp_Const.m_sizeRecord;
        /// <summary>
        /// Chained through Lrp_MsHeader2Type.m_endPosition, which itself depends on
        /// Lrp_MsHeader1Type, so reordering these static fields would shift every later offset.
        /// </summary>
        private static readonly int m_startPosition = Lrp_MsHeader2Type.m_endPosition;
        public static readonly int m_endPosition = m_startPosition + m_numBytes;
    }
}
