/*
 * Holds the first fixed-size header record of the data file, which starts at stream offset 0, as
 * raw fields, and moves it between a stream and memory. FromBinary reads every field in file order
 * and uses assertions to check that it started at offset 0 and consumed exactly one record. It
 * then decodes the text blocks into the string properties and sets IsMarkQntAssist from the
 * reserved bytes. IsValidHeader and IsValidWriting check a record that has been read before it is
 * used or written again, and ToBinary writes the raw fields back in the same order. ToBinary uses
 * the byte arrays, not the string properties, so changing a property does not change the output.
 */
using System;
using System.IO;
using System.Text;

namespace NORLERO.TssDataFile.Private
{
    internal class Lrp_MsHeader1Type
    {
        // ====================================================
        // メンバー変数

        private int m_flags;
        /// <summary>
        /// The array sizes are the on-disk field widths. FromBinary replaces each array with the
        /// one ReadBytes returns, and ToBinary writes whatever length the array then has.
        /// </summary>
        private byte[] m_version       = new byte[4];
        private int m_type;
        private byte[] m_analDate      = new byte[20];
        private byte[] m_analTime      = new byte[8];
        private byte[] m_instrument    = new byte[40];
        private byte[] m_operator      = new byte[40];
        private byte[] m_calFile       = new byte[8];
        private byte[] m_library       = new byte[8];
        private byte[] m_libCalDate    = new byte[20];
        private short m_interfaceType;
        private short m_rwaDataType;
        private byte[] m_secondDimension = new byte[32];
        /// <summary>
        /// Reserved block that is written back unchanged; FromBinary also tests its first two bytes
        /// to set m_isMarkQntAssist.
        /// </summary>
        private byte[] m_dummy         = new byte[28];
        private int m_altTicPtr        = 0;
        private int m_nScans;
        private int m_setupPtr;
        private int m_calPtr;
        private int m_simPtr;
        private int m_scanPtr;
        private int m_ticPtr;
        private int m_miscPtr;
        private int m_labelPtr;
        /// <summary>
        /// Stays false unless FromBinary finds the marker bytes; nothing else assigns it.
        /// </summary>
        private bool m_isMarkQntAssist = false;

        // ====================================================
        // プロパティ等

        // スキャン数
        public int NumScans
        {
            get { return m_nScans; }
        }

        // セットアップレコードへの位置ポインタ(LMS)
        public int SetupPtr
        {
            get { return m_setupPtr; }
        }

        // キャリブレーションレコードへの位置ポインタ(LMS)
        public int CalPtr
        {
            get { return m_calPtr; }
        }

        // TICレコードへの位置ポインタ(LMS)
        public int TicPtr
        {
            get { return m_ticPtr; }
        }

        // QuanLynx用の開発向け特殊フォーマットであるか
        public bool IsMarkQntAssist
        {
            get { return m_isMarkQntAssist; }
        }

        // 読み出し時のみ設定する
        public string Version { get; set; }
        public string AnalDate { get; set; }
        public string AnalTime { get; set; }
        public string Instrument { get; set; }
        public string Operator { get; set; }
        public string CalFile { get; set; }
        public string Library { get; set; }
        public string LibCalDate { get; set; }
        public string SecondDimension { get; set; }

        // ====================================================
        // メソッド

        /// <summary>
        /// 妥当なヘッダであるかを判定する。
        /// </summary>
        /// <param name="o_errSt"></param>
        /// <returns></returns>
        public bool IsValidHeader(ref string o_errSt)
        {
            // A null Version, as on an instance that was never read, also fails this check, and
            // string.Format shows it as an empty value.
            if (this.Version != "AAAD")
            {
                o_errSt = string.Format("Error-17010301 / Invalid version [{0}].",
                    this.Version);
                return false;
            }

            // Compares the raw leading int32 with the shared header type code; the second and
            // third header records check the same constant.
            if (this.m_flags != Lrp_Const.m_flags_Header)
            {
                o_errSt = string.Format("Error-17010302 / Invalid header1 record type code [{0}].",
                    this.m_flags);
                return false;
            }

            // On success o_errSt is left as the caller passed it.
            return true;
        }

