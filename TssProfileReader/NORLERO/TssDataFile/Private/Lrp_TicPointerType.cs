/*
 * Holds one TIC master pointer block of 208 bytes: a flag word, a next pointer and 50 pointers to
 * TIC value records. Blocks form a chain through m_nextPtr; a reader seeks to a block with
 * FromBinary and gets the next link from NextPtr. For writing, Clear sets the master type code 38,
 * SetNextPtrByFilePosition links the successor, IsValidWriting checks the code and link, and
 * ToBinary writes the block. Both read and write record the start position and assert that exactly
 * 208 bytes went through.
 */
using System.IO;

namespace NORLERO.TssDataFile.Private
{
    /// <summary>
    /// .NET에서 ChkTss.exe 실행 시, TIC 포인터가 16383이라서 tss 쓰기에 실패.
    /// 따라서 int으로 확장.
    ///
    /// 참고: E_tss2.pas, lrp_tss_file_io.pas, lrp_data_file_io.pas, lrp_tss_tic_unit.pas
    /// </summary>
    internal class Lrp_TicPointerType
    {
        /// <summary>
        /// 레코드 byte 수.
        /// </summary>
        public static readonly int m_numBytes = 208;

        /// <summary>
        /// 50 entries of 4 bytes; with the 4-byte flags and 4-byte next pointer this makes the 208
        /// bytes of m_numBytes.
        /// </summary>
        private int[] m_ticPtrArray = new int[Lrp_Const.m_maxNumTicValuesInRecord];
        #region Members
        private int m_flags;
        private int m_nextPtr;
        /// <summary>
        /// Set by each ToBinary or FromBinary to the stream position where the block began; Clear
        /// leaves it unchanged.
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
        /// 다음 레코드 위치.
        /// 마지막 레코드는 다음 레코드 위치가 0이다.
        /// </summary>
        public int NextPtr
        {
            // One-based TSS pointer as stored; Lrp_Const.TssPtrToFilePosition turns it back into a
            // zero-based position, e.g. 1025 becomes 1024.
            get { return m_nextPtr; }
        }

        /// <summary>
        /// TicRec의 위치.
        /// 크기는 50개.
        /// </summary>
        public int[] TicPtrArray
        {
            // Returns the internal array, so callers fill or read the 50 pointers in place.
            get { return m_ticPtrArray; }
        }
        #endregion Properties
        /// <summary>
        /// 초기화.
        /// </summary>
        public void Clear()
        {
            // The master type code 38 is what IsValidBlock expects.
            m_flags = Lrp_Const.m_flags_TicMaster;
            m_nextPtr = 0;
            for (int i = 0; i < m_ticPtrArray.Length; ++i)
            {
                m_ticPtrArray[i] = 0;
            }
        }

        /// <summary>
        /// 단말 레코드 검사.
        /// </summary>
        /// <param name="o_errSt"></param>
        /// <returns></returns>
        public bool IsValidBlock(ref string o_errSt)
        {
            if (m_flags != Lrp_Const.m_flags_TicMaster)
            {
                o_errSt = string.Format("Error-17010346 / Invalid tic master block record type code [{0}].", m_flags);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 쓰기를 위한 검사.
        /// </summary>
        /// <param name="i_filePosition"></param>
        /// <param name="o_errSt"></param>
        /// <returns></returns>
        public bool IsValidWriting(int i_filePosition, ref string o_errSt)
        {
            if (IsValidBlock(ref o_errSt) == false)
            {
                return false;
            }
            // The successor must lie after i_filePosition; a next pointer of 0 fails this for any
            // non-negative position.
            if (m_nextPtr <= i_filePosition)
            {
                o_errSt = string.Format("Error-17010347 / Invalid m_nextPtr [{0}].", m_nextPtr);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Tss NextPtr 설정.
        /// </summary>
        /// <param name="i_filePosition"></param>
        public void SetNextPtrByFilePosition(int i_filePosition)
        {
            // Adds 1 to make the stored pointer one-based; a zero-based position of 1024 is stored
            // as 1025.
            m_nextPtr = Lrp_Const.FilePositionToTssPtr(i_filePosition);
        }

        #region File Access
        /// <summary>
        /// 바이너리 쓰기.
        /// </summary>
        /// <param name="io_binWriter"></param>
        public void ToBinary(BinaryWriter io_binWriter)
        {
            // The start is taken before writing so the assert can measure the bytes written.
            m_startPosition = (int)io_binWriter.BaseStream.Position;

            io_binWriter.Write(m_flags);
            io_binWriter.Write(m_nextPtr);
            for (int i = 0; i < m_ticPtrArray.Length; ++i)
            {
                io_binWriter.Write(m_ticPtrArray[i]);
            }

            // Fails with code 17010348 unless exactly 208 bytes were written.
            AssertException.Assert((int)io_binWriter.BaseStream.Position - m_startPosition == m_numBytes, 17010348);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="i_filePosition"></param>
        /// <param name="io_binReader"></param>
        public void FromBinary(long i_filePosition, BinaryReader io_binReader)
        {
            // Seeks from the start of the stream, so i_filePosition is an absolute zero-based
            // offset.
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
            m_nextPtr = io_binReader.ReadInt32();
            for (int i = 0; i < m_ticPtrArray.Length; ++i)
            {
                m_ticPtrArray[i] = io_binReader.ReadInt32();
            }

            // Fails with code 17010349 unless exactly 208 bytes were read; the stream is left at
            // the end of the block.
            AssertException.Assert((int)io_binReader.BaseStream.Position - m_startPosition == m_numBytes, 17010349);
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
                + "m_nextPtr" + "\t"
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
            // EndPosition is derived as m_startPosition + 208 and means something only after a
            // read or write has set the start.
            return m_flags.ToString() + "\t"
                + m_nextPtr.ToString() + "\t"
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
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_nextPtr", m_nextPtr));
            o_sb.AppendLine();

            o_sb.AppendLine(string.Format("{0}", "m_ticPtrArray"));
            for (int i = 0; i < m_ticPtrArray.Length; ++i)
            {
                o_sb.AppendLine(string.Format("{0}\t{1}", i, m_ticPtrArray[i]));
            }
        }

        #endregion Test
    }
}
