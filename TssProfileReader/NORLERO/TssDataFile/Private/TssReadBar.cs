/*
 * Reads the consecutive bar records that make up one scan from a BinaryReader, keeps them in read
 * order, and offers a validation pass and several text dumps over them. ReadScan clears all state
 * and notes the stream position, then P_ReadScan pulls records into pooled objects until the scan
 * ends, leaving the reader on the first record that does not belong to it. IsValidWriting uses
 * limits stored by SetParamForIsValidWriting, so that call has to come first. The text methods
 * print records only after a scan has been read, because Clear sets the scan index to -1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace NORLERO.TssDataFile.Private
{
    internal class TssReadBar
    {
        #region private member

        /// <summary>
        /// Supplies the record objects that P_ReadScan fills; Clear resets its use count, which
        /// P_OutText_Info reports.
        /// </summary>
        private TssObjectPool<Lrp_MsRecType> m_objectPool = new TssObjectPool<Lrp_MsRecType>();

        /// <summary>
        /// Accepted records of the current scan in file order; only records whose scan index
        /// matched and that were bar data are added.
        /// </summary>
        private List<Lrp_MsRecType> m_msRecTypeList = new List<Lrp_MsRecType>(8);

        /// <summary>
        /// Sum of NumIons over the kept records; P_OutText_Spectrum asserts that the number of
        /// printed peaks equals it.
        /// </summary>
        private int m_numPeaks;

        /// <summary>
        /// -1 means no scan has been read since the last Clear; the text dumps stop after the info
        /// block in that case.
        /// </summary>
        private int m_scanIndex = -1;

        /// <summary>
        /// Stream positions before and after ReadScan, stored as int casts of the 64-bit position;
        /// both are -1 after Clear and are only reported by P_OutText_Info.
        /// </summary>
        private int m_startFilePosition = -1;

        private int m_endFilePosition = -1;

        #endregion

        // 
        // public member method
        // 

        #region public member method - ReadSpectrum method

        public void Clear()
        {
            m_objectPool.ClearUseCount();
            m_msRecTypeList.Clear();
            m_scanIndex = -1;
            m_numPeaks = 0;
            m_startFilePosition = -1;
            m_endFilePosition = -1;
        }

        /// <summary>
        /// Reads from the reader's current position, which must be the first record of scan
        /// i_scanIndex; if that record belongs to another scan, the read ends at once with nothing
        /// kept.
        /// </summary>
        public void ReadScan(int i_scanIndex, BinaryReader io_binReader)
        {
            Clear();

            m_scanIndex = i_scanIndex;
            m_startFilePosition = (int)(io_binReader.BaseStream.Position);

            P_ReadScan(i_scanIndex, io_binReader);

            // Captured after P_ReadScan, so it points at the record that ended the scan when that
            // record was rewound, or just past the last kept record otherwise.
            m_endFilePosition = (int)(io_binReader.BaseStream.Position);
        }

        private void P_ReadScan(int i_scanIndex, BinaryReader io_binReader)
        {
            // 
            // check: (m_scanIndex, m_numPeaks) <-- i_scanIndex, 0
            //
            // i/o: io_binReader
            // 

            Int64 pos_end = io_binReader.BaseStream.Length;

            // Loops over fixed-size records until one belongs to another scan, is not bar data,
            // holds fewer than the maximum number of peaks, or the stream ends.
            for (;;)
            {
                // A pool object is taken before the record is known to belong here; only accepted
                // records go into m_msRecTypeList.
                Lrp_MsRecType msRecType = m_objectPool.GetObject();
                msRecType.FromBinary(io_binReader);

                if (msRecType.ScanIndex != i_scanIndex)
                {
                    // Steps back one record so the next ReadScan starts on the record that belongs
                    // to the following scan.
                    P_MoveBackReaderFilePosition(io_binReader);
                    break;
                }

                if (!msRecType.IsBarData)
                {
                    // A non-bar record is rewound in the same way rather than consumed.
                    P_MoveBackReaderFilePosition(io_binReader);
                    break;
                }

                m_msRecTypeList.Add(msRecType);

                int numIons = msRecType.NumIons;

                // A record filled to Lrp_Const.m_maxNumMsPeaksInRecord means the scan may continue
                // in the next record, while a shorter one, including one with zero peaks, is its
                // last. So a scan whose peak count is an exact multiple of that maximum keeps
                // reading until a record from another scan is read and rewound.
                m_numPeaks += numIons;

                // 
                // check last record
                //
                if (numIons < Lrp_Const.m_maxNumMsPeaksInRecord)
                {
                    break;
                }

                // end of file
                if (io_binReader.BaseStream.Position >= pos_end)
                {
                    // Stops at the end of the stream even after a full record, since nothing is
                    // left to read.
                    break;
                }
            }
        }

        /// <summary>
        /// Assumes FromBinary consumed exactly Lrp_Const.m_sizeRecord bytes, so subtracting that
        /// size returns to the start of the record just read.
        /// </summary>
        private void P_MoveBackReaderFilePosition(BinaryReader io_binReader)
        {
            Int64 iPos = io_binReader.BaseStream.Position;
            io_binReader.BaseStream.Position = iPos - Lrp_Const.m_sizeRecord;
        }

        #endregion

        #region public member method - error check method

        /// <summary>
        /// Limits for IsValidWriting; they stay 0 until SetParamForIsValidWriting is called, and
        /// with an overload of 0 any positive intensity fails.
        /// </summary>
        private int m_lowerMassLimit;
        private int m_upperMassLimit;
        private int m_overload;

        public void SetParamForIsValidWriting(int i_lowerMassLimit,
                                              int i_upperMassLimit,
                                              int i_overload)
        {
            // 
            // check: (nothing)
            //
            // i/o: (none)
            // 
            m_lowerMassLimit = i_lowerMassLimit;
            m_upperMassLimit = i_upperMassLimit;
            m_overload       = i_overload;
        }

        /// <summary>
        /// Checks every kept record, then checks that m/z values strictly decrease across the whole
        /// scan, that no intensity exceeds m_overload, and that the scan lies within the mass
        /// limits. Returns false with o_errSt set at the first failure.
        /// </summary>
        public bool IsValidWriting(ref string o_errSt)
        {
            // 
            // check: m_lowerMassLimit, m_upperMassLimit, m_overload
            //
            // i/o: (none)
            // 
            int previousMzValue = Int32.MaxValue;

            // previousMzValue starts at Int32.MaxValue, so the first peak passes the order check,
            // and it stays MaxValue only if the scan has no peaks. The order check spans record
            // boundaries: for example 500 and 300 in one record followed by 400 in the next fails
            // at 400.
            for (int indexRecord = 0; indexRecord < m_msRecTypeList.Count; indexRecord++)
            {
                Lrp_MsRecType msRecType = m_msRecTypeList[indexRecord];

                // A record-level failure returns at once and leaves that record's own message in
                // o_errSt.
                if (!(msRecType.IsValidWriting(ref o_errSt)))
                {
                    return false;
                }

                Lrp_PeakType[] ionArray = msRecType.IonArray;

                for (int indexIon = 0; indexIon < msRecType.NumIons; indexIon++)
                {
                    int mzValue = ionArray[indexIon].m_mz;
                    
                    // check descending order
                    if (mzValue >= previousMzValue)
                    {
                        o_errSt = "Error-17010235 / TssReadBar, mzValue >= previousMzValue";
                        return false;
                    }
                    previousMzValue = mzValue;

                    // check overload
                    if (ionArray[indexIon].m_intensity > m_overload)
                    {
                        o_errSt = "Error-17010236 / TssReadBar, ionArray[indexIon].m_intensity > m_overload";
                        return false;
                    }

                    previousMzValue = mzValue;
                }
            }

            // check upper / lower limit
            if (previousMzValue < Int32.MaxValue)
            {
                // The range checks run only when at least one peak was seen. Because the order is
                // descending, the first record's first peak is the largest m/z and previousMzValue
                // now holds the smallest. For example, peaks from 900 down to 120 with limits 100
                // to 800 fail on 900 > 800.
                if (m_msRecTypeList.First().IonArray[0].m_mz > m_upperMassLimit)
                {
                    o_errSt = "Error-17010237 / TssReadBar, m_msRecTypeList.First().IonArray[0].m_mz > m_upperMassLimit";
                    return false;
                }

                // lower limit
                if (previousMzValue < m_lowerMassLimit)
                {
                    o_errSt = "Error-17010238 / TssReadBar, previousMzValue < m_lowerMassLimit";
                    return false;
                }
            }

            return true;
        }

        #endregion

        #region public member mehtod - text out for test

        public void OutText_SpectrumMz(StringBuilder o_sb)
        {
            P_OutText_Spectrum(true, o_sb);
        }

        public void OutText_SpectrumRaw(StringBuilder o_sb)
        {
            P_OutText_Spectrum(false, o_sb);
        }

        /// <summary>
        /// Writes the info block, then one line per peak numbered across the whole scan, along with
        /// its record index and its position in that record. i_isCalcMz is passed to
        /// Lrp_PeakType.TextValues and selects the m/z form or the raw form.
        /// </summary>
        private void P_OutText_Spectrum(bool i_isCalcMz, StringBuilder o_sb)
        {
            // 
            // check: (nothing)
            //
            // i/o: o_sb
            //

            P_OutText_Info(o_sb);

            // text : header
            if (m_scanIndex < 0)
            {
                return;
            }

            string s = "indexPeak\tindexRecord\tindexArray\t"
                     + Lrp_PeakType.TextHeader();
            o_sb.AppendLine();
            int itemIndex = 0;
            o_sb.AppendLine(s);

          
            // text : data
            for (int iRecord = 0; iRecord < m_msRecTypeList.Count; iRecord++)
            {
                Lrp_MsRecType msRecType = m_msRecTypeList[iRecord];

                for (int iIndex = 0; iIndex < msRecType.NumIons; iIndex++)
                {

                    s = itemIndex.ToString() + "\t"
                      + iRecord.ToString() + "\t"
                      + iIndex.ToString() + "\t"
                      + msRecType.IonArray[iIndex].TextValues(i_isCalcMz);
                    o_sb.AppendLine(s);

                    // itemIndex counts every printed peak; the assertion after the loops ties it
                    // to m_numPeaks, which P_ReadScan summed from the same NumIons values.
                    itemIndex++;
                }
            }

            // check
            AssertException.Assert(itemIndex == m_numPeaks, 17010239);
        }

        /// <summary>
        /// Prints one summary line per record and passes the record's position in the list to
        /// TextValues.
        /// </summary>
        public void OutText_SpectrumRecordInfo(StringBuilder o_sb)
        { 
            // 
            // check: (nothing)
            //
            // i/o: o_sb
            //

            // text : header info
            P_OutText_Info(o_sb);

            // text : header record 
            if (m_scanIndex < 0)
            {
                return;
            }

            o_sb.AppendLine();
            o_sb.AppendLine(Lrp_MsRecType.TextHeader());

            // text: record array
            for (int i = 0; i < m_msRecTypeList.Count; i++)
            {
                Lrp_MsRecType msRecType = m_msRecTypeList[i];
                o_sb.AppendLine(msRecType.TextValues(i));
            }
        }

        /// <summary>
        /// Prints the full dump of each record, labelled with its list index, for example
        /// msRecType[0].
        /// </summary>
        public void OutText_SpectrumRecordAll(StringBuilder o_sb)
        { 
            // 
            // check: (nothing)
            //
            // i/o: o_sb
            //

            // text: header info
            P_OutText_Info(o_sb);

            // text: header record 
            if (m_scanIndex < 0)
            {
                return;
            }

            // text: record array
            for (int i = 0; i < m_msRecTypeList.Count; i++)
            {
                Lrp_MsRecType msRecType = m_msRecTypeList[i];

                o_sb.AppendLine();
                msRecType.OutText( "msRecType" + "[" + i.ToString() + "]" , o_sb );
            }
        }

        /// <summary>
        /// Always printed, even when no scan has been read, so the state after Clear is visible.
        /// </summary>
        private void P_OutText_Info(StringBuilder o_sb)
        {
            // 
            // check: (nothing)
            //
            // i/o: o_sb
            //

            o_sb.AppendLine("m_scanIndex"            + " = \t" + m_scanIndex);
            o_sb.AppendLine("m_numPeaks"             + " = \t" + m_numPeaks);
            o_sb.AppendLine("m_startFilePosition"    + " = \t" + m_startFilePosition);
            o_sb.AppendLine("m_endFilePosition"      + " = \t" + m_endFilePosition);

            o_sb.AppendLine("m_msRecTypeList.Count"  + " = \t" + m_msRecTypeList.Count);
            o_sb.AppendLine("m_objectPool.UseCount"  + " = \t" + m_objectPool.UseCount);
        }

        #endregion
    }
}