        /// <summary>
        /// 書き出しに使用するプロパティの内容に誤りがないかを判定する。
        /// </summary>
        /// <param name="i_isBarData"></param>
        /// <param name="o_errSt"></param>
        /// <returns></returns>
        public bool IsValidWriting(bool i_isBarData, ref string o_errSt)
        {
            // The read-time checks run first, so a bad version or type code fails here too and
            // reports its own message.
            if (!IsValidHeader(ref o_errSt))
            {
                return false;
            }

            // Bar data needs type 1 and any other data needs type 8; for example, i_isBarData
            // false with m_type 1 fails with 17010303.
            int expected_type = i_isBarData ? 1 : 8;
            if (this.m_type != expected_type)
            {
                o_errSt = string.Format("Error-17010303 / Invalid m_type [{0}].",
                    this.m_type);
                return false;
            }

            if (this.m_interfaceType != 8)
            {
                o_errSt = string.Format("Error-17010304 / Invalid m_interfaceType [{0}].",
                    this.m_interfaceType);
                return false;
            }

            if (this.m_rwaDataType != 2)
            {
                o_errSt = string.Format("Error-17010305 / Invalid m_rwaDataType [{0}].",
                    this.m_rwaDataType);
                return false;
            }

            // At least two scans are required, so a count of 0 or 1 fails.
            if (this.m_nScans < 2)
            {
                o_errSt = string.Format("Error-17010306 / Invalid m_nScans [{0}].",
                    this.m_nScans);
                return false;
            }

            // The TIC pointer must equal the value FilePositionToTssPtr gives for the default end
            // position of the calibration record type that i_isBarData selects.
            int ticPtrCorrect = i_isBarData ? Lrp_CalibBar.EndPositionDefault : Lrp_CalMassRecType.EndPositionDefault;
            if (this.m_ticPtr != Lrp_Const.FilePositionToTssPtr(ticPtrCorrect))
            {
                o_errSt = string.Format("Error-17010307 / Invalid m_ticPtr [{0}].",
                    this.m_ticPtr);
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
            // The stream must already be at offset 0; the assertion stops a write anywhere else.
            int startPos = (int)io_binWriter.BaseStream.Position;

            AssertException.Assert(startPos == m_startPosition, 17010308);

            // Fields go out in exactly the order FromBinary reads them: each int takes 4 bytes,
            // each short 2, and each array its full current length.
            io_binWriter.Write(m_flags);
            io_binWriter.Write(m_version);
            io_binWriter.Write(m_type);
            io_binWriter.Write(m_analDate);
            io_binWriter.Write(m_analTime);
            io_binWriter.Write(m_instrument);
            io_binWriter.Write(m_operator);
            io_binWriter.Write(m_calFile);
            io_binWriter.Write(m_library);
            io_binWriter.Write(m_libCalDate);
            io_binWriter.Write(m_interfaceType);
            io_binWriter.Write(m_rwaDataType);
            io_binWriter.Write(m_secondDimension);
            io_binWriter.Write(m_dummy);
            io_binWriter.Write(m_altTicPtr);
            io_binWriter.Write(m_nScans);
            io_binWriter.Write(m_setupPtr);
            io_binWriter.Write(m_calPtr);
            io_binWriter.Write(m_simPtr);
            io_binWriter.Write(m_scanPtr);
            io_binWriter.Write(m_ticPtr);
            io_binWriter.Write(m_miscPtr);
            io_binWriter.Write(m_labelPtr);

            // The fields add up to 4 + 4 + 4 + 20 + 8 + 40 + 40 + 8 + 8 + 20 + 2 + 2 + 32 + 28 + 9
            // × 4 = 256 bytes, so this holds only when Lrp_Const.m_sizeRecord is 256 and no array
            // has changed length.
            AssertException.Assert
                    ((int)io_binWriter.BaseStream.Position - startPos == m_numBytes,
                    17010309);
        }

        /// <summary>
        /// バイナリ読み込み。
        /// </summary>
        /// <param name="io_binReader"></param>
        /// <param name="io_byteArrayString"></param>
        public void FromBinary(BinaryReader io_binReader, TssByteArrayString io_byteArrayString)
        {
            // Reading must start at offset 0. Afterwards the stream sits at m_endPosition, which
            // is where Lrp_MsHeader2Type.FromBinary expects to begin.
            AssertException.Assert((int)io_binReader.BaseStream.Position == m_startPosition, 17010310);

            m_flags = io_binReader.ReadInt32();
            // When the stream ends, ReadBytes returns a shorter array instead of throwing, while
            // the ReadInt32 and ReadInt16 calls throw EndOfStreamException.
            m_version = io_binReader.ReadBytes(4);
            m_type = io_binReader.ReadInt32();
            m_analDate = io_binReader.ReadBytes(20);
            m_analTime = io_binReader.ReadBytes(8);
            m_instrument = io_binReader.ReadBytes(40);
            m_operator = io_binReader.ReadBytes(40);
            m_calFile = io_binReader.ReadBytes(8);
            m_library = io_binReader.ReadBytes(8);
            m_libCalDate = io_binReader.ReadBytes(20);
            m_interfaceType = io_binReader.ReadInt16();
            m_rwaDataType = io_binReader.ReadInt16();
            m_secondDimension = io_binReader.ReadBytes(32);
            m_dummy = io_binReader.ReadBytes(28);
            m_altTicPtr = io_binReader.ReadInt32();
            m_nScans = io_binReader.ReadInt32();
            m_setupPtr = io_binReader.ReadInt32();
            m_calPtr = io_binReader.ReadInt32();
            m_simPtr = io_binReader.ReadInt32();
            m_scanPtr = io_binReader.ReadInt32();
            m_ticPtr = io_binReader.ReadInt32();
            m_miscPtr = io_binReader.ReadInt32();
            m_labelPtr = io_binReader.ReadInt32();

            // Checks that exactly one record was consumed before any text is decoded.
            AssertException.Assert
                ((int)io_binReader.BaseStream.Position - m_startPosition == m_numBytes, 17010311);

            // How the bytes become text, including any trimming, is decided by io_byteArrayString.
            this.Version = io_byteArrayString.ByteArrayToString(m_version);
            this.AnalDate = io_byteArrayString.ByteArrayToString(m_analDate);
            this.AnalTime = io_byteArrayString.ByteArrayToString(m_analTime);
            this.Instrument = io_byteArrayString.ByteArrayToString(m_instrument);
            this.Operator = io_byteArrayString.ByteArrayToString(m_operator);
            this.CalFile = io_byteArrayString.ByteArrayToString(m_calFile);
            this.Library = io_byteArrayString.ByteArrayToString(m_library);
            this.LibCalDate = io_byteArrayString.ByteArrayToString(m_libCalDate);
            this.SecondDimension = io_byteArrayString.ByteArrayToString(m_secondDimension);

            // True only when the reserved block starts with byte 0x51 followed by 0x41; the flag
            // is recomputed on every read.
            this.m_isMarkQntAssist = (m_dummy[0] == 0x51 && m_dummy[1] == 0x41);
        }

        /// <summary>
        /// テキスト形式で出力する。
        /// </summary>
        /// <param name="i_name"></param>
        /// <param name="o_sb"></param>
        public void OutText(string i_name, StringBuilder o_sb)
        {
            // Dumps the layout constants, then the numeric raw fields, then the decoded strings in
            // brackets so that leading or trailing spaces stay visible; the reserved block is not
            // printed.
            o_sb.AppendLine(string.Format("*--- {0}: {1}",
                i_name, this.GetType().Name));

            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_numBytes", m_numBytes));
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_startPosition", m_startPosition));
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_endPosition", m_endPosition));

            o_sb.AppendLine();

            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_flags", this.m_flags));
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_type", this.m_type));
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_interfaceType", this.m_interfaceType));
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_rwaDataType", this.m_rwaDataType));
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_altTicPtr", this.m_altTicPtr));
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_nScans", this.m_nScans));
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_setupPtr", this.m_setupPtr));
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_calPtr", this.m_calPtr));
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_simPtr", this.m_simPtr));
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_scanPtr", this.m_scanPtr));
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_ticPtr", this.m_ticPtr));
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_miscPtr", this.m_miscPtr));
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_labelPtr", this.m_labelPtr));

            o_sb.AppendLine(string.Format("{0} = \t[{1}]", "Version", this.Version));
            o_sb.AppendLine(string.Format("{0} = \t[{1}]", "AnalDate", this.AnalDate));
            o_sb.AppendLine(string.Format("{0} = \t[{1}]", "AnalTime", this.AnalTime));
            o_sb.AppendLine(string.Format("{0} = \t[{1}]", "Instrument", this.Instrument));
            o_sb.AppendLine(string.Format("{0} = \t[{1}]", "Operator", this.Operator));
            o_sb.AppendLine(string.Format("{0} = \t[{1}]", "CalFile", this.CalFile));
            o_sb.AppendLine(string.Format("{0} = \t[{1}]", "Library", this.Library));
            o_sb.AppendLine(string.Format("{0} = \t[{1}]", "LibCalDate", this.LibCalDate));
            o_sb.AppendLine(string.Format("{0} = \t[{1}]", "SecondDimension", this.SecondDimension));
        }

        // ====================================================
        // 固定の値

        private static readonly int m_numBytes = Lrp_Const.m_sizeRecord;
        /// <summary>
        /// Static initializers run in textual order, so m_numBytes and m_startPosition must stay
        /// above m_endPosition, or it would be computed from zeros. With 256-byte records this
        /// record spans offsets 0 to 256.
        /// </summary>
        private static readonly int m_startPosition = 0;
        /// <summary>
        /// Public so that the next header record can start where this one ends.
        /// </summary>
        public static readonly int m_endPosition = m_startPosition + m_numBytes;
    }
}
