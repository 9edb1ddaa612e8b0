using System;

namespace NORLERO.TssDataFile.Private
{
    /// <summary>
    /// 파일 상수.
    ///
    /// 참고: E_tss2.pas, lrp_tss_file_io.pas, lrp_data_file_io.pas, lrp_tss_tic_unit.pas
    /// </summary>
    internal static class Lrp_Const
    {
        #region Constants
        /// <summary>
        /// Type 36.
        /// TIC 레코드당 TIC 최대 수.
        ///
        /// 레코드 블록 크기(bytes) 계산.
        ///   4 (flags) + m_maxNumTicValuesInRecord * (4 (RT) + 4 (TIC) + 4 (Ptr) + 4 (Overloaded))
        ///   = 4 + 50 * ([4]sizeof(m_rt) + [4]sizeof(m_tic) + [4]sizeof(m_ptr) + [4]sizeof(m_overload))
        ///   = m_numBytes = 804
        /// </summary>
        public static readonly int m_maxNumTicValuesInRecord = 50; // <= ATofSample.LrpTicMaxCount

        /// <summary>
        /// Type 37과 Type 38의 Ptr 레코드 하나에 들어갈 수 있는 ms data 수.
        ///
        /// sizeof(Lrp_ContMsRecType) = 256.
        ///   [2]sizeof(m_scan) + [2]sizeof(m_flags) + [2]sizeof(m_threshold) + [2]sizeof(m_nIons) + [4]sizeof(m_lowTime) + [4]sizeof(m_highTime) + [4]sizeof(m_ionArray)
        ///   = 16 + [4]m_ionArray[m_maxNumMsIntensitiesInRecord]
        ///   = 256
        ///   => m_maxNumMsIntensitiesInRecord = 60.
        /// </summary>
        public static readonly int m_maxNumMsIntensitiesInRecord = 60;

        /// <summary>
        /// 데이타 스트림에서 Bar Spectrum의 경우
        /// Type 35의 Ptr 레코드 하나에 들어갈 수 있는 m/z 쌍의 숫자.
        /// </summary>
        public static readonly int m_maxNumMsPeaksInRecord = 30;

        /// <summary>
        /// 레코드 크기, 256 bytes.
        ///
        /// TSS format is expressed with 256 byte record.
        /// </summary>
        public static readonly int m_sizeRecord = 256;

        /// <summary>
        /// 참고: ATofSample.lrpMzFactor
        /// </summary>
        public static readonly int m_mzFactor = 65536;
        #region Record type code
        /// <summary>
        /// 파일 헤더 레코드.
        /// </summary>
        public static readonly int m_flags_Header = 1;

        /// <summary>
        /// Instrument setup 레코드.
        /// </summary>
        public static readonly int m_flags_InstrumentSetup = 2;

        /// <summary>
        /// 파일 헤더 레코드 + Instrument setup 레코드.
        ///
        /// Post_Run_Trailer 안에 둘 다 있다.
        /// </summary>
        public static readonly int m_flags_Calib = 3;

        /// <summary>
        /// 38번.
        /// TIC master block pointer record type code.
        /// </summary>
        public static readonly int m_flags_TicMaster = 38;

        /// <summary>
        /// 6번.
        /// TIC master block's next pointer.
        /// TIC value 레코드 type 코드.
        /// </summary>
        public static readonly int m_flags_TicBlock = 6;
        #endregion Record type code
        #endregion Constants

        #region Functions
        /// <summary>
        /// 
        /// </summary>
        /// <param name="i_numItems"></param>
        /// <param name="i_numItemsInRecord"></param>
        /// <returns></returns>
        public static int RoundUp(int i_numItems, int i_numItemsInRecord)
        {
            // Ceiling division: 61 items at 60 per record gives 2 records, and 60 gives 1. A zero
            // i_numItemsInRecord throws DivideByZeroException.
            int right = i_numItems / i_numItemsInRecord;
            if ((i_numItems % i_numItemsInRecord) > 0)
            {
                ++right;
            }

            return right;
        }

        /// <summary>
        /// 데이타 스트림에서 Bar Spectrum의 경우
        /// i_numPeak peak 이상이 되어야하므로 레코드를 i_numPeak 개씩 끊어서 레코드 크기를 결정.
        /// </summary>
        /// <param name="i_numPeaks"></param>
        /// <returns></returns>
        public static int NumRecordsBarSpectrum(int i_numPeaks)
        {
            // At least one record is always reserved, even for a zero or negative peak count.
            // Otherwise 31 peaks at 30 per record need 2 records.
            int right = 1;
            if (i_numPeaks > 0)
            {
                right = RoundUp(i_numPeaks, Lrp_Const.m_maxNumMsPeaksInRecord);
            }

            return right;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="i_tssPtr"></param>
        /// <returns></returns>
        public static int TssPtrToFilePosition(int i_tssPtr)
        {
            // TSS pointers are 1-based and file positions 0-based, so pointer 1 is position 0.
            // FilePositionToTssPtr must stay the exact inverse of this.
            return i_tssPtr - 1;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="i_filePosition"></param>
        /// <returns></returns>
        public static int FilePositionToTssPtr(int i_filePosition)
        {
            return i_filePosition + 1;
        }

        /// <summary>
        /// Bar Ms data이면 true.
        ///
        /// 16-bit Profile Spectrum format, RawDataReader_R4433.pdf p.13.
        /// TSS Format Explanation, RawDataReader_R4433.pdf p.25.
        /// If bit7 of the file is set to 0,
        ///   it is the bar ms data file.
        /// </summary>
        /// <param name="i_flags"></param>
        /// <returns></returns>
        public static bool IsBarData(int i_flags)
        {
            // Bit 7 has the value 128. The 133 that Lrp_ContMsRecType.Clear writes is 128 + 5, so
            // those records read as profile, not bar.
            if((i_flags & 128) == 0)
            {
                return true;        // Bar spectrum
            }

            return false;       // Profile spectrum or Continuous size spectrum
        }
        #endregion Functions
    }
}
