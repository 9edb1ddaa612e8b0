/*
 * Describes one TIC value block of 804 bytes: a 4-byte type code followed by 50 entries of 16
 * bytes, each a Lrp_TicAaacType. Each entry carries a retention time, a TIC intensity, a pointer
 * and an overload value, all as 32-bit ints. The block class reads or writes its code and then
 * delegates each entry to the struct's ToBinary or FromBinary in array order, asserting the byte
 * count afterwards. Clear sets code 6, which IsValidBlock requires, and zeroes every entry.
 */
using System.IO;

namespace NORLERO.TssDataFile.Private
{
    /// <summary>
    /// 
    /// </summary>
    internal struct Lrp_TicAaacType
    {
        /// <summary>
        /// Tic retention time (Sec).
        /// </summary>
        public int m_rt;

        /// <summary>
        /// Tic intensity.
        /// </summary>
        public int m_tic;

        /// <summary>
        /// 
        /// </summary>
        public int m_ptr;

        /// <summary>
        /// 
        /// </summary>
        public int m_overload;

        #region Properties
        /// <summary>
        /// 
        /// </summary>
        public bool IsValid_Ptr
        {
            // A pointer of 0, as set by Clear, counts as no pointer; only positive values pass.
            get { return m_ptr > 0; }
        }
        #endregion Properties
        /// <summary>
        /// 
        /// </summary>
        public void Clear()
        {
            m_rt = 0;
            m_tic = 0;
            m_ptr = 0;
            m_overload = 0;
        }

