/*
 * Holds one 256-byte continuous (profile) MS record and moves it between memory and a binary
 * stream. WriteSpectrum resets the fields through Clear, stores the one-based scan number and
 * hands off to P_WriteSpectrum, which cuts the intensity array into chunks of at most 60 values
 * and emits each chunk through ToBinary as its own full record. FromBinary is the reverse for a
 * single record and can stop after the used part of the ion array. IsValidWriting checks the fixed
 * flag, threshold and ion-count rules a record must meet, and the Test methods render the fields
 * as tab-separated or line text.
 */
using System;
using System.IO;

namespace NORLERO.TssDataFile.Private
{
    /// <summary>
    /// 일반 Ms Profile Spectrum를 저장하는 레코드.
    ///
    /// 참고: E_tss2.pas, lrp_tss_file_io.pas, lrp_data_file_io.pas, lrp_tss_tic_unit.pas
    /// </summary>
    internal class Lrp_ContMsRecType
    {
        /// <summary>
        /// 레코드 홀드 배열.
        /// </summary>
        private int[] m_ionArray = new int[Lrp_Const.m_maxNumMsIntensitiesInRecord];
        #region Members
        /// <summary>
        /// 스캔 인덱스.
        ///
        /// TSS scan index 0 -> m_scan 1, ...
        /// </summary>
        private Int16 m_scan;

        /// <summary>
        /// Bit 7 (value 128) of this flag word tells bar data from profile data through
        /// Lrp_Const.IsBarData; Clear sets it to 133 and IsValidWriting accepts no other value.
        /// </summary>
        private Int16 m_flags;
        /// <summary>
        /// Clear sets this to 1, and IsValidWriting rejects any other value.
        /// </summary>
        private Int16 m_threshold;

        /// <summary>
        /// 이온배열(spectrum data)의 크기.
        /// </summary>
        private Int16 m_nIons;

        /// <summary>
        /// The two time fields are 32-bit, so with the four 16-bit fields the header is 16 bytes,
        /// leaving 240 bytes for the 60 ints of m_ionArray in a 256-byte record.
        /// </summary>
        private int m_lowTime; //!< for future
        private int m_highTime; //!< for future
        #endregion Members

        #region Properties
        /// <summary>
        /// Bar Ms data이면 true.
        ///
        /// 16-bit Profile Spectrum format, RawDataReader_R4433.pdf p.13.
        /// TSS Format Explanation, RawDataReader_R4433.pdf p.25.
        /// If bit7 of the file is set to 0,
        ///   it is the bar ms data file.
        /// </summary>
        public bool IsBarData
        {
            // 133 has bit 7 set, so a record prepared by Clear reports false here; a record read
            // by FromBinary reports whatever bit 7 of the stored flags holds.
            get { return Lrp_Const.IsBarData(m_flags); }
        }

        /// <summary>
        /// 스캔 인덱스.
        ///
        /// TSS scan index 0 -> m_scan 1, ...
        /// </summary>
        public int ScanIndex
        {
            // Stored scan numbers are one-based, so m_scan 1 gives index 0; a record with m_scan
            // 0, as left by Clear, yields -1.
            get { return m_scan - 1; }
        }

        /// <summary>
        /// 이온배열(spectrum data)의 크기.
        /// </summary>
        public int NumIons
        {
            get { return m_nIons; }
        }

        /// <summary>
        /// 레코드 홀드 배열.
        /// </summary>
        public int[] IonArray
        {
            // Returns the internal buffer itself, not a copy, so its contents change on the next
            // FromBinary or write, and slots past NumIons may hold zeros or values left from an
            // earlier read.
            get { return m_ionArray; }
        }
        #endregion Properties
        /// <summary>
        /// 초기화.
        /// </summary>
        public void Clear()
        {
            m_scan = 0;
            // Clear writes the only flag and threshold values that IsValidWriting accepts, so a
            // record built by WriteSpectrum passes those two checks.
            m_flags = 133;
            m_threshold = 1;
            m_nIons = 0;
            m_lowTime = 0;
            m_highTime = 0;
            for (int i = 0; i < m_ionArray.Length; ++i)
            {
                m_ionArray[i] = 0;
            }
        }

