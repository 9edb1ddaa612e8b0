/*
 * Reads the records of one profile scan from a BinaryReader and decodes their intensity stream. In
 * that stream, a non-negative entry is the intensity for the next profile point, and a negative
 * entry -n moves the write position to point n - 1. ReadScan stores the scan's records.
 * CalcSpectrum then hands each decoded index and intensity to a callback,
 * GetProfileIntensityArrayIgnoreNegativeIndex copies the intensities packed without gaps, and
 * IsValidWriting checks the same stream against the point count and overload. CalcSpectrum and
 * GetProfileIntensityArrayIgnoreNegativeIndex assert that their scan index matches the last
 * ReadScan.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.IO;
using System.Diagnostics;


namespace NORLERO.TssDataFile.Private
{
    internal class TssReadProfile
    {
        #region private member variable

        /// <summary>
        /// Sum of NumIons over the kept records, which counts both intensities and position
        /// markers; it is only reported by P_OutText_Info.
        /// </summary>
        private int m_numPointsRead;

        #endregion

        #region public member - validation property

        /// <summary>
        /// Chooses what CalcSpectrum does when a point lands beyond the profile length: true, the
        /// default, makes it fail, while false makes it write a trace line and return success with
        /// the points passed on so far.
        /// </summary>
        public bool IsErrorOverNumPoints
        {
            get
            {
                return m_isErrorOverNumPoints;
            }
            set
            {
                m_isErrorOverNumPoints = value;
            }
        }


        /// <summary>
        /// Record objects filled by P_ReadScan; Clear resets the pool's use count.
        /// </summary>
        private TssObjectPool<Lrp_ContMsRecType> m_objectPool = new TssObjectPool<Lrp_ContMsRecType>();

        private List<Lrp_ContMsRecType> m_msRecTypeList = new List<Lrp_ContMsRecType>(32);

        private int m_scanIndex = -1;

        private int m_startFilePosition = -1;

        private int m_endFilePosition = -1;

        private bool m_isErrorOverNumPoints = true;

        #endregion

        // 
        // member method
        // 

        #region public member method - ReadSpectrum method

        public void Clear()
        {
            m_objectPool.ClearUseCount();
            m_msRecTypeList.Clear();
            m_scanIndex = -1;
            m_numPointsRead = 0;
            m_startFilePosition = -1;
            m_endFilePosition = -1;
        }

        /// <summary>
        /// i_isOnlyNumIonsRead is passed to each record's FromBinary. Reading starts at the current
        /// stream position, which must be the scan's first record.
        /// </summary>
        public void ReadScan(bool i_isOnlyNumIonsRead, int i_scanIndex, BinaryReader io_binReader)
        {
            Clear();

            m_scanIndex = i_scanIndex;
            m_startFilePosition = (int)(io_binReader.BaseStream.Position);

            P_ReadScan(i_isOnlyNumIonsRead, i_scanIndex, io_binReader);

            m_endFilePosition = (int)(io_binReader.BaseStream.Position);
        }

        private void P_ReadScan( bool i_isOnlyNumIonsRead, int i_scanIndex, BinaryReader io_binReader)
        {
            // 
            // check: ( m_scanIndex, m_numPointsRead ) <-- i_scanIndex, 0
            //
            // i/o: io_binReader
            // 
            Int64 posEnd = io_binReader.BaseStream.Length;

            m_numPointsRead = 0;

            for (;;)
            {
                Lrp_ContMsRecType msRecType = m_objectPool.GetObject();
                msRecType.FromBinary(i_isOnlyNumIonsRead, io_binReader);

                // 
                // check this scan
                //
                if (msRecType.ScanIndex != i_scanIndex)
                {
                    // Steps back one record so the next ReadScan reads that record again; a
                    // mismatching first record leaves the list empty.
                    P_MoveBackReaderFilePosition(io_binReader);
                    break;
                }

                // check profile or bar
                if (msRecType.IsBarData)
                {
                    // Bar records end a profile scan in the same way and are not consumed.
                    P_MoveBackReaderFilePosition(io_binReader);
                    break;
                }

                // 
                // calc to array
                //
                m_msRecTypeList.Add(msRecType);

                int numIons = msRecType.NumIons;
                // A record holding fewer than Lrp_Const.m_maxNumMsIntensitiesInRecord entries,
                // including zero, ends the scan. A full record means more may follow, so the loop
                // reads on until it meets a short record, a record from elsewhere, or the end of
                // the stream.
                m_numPointsRead += numIons;

                // 
                // check last record
                //
                if (numIons < Lrp_Const.m_maxNumMsIntensitiesInRecord)
                {
                    break;
                }

                // end of file
                if (io_binReader.BaseStream.Position >= posEnd)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Relies on each record taking Lrp_Const.m_sizeRecord bytes in the stream, so the rewind
        /// lands on the start of the record just read.
        /// </summary>
        private void P_MoveBackReaderFilePosition(BinaryReader io_binReader)
        {
            Int64 iPos = io_binReader.BaseStream.Position;
            io_binReader.BaseStream.Position = iPos - Lrp_Const.m_sizeRecord;
        }

        #endregion
      
        #region public member method - create profile spectrum

        // 
        // pair:  (isErrorOverNumPoints == true )
        // scan - ReadScan, CalcSpectrum
        //
        // pair:  (isErrorOverNumPoints == false)
        // scanPreGet - ReadPreScan, CreateTempSpectrum, CalcSpectrumOfTempFile,  ReadScan, CalcSpectrum
        // 

        public bool CalcSpectrum(int i_scanIndex, int i_numPointsProfileTofIndex, Action<int, int> i_callback, ref string o_errSt)
        {
            // 
            // lambda expression
            //
            // check: i_numPointsProfileTofIndex, i_scanIndex, ( m_msRecTypeList )
            //
            // i/o: i_callback, o_errSt
            // 
            AssertException.Assert(i_scanIndex == m_scanIndex, 17010246);

            // Decodes the stream: for example, entries -11, 5, 7, -21, 3 call back with (10, 5),
            // (11, 7) and (20, 3). Positions are not checked to increase here; IsValidWriting does
            // that.
            int indexArray = 0;

            for (int indexRecord = 0; indexRecord < m_msRecTypeList.Count; indexRecord++)
            {
                Lrp_ContMsRecType msRecType = m_msRecTypeList[indexRecord];

                for (int indexNumIons = 0; indexNumIons < msRecType.NumIons; indexNumIons++)
                {
                    int value = msRecType.IonArray[indexNumIons];

                    if (value < 0)
                    {
                        // '-' : how many empty spaces
                        indexArray = -value - 1;
                    }
                    else
                    {
                        // array over: stop reading, the points read so far are kept
                        if (indexArray >= i_numPointsProfileTofIndex)
                        {
                            // The bound is checked before the callback, so no index at or past
                            // i_numPointsProfileTofIndex is ever passed on; a marker beyond the
                            // end raises nothing unless an intensity follows it.
                            string mes = string.Format("Error-17010247 / TssReadProfile, indexArray [{0}] >= i_numPointsProfileTofIndex [{1}].",
                                                        indexArray,
                                                        i_numPointsProfileTofIndex);

                            // for error
                            if (m_isErrorOverNumPoints)
                            {
                                o_errSt = mes;
                                return false;
                            }

                            // Trace.WriteLine goes to the configured trace listeners; processing
                            // stops here, so any later entries of the scan are dropped.
                            Trace.WriteLine(mes);
                            
                            return true;
                        }

                        // callback main
                        i_callback(indexArray, value);

                        indexArray++;
                    }
                }
            }

            return true;
        }


        /// <summary>
        /// Copies only the non-negative entries into o_intensityArray from index 0, dropping the
        /// position markers so that gaps close up. The array needs room for every such entry,
        /// because the count is compared with i_numPoints only after copying. For example, entries
        /// -11, 5, 7 give [5, 7] and pass only when i_numPoints is 2.
        /// </summary>
        public bool GetProfileIntensityArrayIgnoreNegativeIndex(
                                int          i_scanIndex,
                                int          i_numPoints,
                                int[]        o_intensityArray,
                                ref string   o_errSt)
        {
            // 
            // check       i_scanIndex, ( m_msRecTypeList)
            // 
            // io        : o_intensityArray, o_errSt
            // 
            AssertException.Assert((i_scanIndex == m_scanIndex), 17050304);

            int indexArray = 0;

            for (int indexRecord = 0; indexRecord < m_msRecTypeList.Count; indexRecord++)
            {
                Lrp_ContMsRecType msRecType = m_msRecTypeList[indexRecord];

                for (int indexNumIons = 0; indexNumIons < msRecType.NumIons; indexNumIons++)
                {
                    int value = msRecType.IonArray[indexNumIons];

                    // ignore negative
                    if (value >= 0)
                    {
                        o_intensityArray[indexArray] = value;

                        indexArray++;
                    }
                }
            }

            if (indexArray != i_numPoints)
            {
                o_errSt = string.Format("Error-17050305 / TssReadProfile, indexArray [{0}] != i_numPoints [{1}].", indexArray, i_numPoints);
                return false;
            }

            return true;
        }
        #endregion

        #region public method - error check

        /// <summary>
        /// Validates the scan against a profile length and an overload without asserting the scan
        /// index. Each record must pass its own check, no intensity may exceed i_overload, every
        /// marker must move past the current next-write position, and the final position may not
        /// exceed i_numPointsProfileTofIndex.
        /// </summary>
        public bool IsValidWriting(int i_numPointsProfileTofIndex, int i_overload, ref string o_errSt)
        {
            // 
            // check: (nothing)
            //
            // io: o_errSt
            // 
            int indexArray = 0;
            // previousIndexArray starts at -1, so a leading marker of -1, which means position 0,
            // passes.
            int previousIndexArray = -1;

            for (int indexRecord = 0; indexRecord < m_msRecTypeList.Count; indexRecord++)
            {
                Lrp_ContMsRecType msRecType = m_msRecTypeList[indexRecord];

                if (!msRecType.IsValidWriting(ref o_errSt))
                {
                    return false;
                }

                for (int indexIon = 0; indexIon < msRecType.NumIons; indexIon++)
                {
                    int value = msRecType.IonArray[indexIon];

                    if (value < 0)
                    {
                        // '-' : count of empty spaces
                        indexArray = -value - 1;
                    }
                    else
                    {
                        // overload check
                        if (value > i_overload)
                        {
                            o_errSt = "Error-17010248 / TssReadProfile, value > i_overload";
                            return false;
                        }

                        // After an intensity the position rises by one, so the step check below
                        // can fail only on a marker. For example, after point 2 is written the
                        // next position is 3: a marker of -4 (position 3) or -3 (position 2)
                        // fails, while -5 (position 4) passes.
                        indexArray++;
                    }

                    // error
                    if ((indexArray - previousIndexArray) < 1)
                    {
                        o_errSt = "Error-17010249 / TssReadProfile, indexArray - previousIndexArray < 1";
                        return false;
                    }
                    previousIndexArray = indexArray;
                }
            }

            // over time width
            if (indexArray > i_numPointsProfileTofIndex)
            {
                // indexArray is one past the last written point, so a scan that fills exactly
                // i_numPointsProfileTofIndex points passes; a trailing marker beyond the end also
                // counts here.
                o_errSt = "Error-17010250 / TssReadProfile, indexArray > i_numPointsProfileTofIndex";
                return false;
            }

            return true;
        }

        #endregion

        #region public member method - text out for test

        /// <summary>
        /// Prints one summary line per kept record after the info block.
        /// </summary>
        public void OutText_SpectrumRecordInfo(StringBuilder o_sb)
        {
            // 
            // check: (nothing)
            //
            // io: o_sb
            //

            // header Info
            P_OutText_Info(o_sb);

            // header array
            if (m_scanIndex < 0)
            {
                return;
            }

            o_sb.AppendLine();
            o_sb.AppendLine(Lrp_ContMsRecType.TextHeader());

            for (int i = 0; i < m_msRecTypeList.Count; i++)
            {
                Lrp_ContMsRecType msRecType = m_msRecTypeList[i];
                o_sb.AppendLine(msRecType.TextValues());
            }
        }

        public void OutText_SpectrumRecordAll(StringBuilder o_sb)
        {
            // 
            // check: (nothing)
            //
            // io: o_sb
            //

            // header Info
            P_OutText_Info(o_sb);

            // header array
            if (m_scanIndex < 0)
            {
                return;
            }

            // text - each record array
            for (int i = 0; i < m_msRecTypeList.Count; i++)
            {
                Lrp_ContMsRecType msRecType = m_msRecTypeList[i];
                o_sb.AppendLine();
                // Every record is labelled contMsRecType, without its index.
                msRecType.OutText("contMsRecType", o_sb);
            }
        }

        /// <summary>
        /// Lists the undecoded entries, markers included, with their record and in-record position;
        /// unlike CalcSpectrum, it applies no position logic.
        /// </summary>
        public void OutText_SpectrumRaw(StringBuilder o_sb)
        {
            // 
            // check: (nothing)
            //
            // io: o_sb
            //

            // header Info
            P_OutText_Info(o_sb);

            // header array
            if (m_scanIndex < 0)
            {
                return;
            }

            // text - raw array
            o_sb.AppendLine();
            string s = "indexRecord\tindexArray\tintensity";
            o_sb.AppendLine(s);

            for (int i = 0; i < m_msRecTypeList.Count; i++)
            {
                Lrp_ContMsRecType msRecType = m_msRecTypeList[i];

                for (int j = 0; j < msRecType.NumIons; j++)
                {
                    s = i.ToString() + "\t" + j.ToString() + "\t" + msRecType.IonArray[j].ToString();
                    o_sb.AppendLine(s);
                }
            }
        }


        /// <summary>
        /// Printed even after Clear, when m_scanIndex is -1 and the list is empty.
        /// </summary>
        private void P_OutText_Info(StringBuilder o_sb)
        {
            // 
            // check: (nothing)
            //
            // io: o_sb
            //

            o_sb.AppendLine("m_isErrorOverNumPoints" + " = \t" + m_isErrorOverNumPoints);
            o_sb.AppendLine("m_scanIndex" + " = \t" + m_scanIndex);
            o_sb.AppendLine("m_numPointsRead" + " = \t" + m_numPointsRead);
            o_sb.AppendLine("m_startFilePosition" + " = \t" + m_startFilePosition);
            o_sb.AppendLine("m_endFilePosition" + " = \t" + m_endFilePosition);

            o_sb.AppendLine("m_msRecTypeList.Count" + " = \t" + m_msRecTypeList.Count);
            o_sb.AppendLine("m_objectPool.UseCount" + " = \t" + m_objectPool.UseCount);
        }

        #endregion

     }
}