        #region File Access
        /// <summary>
        /// 
        /// </summary>
        /// <param name="io_binWriter"></param>
        public void ToBinary(BinaryWriter io_binWriter)
        {
            // The order rt, tic, ptr, overload must match FromBinary; four 4-byte fields give 16
            // bytes per entry.
            io_binWriter.Write(m_rt);
            io_binWriter.Write(m_tic);
            io_binWriter.Write(m_ptr);
            io_binWriter.Write(m_overload);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="io_binReader"></param>
        public void FromBinary(BinaryReader io_binReader)
        {
            m_rt = io_binReader.ReadInt32();
            m_tic = io_binReader.ReadInt32();
            m_ptr = io_binReader.ReadInt32();
            m_overload = io_binReader.ReadInt32();
        }
        #endregion File Access

        #region Test
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public static string TextHeader()
        {
            // Column order matches TextValues, and the block's OutText reuses this as its row
            // header.
            return "m_rt" + "\t"
                + "m_tic" + "\t"
                + "m_ptr" + "\t"
                + "m_overload";
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public string TextValues()
        {
            return m_rt.ToString() + "\t"
                + m_tic.ToString() + "\t"
                + m_ptr.ToString() + "\t"
                + m_overload.ToString();
        }
        #endregion Test
    }
    /// <summary>
    /// AAAC의 TIC 레코드.
    /// Tss MS Profile Data.
    /// 
    /// .NET에서 ChkTss.exe 실행 시, TIC 포인터가 16383이라서 tss 쓰기에 실패.
    /// 따라서 int으로 확장.
    ///
    /// 참고: E_tss2.pas, lrp_tss_file_io.pas, lrp_data_file_io.pas, lrp_tss_tic_unit.pas
    /// </summary>
    internal class Lrp_TicRecAaacType
    {
        /// <summary>
        /// 레코드 byte 수.
        /// </summary>
        public static readonly int m_numBytes = 804;   // <= Private const m_ticBlockByteSize

        /// <summary>
        /// An array of structs: elements are stored inline, so indexing the array touches the
        /// element itself, while copying an element to a local gives an independent copy.
        /// </summary>
        private Lrp_TicAaacType[] m_ticAaacTypeArray = new Lrp_TicAaacType[Lrp_Const.m_maxNumTicValuesInRecord];
        #region Members
        private int m_flags;

        /// <summary>
        /// Set at the start of each ToBinary or FromBinary; Clear does not reset it.
        /// </summary>
        private int m_startPosition;
        #endregion Members

        #region Properties
        /// <summary>
        /// 레코드 종료 위치.
        /// </summary>
        private int EndPosition
        {
            get { return m_startPosition + m_numBytes; }
        }

        /// <summary>
        /// 
        /// </summary>
        public Lrp_TicAaacType[] TicAaacTypeArray
        {
            // Returns the internal array; writing through array[i].m_tic changes the block, but
            // changes made to a copied-out element do not.
            get { return m_ticAaacTypeArray; }
        }
        #endregion Properties
        /// <summary>
        /// 초기화.
        /// </summary>
        public void Clear()
        {
            m_flags = Lrp_Const.m_flags_TicBlock;
            for (int i = 0; i < m_ticAaacTypeArray.Length; ++i)
            {
                // Clear on the indexed element works in place because an array element of struct
                // type is a variable, not a copy.
                m_ticAaacTypeArray[i].Clear();
            }
        }

        /// <summary>
        /// 단말 레코드 검사.
        /// </summary>
        /// <param name="o_errSt"></param>
        /// <returns></returns>
        public bool IsValidBlock(ref string o_errSt)
        {
            // Only the type code is checked; the entries are not.
            if (m_flags != Lrp_Const.m_flags_TicBlock)
            {
                o_errSt = string.Format("Error-17010350 / Invalid tic block record type code [{0}].", m_flags);
                return false;
            }
            return true;
        }

        #region File Access
        /// <summary>
        /// 바이너리 쓰기.
        /// </summary>
        /// <param name="io_binWriter"></param>
        public void ToBinary(BinaryWriter io_binWriter)
        {
            m_startPosition = (int)io_binWriter.BaseStream.Position;

            // Writes the 4-byte code first, then 50 entries of 16 bytes, 4 + 800 = 804 bytes.
            io_binWriter.Write(m_flags);
            for (int i = 0; i < m_ticAaacTypeArray.Length; ++i)
            {
                m_ticAaacTypeArray[i].ToBinary(io_binWriter);
            }

            // Fails with code 17010351 unless exactly 804 bytes were written.
            AssertException.Assert((int)io_binWriter.BaseStream.Position - m_startPosition == m_numBytes, 17010351);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="i_filePosition"></param>
        /// <param name="io_binReader"></param>
        public void FromBinary(long i_filePosition, BinaryReader io_binReader)
        {
            // Absolute seek from the start of the stream before reading.
            io_binReader.BaseStream.Seek(i_filePosition, SeekOrigin.Begin);
            FromBinary(io_binReader);
        }

        /// <summary>
        /// 바이너리 읽기.
        /// </summary>
        /// <param name="io_binReader"></param>
        public void FromBinary(BinaryReader io_binReader)
        {
            m_startPosition = (int)io_binReader.BaseStream.Position;

            m_flags = io_binReader.ReadInt32();
            for (int i = 0; i < m_ticAaacTypeArray.Length; ++i)
            {
                // Each entry is read in place into its array slot, overwriting all 50 entries.
                m_ticAaacTypeArray[i].FromBinary(io_binReader);
            }

            // Fails with code 17010352 unless exactly 804 bytes were read.
            AssertException.Assert((int)io_binReader.BaseStream.Position - m_startPosition == m_numBytes, 17010352);
        }
        #endregion File Access

        #region Test
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public static string TextHeader()
        {
            return "m_flags" + "\t"
                + "m_numBytes" + "\t"
                + "m_startPosition" + "\t"
                + "EndPosition";
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public string TextValues()
        {
            return m_flags.ToString() + "\t"
                + m_numBytes.ToString() + "\t"
                + m_startPosition.ToString() + "\t"
                + EndPosition.ToString();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="i_name"></param>
        /// <param name="o_sb"></param>
        public void OutText(string i_name, System.Text.StringBuilder o_sb)
        {
            // Out object info.
            o_sb.AppendLine(string.Format("*--- {0}: {1}", i_name, GetType().Name));
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_numBytes", m_numBytes));
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_startPosition", m_startPosition));
            o_sb.AppendLine(string.Format("{0} = \t{1}", "EndPosition", EndPosition));
            o_sb.AppendLine();
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_flags", m_flags));

            // Prefixes an index column to the entry header so the rows below line up with it.
            var stLine = "index" + "\t" + Lrp_TicAaacType.TextHeader();
            o_sb.AppendLine();
            o_sb.AppendLine(stLine);
            for (int i = 0; i < m_ticAaacTypeArray.Length; ++i)
            {
                stLine = i.ToString() + "\t" + m_ticAaacTypeArray[i].TextValues();
                o_sb.AppendLine(stLine);
            }
        }
        #endregion Test
    }
}