        /// <summary>
        /// 쓰기를 위한 검사.
        /// </summary>
        /// <param name="o_errSt"></param>
        /// <returns></returns>
        public bool IsValidWriting(ref string o_errSt)
        {
            // The checks run in order and stop at the first failure; o_errSt is assigned only on
            // failure, so on success it keeps whatever the caller passed in.
            if (m_flags != 133)
            {
                o_errSt = string.Format("Error-17010341 / Invalid m_flags [{0}].", m_flags);
                return false;
            }
            if (m_threshold != 1)
            {
                o_errSt = string.Format("Error-17010342 / Invalid m_threshold [{0}].", m_threshold);
                return false;
            }
            // The ion count must lie in 1..60, the capacity of m_ionArray; for example 0 or 61
            // fails.
            if (m_nIons <= 0)
            {
                o_errSt = string.Format("Error-17010343 / Invalid m_nIons [{0}].", m_nIons);
                return false;
            }
            if (m_nIons > Lrp_Const.m_maxNumMsIntensitiesInRecord)
            {
                o_errSt = string.Format("Error-17010344 / Invalid m_nIons [{0}].", m_nIons);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Profile Spectrum 1개를 쓴다.
        /// </summary>
        /// <param name="i_scanIndex"></param>
        /// <param name="i_numPointsProfileWrite"></param>
        /// <param name="i_intensityArray">Profile spectrum을 구성하는 intensity들의 배열.</param>
        /// <param name="io_binWriter"></param>
        public void WriteSpectrum(int i_scanIndex, int i_numPointsProfileWrite, int[] i_intensityArray, BinaryWriter io_binWriter)
        {
            Clear();
            // Stored one-based; the Int16 cast keeps only 16 bits, so scan indices of 32767 or
            // more do not fit.
            m_scan = (Int16)(i_scanIndex + 1);

            // Clear must come first: P_WriteSpectrum only sets the ion count and array, relying on
            // Clear for the flags, threshold and time fields.
            P_WriteSpectrum(i_numPointsProfileWrite, i_intensityArray, io_binWriter);
        }

        /// <summary>
        /// Profile Spectrum 1개를 쓴다.
        /// </summary>
        /// <param name="i_numPointsProfileWrite"></param>
        /// <param name="i_intensityArray"></param>
        /// <param name="io_binWriter"></param>
        private void P_WriteSpectrum(int i_numPointsProfileWrite, int[] i_intensityArray, BinaryWriter io_binWriter)
        {
            int capacity = Lrp_Const.m_maxNumMsIntensitiesInRecord;
            int remainNumPoints = i_numPointsProfileWrite;
            int profileArrayIndex = 0;
            // Each pass emits one 256-byte record with the same m_scan; 130 points give passes of
            // 60, 60 and 10 values, so three records are written and the last has m_nIons 10.
            // Because the test is at the end, a count of 0 still writes one record with m_nIons 0.
            do
            {
                int numPointsThis = remainNumPoints;
                if (numPointsThis > capacity)
                {
                    numPointsThis = capacity;
                }
                remainNumPoints -= numPointsThis;

                // Copy intensity array
                for (int i = 0; i < numPointsThis; ++i)
                {
                    // profileArrayIndex carries across passes, so i_intensityArray must hold at
                    // least i_numPointsProfileWrite values.
                    m_ionArray[i] = i_intensityArray[profileArrayIndex];
                    profileArrayIndex++;
                }

                // Clear remained
                for (int i = numPointsThis; i < capacity; ++i)
                {
                    // Zeroing the unused tail keeps values from the previous chunk out of a short
                    // final record, since ToBinary always writes all 60 slots.
                    m_ionArray[i] = 0;
                }
                m_nIons = (Int16)numPointsThis;

                ToBinary(io_binWriter);
            } while (remainNumPoints > 0);
        }

        #region File Access
        /// <summary>
        /// 
        /// </summary>
        /// <param name="io_binWriter"></param>
        public void ToBinary(BinaryWriter io_binWriter)
        {
            // Field order and widths must match FromBinary: four Int16 values, two Int32 values,
            // then all 60 ints, 256 bytes in all, written little-endian by BinaryWriter.
            io_binWriter.Write(m_scan);
            io_binWriter.Write(m_flags);
            io_binWriter.Write(m_threshold);
            io_binWriter.Write(m_nIons);
            io_binWriter.Write(m_lowTime);
            io_binWriter.Write(m_highTime);
            for (int i = 0; i < m_ionArray.Length; ++i)
            {
                io_binWriter.Write(m_ionArray[i]);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="i_isOnlyNumIonsRead"></param>
        /// <param name="io_binReader"></param>
        public void FromBinary(bool i_isOnlyNumIonsRead, BinaryReader io_binReader)
        {
            // The start position is kept only to check afterwards that no more than one record's
            // bytes were consumed.
            int positionStart = (int)io_binReader.BaseStream.Position;

            m_scan = io_binReader.ReadInt16();
            m_flags = io_binReader.ReadInt16();
            m_threshold = io_binReader.ReadInt16();
            m_nIons = io_binReader.ReadInt16();
            m_lowTime = io_binReader.ReadInt32();
            m_highTime = io_binReader.ReadInt32();
            int lenBlockRead = m_ionArray.Length;
            // When only the used ions are read, the stream stops 16 + 4 * m_nIons bytes in rather
            // than at the 256-byte record boundary, so a following record does not begin at the
            // current position, and slots past m_nIons keep their previous values.
            if (i_isOnlyNumIonsRead)
            {
                lenBlockRead = m_nIons;
            }
            for(int i=0; i<lenBlockRead; ++i)
            {
                m_ionArray[i] = io_binReader.ReadInt32();
            }

            // Fails with code 17010345 if more than m_sizeRecord (256) bytes were read.
            AssertException.Assert((int)io_binReader.BaseStream.Position - positionStart <= Lrp_Const.m_sizeRecord, 17010345);
        }
        #endregion File Access

        #region Test
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public static string TextHeader()
        {
            // Column order matches TextValues so the two can form one tab-separated table.
            return "m_scan" + "\t"
                + "m_flags" + "\t"
                + "m_threshold" + "\t"
                + "m_nIons" + "\t"
                + "m_lowTime" + "\t"
                + "m_highTime";
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public string TextValues()
        {
            return m_scan.ToString() + "\t"
                + m_flags.ToString() + "\t"
                + m_threshold.ToString() + "\t"
                + m_nIons.ToString() + "\t"
                + m_lowTime.ToString() + "\t"
                + m_highTime.ToString();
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
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_scan", m_scan));
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_flags", m_flags));
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_threshold", m_threshold));
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_nIons", m_nIons));
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_lowTime", m_lowTime));
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_highTime", m_highTime));

            // Lists all 60 slots, not just the first m_nIons, so zero or stale tail values show
            // too.
            string stLine = "index" + "\t" + "m_ionArray";
            o_sb.AppendLine(stLine);
            for (int i = 0; i < m_ionArray.Length; ++i)
            {
                stLine = i.ToString() + "\t" + m_ionArray[i].ToString();
                o_sb.AppendLine(stLine);
            }
        }

        #endregion Test
    }
}
