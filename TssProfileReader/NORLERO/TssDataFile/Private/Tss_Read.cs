/*
 * Reads a TSS data file's scan index and writes or checks its calibration block.
 * TssReadScanInfoAll walks the chain of TIC master blocks and TIC blocks from the stream's current
 * position and keeps one entry per scan (data pointer, retention and TIC value), which callers
 * then query by scan index. TssReadScanDataAll walks the same chain to check a freshly written
 * file: every block and each scan's data must start exactly where the stream already is, so index
 * blocks and spectra must lie back to back in pointer order, and each spectrum is read through the
 * bar or profile reader. Lrp_CalibBar and Lrp_CalMassRecType are the fixed-size calibration block
 * that follows the instrument setup block, and its default end is where the scan data check
 * starts. Both walks stop at the first non-positive pointer or when a master block's next pointer
 * does not move forward.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Diagnostics; // Conditional
using System.Runtime.InteropServices; // DllImport

namespace NORLERO.TssDataFile
{
    #region --- TssProfileReader ---

    namespace Private
    {
        /// <summary>
        /// Sequential checker for the scan area of a written file; state persists between calls
        /// only as counters and the error text, and the master and TIC block objects are reused
        /// buffers overwritten by every block read.
        /// </summary>
        class TssReadScanDataAll
        {
            public int NumScansRead { get { return m_numScansRead; } }

            /// <summary>
            /// Resets only the result state; the reused block buffers and the two scan readers are
            /// not touched here because each read overwrites them.
            /// </summary>
            public void Clear()
            {
                m_isValid = false;
                m_errSt = String.Empty;
                m_numScansRead = 0;
                m_numTicMasterBlocksRead = 0; m_numTicBlocksRead = 0;
            }


            /// <summary>
            /// The stream must already sit at the end of the calibration block, or the walk fails
            /// at once. Clear runs first so counters from an earlier call do not add up; on failure
            /// the message is returned and also kept in m_errSt for OutText.
            /// </summary>
            public bool IsValidWriting(bool i_isBarData, int i_numPointsProfileTofIndex, int i_lowerMassLimit, int i_upperMassLimit, int i_overload, BinaryReader io_binReader, ref string o_errSt)
            {
                Clear();

                // Limits are handed to the bar reader even for profile data, where that reader is
                // never used.
                m_readBar.SetParamForIsValidWriting(i_lowerMassLimit, i_upperMassLimit, i_overload);

                if (!P_ReadTicBlockAll(i_isBarData, i_numPointsProfileTofIndex, i_overload, io_binReader, ref o_errSt))
                {
                    m_errSt = o_errSt;
                    return false;
                }

                m_isValid = true;
                return true;
            }


            /// <summary>
            /// Walks the master-block chain without seeking: each block is read from wherever the
            /// previous reads left the stream, and the pointers are only compared with that
            /// position.
            /// </summary>
            bool P_ReadTicBlockAll(bool i_isBarData, int i_numPointsProfileTofIndex, int i_overload, BinaryReader io_binReader, ref string o_errSt)
            {
                int filePosition = (int)io_binReader.BaseStream.Position;
                // Bar files and profile files have calibration blocks of different sizes, so the
                // expected start of the scan area differs.
                int defaultStartPosition = i_isBarData ? Lrp_CalibBar.EndPositionDefault : Lrp_CalMassRecType.EndPositionDefault;
                if (filePosition != defaultStartPosition)
                {
                    o_errSt = "Error-17010252 / filePosition != defaultStartPosition";
                    return false;
                }

                while (true)
                {
                    // On the first pass this holds trivially; on later passes it fails unless the
                    // preceding TIC blocks and spectra ended exactly where the next master pointer
                    // points.
                    if (filePosition != io_binReader.BaseStream.Position)
                    {
                        o_errSt = "Error-17010253 / filePosition != io_binReader.BaseStream.Position";
                        return false;
                    }

                    bool isEnd = false;
                    if (!P_ReadTicMasterBlock(i_isBarData, i_numPointsProfileTofIndex, i_overload, io_binReader, ref isEnd, ref o_errSt)) { return false; }
                    int nextMasterBlockFilePosition = Lrp_Const.TssPtrToFilePosition(m_ticMasterBlock.NextPtr);
                    // A next pointer that does not lead past the current master block, including
                    // one that goes backward, ends the walk, which also prevents looping over the
                    // same blocks.
                    if (nextMasterBlockFilePosition <= filePosition) { isEnd = true; }
                    if (isEnd) { return true; }

                    filePosition = nextMasterBlockFilePosition;
                }
            }


            /// <summary>
            /// The master block is checked against its own start position; each filled slot then
            /// points to a TIC block that must begin exactly at the current stream position.
            /// </summary>
            bool P_ReadTicMasterBlock(bool i_isBarData, int i_numPointsProfileTofIndex, int i_overload, BinaryReader io_binReader, ref bool o_isEnd, ref string o_errSt)
            {
                int filePositionOuterBlock = (int)io_binReader.BaseStream.Position;
                m_ticMasterBlock.FromBinary(io_binReader);
                if (!m_ticMasterBlock.IsValidWriting(filePositionOuterBlock, ref o_errSt)) { return false; }
                m_numTicMasterBlocksRead++;

                for (int count = 0; count < Lrp_Const.m_maxNumTicValuesInRecord; count++)
                {
                    int filePositionInnerBlock = Lrp_Const.TssPtrToFilePosition(m_ticMasterBlock.TicPtrArray[count]);
                    // A non-positive slot marks the end of all index data, not just of this master
                    // block.
                    if (filePositionInnerBlock > 0)
                    {
                        if (filePositionInnerBlock != io_binReader.BaseStream.Position)
                        {
                            o_errSt = "Error-17010254 / filePositionTicRecord != io_binReader.BaseStream.Position";
                            return false;
                        }
                        if (!P_ReadTicBlock(i_isBarData, i_numPointsProfileTofIndex, i_overload, io_binReader, ref o_isEnd, ref o_errSt)) { return false; }
                    }
                    else { o_isEnd = true; }
                    // o_isEnd may also have been set by P_ReadTicBlock, so an empty scan slot
                    // there ends this loop and the whole walk.
                    if (o_isEnd) { return true; }
                }
                return true;
            }


            /// <summary>
            /// Each filled entry points to one scan's data, which must start at the current stream
            /// position; the scan is read before the next entry is looked at.
            /// </summary>
            bool P_ReadTicBlock(bool i_isBarData, int i_numPointsProfileTofIndex, int i_overload, BinaryReader io_binReader, ref bool o_isEnd, ref string o_errSt)
            {
                m_ticBlock.FromBinary(io_binReader);
                if (!m_ticBlock.IsValidBlock(ref o_errSt)) { return false; }
                m_numTicBlocksRead++;

                for (int count = 0; count < Lrp_Const.m_maxNumTicValuesInRecord; count++)
                {
                    int filePositionScanData = Lrp_Const.TssPtrToFilePosition(m_ticBlock.TicAaacTypeArray[count].m_ptr);
                    if (filePositionScanData > 0)
                    {
                        if (filePositionScanData != io_binReader.BaseStream.Position)
                        {
                            o_errSt = "Error-17010255 / filePositionScanData != io_binReader.BaseStream.Position";
                            return false;
                        }
                        // The scan index passed is the running count before incrementing, so scans
                        // are numbered 0, 1, 2, … across all TIC blocks and master blocks.
                        if (!P_ReadSpectrum(i_isBarData, i_numPointsProfileTofIndex, i_overload, m_numScansRead, io_binReader, ref o_errSt)) { return false; }
                        m_numScansRead++;
                    }
                    else
                    {
                        // The first empty entry ends the scan area; any later entries are not
                        // looked at.
                        o_isEnd = true;
                        return true;
                    }
                }
                return true;
            }


            /// <summary>
            /// Reading a scan advances the stream past its data, which is what the position checks
            /// of the next entry rely on.
            /// </summary>
            bool P_ReadSpectrum(bool i_isBarData, int i_numPointsProfileTofIndex, int i_overload, int i_scanIndex, BinaryReader io_binReader, ref string o_errSt)
            {
                if (i_isBarData)
                {
                    m_readBar.ReadScan(i_scanIndex, io_binReader);
                    if (!m_readBar.IsValidWriting(ref o_errSt)) { return false; }
                }
                else
                {
                    m_readProfile.ReadScan(false, i_scanIndex, io_binReader);
                    if (!m_readProfile.IsValidWriting(i_numPointsProfileTofIndex, i_overload, ref o_errSt)) { return false; }
                }
                return true;
            }



            /// <summary>
            /// Appends a header line and one tab-separated name/value line per state field.
            /// </summary>
            public void OutText(string i_name, StringBuilder o_sb)
            {
                o_sb.AppendLine(String.Format("*--- {0}: {1}", i_name, this.GetType().Name));

                o_sb.AppendLine(String.Format("{0} = \t{1}", "m_isValid", m_isValid));
                o_sb.AppendLine(String.Format("{0} = \t{1}", "m_errSt", m_errSt));
                o_sb.AppendLine(String.Format("{0} = \t{1}", "m_numScansRead", m_numScansRead));
                o_sb.AppendLine(String.Format("{0} = \t{1}", "m_numTicMasterBlocksRead", m_numTicMasterBlocksRead));
                o_sb.AppendLine(String.Format("{0} = \t{1}", "m_numTicBlocksRead", m_numTicBlocksRead));
            }



            Lrp_TicPointerType m_ticMasterBlock = new Lrp_TicPointerType();
            Lrp_TicRecAaacType m_ticBlock = new Lrp_TicRecAaacType();
            TssReadBar m_readBar = new TssReadBar();
            TssReadProfile m_readProfile = new TssReadProfile();

            bool m_isValid = false;
            int m_numScansRead = 0;
            string m_errSt = String.Empty;

            int m_numTicMasterBlocksRead = 0;
            int m_numTicBlocksRead = 0;
        }



        /// <summary>
        /// Index of all scans built by ReadAll; entries are kept in file order, so a scan index is
        /// a position in m_list_ScanInfo, and the block objects come from pools so repeated ReadAll
        /// calls reuse them.
        /// </summary>
        class TssReadScanInfoAll
        {
            public int NumScans { get { return m_list_ScanInfo.Count; } }

            /// <summary>
            /// Resets the pools' use counts along with emptying the lists; ReadAll calls this
            /// first, so the index never mixes data from two reads.
            /// </summary>
            public void Clear()
            {
                m_objectPool_TicMasterBlock.ClearUseCount();
                m_objectPool_TicBlock.ClearUseCount();

                m_list_TicMasterBlock.Clear();
                m_list_TicBlock.Clear();
                m_list_ScanInfo.Clear();
            }


            public bool ReadAll(BinaryReader io_binReader, ref string o_errSt)
            {
                Clear();
                return P_ReadAll(io_binReader, ref o_errSt);
            }


            /// <summary>
            /// Valid only after ReadAll; indices outside 0 to NumScans-1 fail the assertions.
            /// </summary>
            public int SpectrumFilePosition(int i_scanIndex)
            {
                AssertException.Assert(i_scanIndex >= 0, 17010256);
                AssertException.Assert(i_scanIndex < NumScans, 17010257);

                return Lrp_Const.TssPtrToFilePosition(m_list_ScanInfo[i_scanIndex].m_ptr);
            }


            /// <summary>
            /// Retentions must strictly increase; with m_rt 100, 200, 200 the check fails at
            /// scanIndex 2. An empty list passes, and because the start value is -1 a first
            /// retention of 0 also passes.
            /// </summary>
            public bool IsValidRetention(ref string o_errSt)
            {
                int numScanInfo = m_list_ScanInfo.Count;
                int previousRetention = -1;

                for (int scanIndex = 0; scanIndex < numScanInfo; scanIndex++)
                {
                    int retention = m_list_ScanInfo[scanIndex].m_rt;
                    if (retention <= previousRetention)
                    {
                        o_errSt = String.Format("Error-17010258 / retention >= previousRetention, scanIndex = {0}", scanIndex);
                        return false;
                    }

                    previousRetention = retention;
                }

                return true;
            }


            /// <summary>
            /// Unlike the check walk, this does not compare stream positions; each block is read
            /// from the position passed in explicitly.
            /// </summary>
            bool P_ReadAll(BinaryReader io_binReader, ref string o_errSt)
            {
                int filePosition = (int)io_binReader.BaseStream.Position;

                while (true)
                {
                    bool isEnd = false;
                    if (!P_ReadTicMasterBlock(filePosition, io_binReader, ref isEnd, ref o_errSt)) { return false; }
                    // The existing comment reads "end condition"; isEnd is set when an empty slot
                    // or empty scan entry was met.
                    if (isEnd) { return true; } // 終了条件


                    // Last() is the master block just read, which P_ReadTicMasterBlock adds to the
                    // list before it can return.
                    int nextMasterBlockFilePosition = Lrp_Const.TssPtrToFilePosition(m_list_TicMasterBlock.Last().NextPtr);
                    if (nextMasterBlockFilePosition <= filePosition)
                    {
                        isEnd = true;
                        return true;
                    }

                    filePosition = nextMasterBlockFilePosition;
                }
            }


            bool P_ReadTicMasterBlock(int i_filePosition, BinaryReader io_binReader, ref bool o_isEnd, ref string o_errSt)
            {
                // The block is added to the list before it is checked, so after a failure the list
                // also holds the block that failed.
                Lrp_TicPointerType ticMasterBlock = m_objectPool_TicMasterBlock.GetObject();
                m_list_TicMasterBlock.Add(ticMasterBlock);

                ticMasterBlock.FromBinary(i_filePosition, io_binReader);
                if (!ticMasterBlock.IsValidBlock(ref o_errSt)) { return false; }

                for (int count = 0; count < Lrp_Const.m_maxNumTicValuesInRecord; count++)
                {
                    int filePositionTicRecord = Lrp_Const.TssPtrToFilePosition(ticMasterBlock.TicPtrArray[count]);
                    if (filePositionTicRecord > 0)
                    {
                        if (!P_ReadTicBlock(filePositionTicRecord, io_binReader, ref o_isEnd, ref o_errSt)) { return false; }
                    }
                    else
                    {
                        o_isEnd = true;
                    }

                    // break rather than return, because a true return only means no error; the
                    // caller reads o_isEnd to stop.
                    if (o_isEnd) { break; }
                }
                return true;
            }


            /// <summary>
            /// Adds each scan entry up to the first one whose pointer is not valid; that entry ends
            /// the whole walk through o_isEnd.
            /// </summary>
            bool P_ReadTicBlock(int i_filePosition, BinaryReader io_binReader, ref bool o_isEnd, ref string o_errSt)
            {
                Lrp_TicRecAaacType ticBlock = m_objectPool_TicBlock.GetObject();
                m_list_TicBlock.Add(ticBlock);

                ticBlock.FromBinary(i_filePosition, io_binReader);
                if (!ticBlock.IsValidBlock(ref o_errSt)) { return false; }

                for (int count = 0; count < Lrp_Const.m_maxNumTicValuesInRecord; count++)
                {
                    if (ticBlock.TicAaacTypeArray[count].IsValid_Ptr) // m_ptr > 0
                    {
                        m_list_ScanInfo.Add(ticBlock.TicAaacTypeArray[count]);
                    }
                    else
                    {
                        o_isEnd = true; // To end inner for loop in P_ReadTicMasterBlock()
                        return true;
                    }
                }

                return true;
            }



            /// <summary>
            /// m_rt is scaled by 0.001, so m_rt 125000 gives 125.0; with no scans both outputs are
            /// 0.0.
            /// </summary>
            public void GetRetTimeStartEnd(ref double o_startRetTimeSec, ref double o_endRetTimeSec)
            {
                int numScans = m_list_ScanInfo.Count;
                if (numScans < 1)
                {
                    o_startRetTimeSec = 0.0d;
                    o_endRetTimeSec = 0.0d;
                }
                else
                {
                    o_startRetTimeSec = m_list_ScanInfo[0].m_rt * 0.001;
                    o_endRetTimeSec = m_list_ScanInfo[numScans - 1].m_rt * 0.001;
                }
            }


            /// <summary>
            /// No range check here beyond the list indexer, which throws for an index outside 0 to
            /// NumScans-1.
            /// </summary>
            public void GetRetTimeAndTicValue(int i_scanIndex, ref double o_retTimeSec, ref double o_ticValue)
            {
                o_retTimeSec = m_list_ScanInfo[i_scanIndex].m_rt * 0.001;
                o_ticValue = m_list_ScanInfo[i_scanIndex].m_tic;
            }


            /// <summary>
            /// Copies the unscaled m_rt values, not seconds; both arrays must hold at least
            /// NumScans elements.
            /// </summary>
            public void GetRetTimeAndTicValue(int[] o_retTimeArray, int[] o_ticValueArray)
            {
                int numScans = m_list_ScanInfo.Count;
                for (int scanIndex = 0; scanIndex < numScans; scanIndex++)
                {
                    o_retTimeArray[scanIndex] = m_list_ScanInfo[scanIndex].m_rt;
                    o_ticValueArray[scanIndex] = m_list_ScanInfo[scanIndex].m_tic;
                }
            }


            /// <summary>
            /// Writes two tab-separated tables, master blocks and then TIC blocks, each row
            /// prefixed with its list index.
            /// </summary>
            public void OutText_TicBlockInfo(StringBuilder o_sb)
            {
                // TicMasterBlock
                int tempCount = 0;
                tempCount = m_list_TicMasterBlock.Count;
                o_sb.AppendLine(String.Format("NumTicMasterBlocks = \t{0}", tempCount));

                String st = "index\t" + Lrp_TicPointerType.TextHeader();
                o_sb.AppendLine(st);

                for (int blockIndex = 0; blockIndex < tempCount; blockIndex++)
                {
                    st = blockIndex.ToString() + "\t" + m_list_TicMasterBlock[blockIndex].TextValues();
                    o_sb.AppendLine(st);
                }
                o_sb.AppendLine();


                // TicBlock
                tempCount = m_list_TicBlock.Count;
                o_sb.AppendLine(String.Format("NumTicBlocks = \t{0}", tempCount));

                st = "index\t" + Lrp_TicRecAaacType.TextHeader();
                o_sb.AppendLine(st);

                for (int blockIndex = 0; blockIndex < tempCount; blockIndex++)
                {
                    st = blockIndex.ToString() + "\t" + m_list_TicBlock[blockIndex].TextValues();
                    o_sb.AppendLine(st);
                }
            }


            /// <summary>
            /// One tab-separated row per scan in scan-index order, under the entry type's column
            /// header.
            /// </summary>
            public void OutText_ScanInfoList(StringBuilder o_sb)
            {
                int numScans = m_list_ScanInfo.Count;
                o_sb.AppendLine(String.Format("NumScans = \t{0}", numScans));

                String st = "index\t" + Lrp_TicAaacType.TextHeader();
                o_sb.AppendLine(st);

                for (int scanIndex = 0; scanIndex < numScans; scanIndex++)
                {
                    st = scanIndex.ToString() + "\t" + m_list_ScanInfo[scanIndex].TextValues();
                    o_sb.AppendLine(st);
                }
            }


            /// <summary>
            /// Counts first, then every pooled block's own dump; the scan entries themselves are
            /// left to OutText_ScanInfoList.
            /// </summary>
            public void OutText(String i_name, StringBuilder o_sb)
            {
                o_sb.AppendLine(String.Format("*--- {0}: {1}", i_name, this.GetType().Name));

                o_sb.AppendLine(String.Format("m_objectPool_TicMasterBlock.UseCount = \t{0}", m_objectPool_TicMasterBlock.UseCount));
                o_sb.AppendLine(String.Format("m_objectPool_TicBlock.UseCount = \t{0}", m_objectPool_TicBlock.UseCount));
                o_sb.AppendLine(String.Format("m_list_TicMasterBlock.Count = \t{0}", m_list_TicMasterBlock.Count));
                o_sb.AppendLine(String.Format("m_list_TicBlock.Count = \t{0}", m_list_TicBlock.Count));
                o_sb.AppendLine(String.Format("m_list_ScanInfo.Count = \t{0}", m_list_ScanInfo.Count));

                for (int count = 0; count < m_list_TicMasterBlock.Count; count++)
                {
                    o_sb.AppendLine();
                    m_list_TicMasterBlock[count].OutText(String.Format("TicMasterBlock[{0}]", count), o_sb);
                }

                for (int count = 0; count < m_list_TicBlock.Count; count++)
                {
                    o_sb.AppendLine();
                    m_list_TicBlock[count].OutText(String.Format("TicBlock[{0}]", count), o_sb);
                }
            }


            /// <summary>
            /// Pools supply the block objects added to the lists; Clear resets their use counts so
            /// the next ReadAll reuses them.
            /// </summary>
            TssObjectPool<Lrp_TicPointerType> m_objectPool_TicMasterBlock = new TssObjectPool<Lrp_TicPointerType>();
            TssObjectPool<Lrp_TicRecAaacType> m_objectPool_TicBlock = new TssObjectPool<Lrp_TicRecAaacType>();

            /// <summary>
            /// These are only initial capacities; the lists grow past them for larger files.
            /// </summary>
            List<Lrp_TicPointerType> m_list_TicMasterBlock = new List<Lrp_TicPointerType>(8);
            List<Lrp_TicRecAaacType> m_list_TicBlock = new List<Lrp_TicRecAaacType>(32);// 32 = 2568/80
            List<Lrp_TicAaacType> m_list_ScanInfo = new List<Lrp_TicAaacType>(1024);// 1024 = 81920/80
        }
    }// namespace Private

    #endregion --- TssProfileReader ---
    //===================================================================================================


    namespace Private
    {
        /// <summary>
        /// Writes the fixed-size calibration block for bar data; it has no reader, and it occupies
        /// the same start position as Lrp_CalMassRecType, so a file holds one or the other.
        /// </summary>
        class Lrp_CalibBar
        {
            /// 1792
            static readonly int m_numBytes = 1792;

            ///<summary> 
            ///This is only for writing. Any calibBar cannot be read.
            ///Set 1 because this is non-zero.
            ///</summary> 
            public static readonly int m_flagsWrite = 1;
            public static int StartPositionDefault { get { return Lrp_InstSetupType.EndPositionDefault; } }
            /// <summary>
            /// The scan data check for bar files requires the stream to be exactly here.
            /// </summary>
            public static int EndPositionDefault { get { return StartPositionDefault + m_numBytes; } }


            public int EndPosition { get { return m_startPosition + m_numBytes; } }


            // write
            public void ToBinary(BinaryWriter io_binWriter)
            {
                // Recorded so the size assertion at the end and EndPosition can be computed.
                m_startPosition = (int)io_binWriter.BaseStream.Position;

                // first record
                m_flags = m_flagsWrite;
                // Each of the first two records is an int flag followed by 252 label bytes.
                TssByteArrayString.StringToByteArrayWithSpace("PQRS-01-Calib", m_array252);
                io_binWriter.Write(m_flags);
                io_binWriter.Write(m_array252);

                // second record
                m_flags = 1;
                TssByteArrayString.StringToByteArrayWithSpace("PQRS-02-Calib", m_array252);
                io_binWriter.Write(m_flags);
                io_binWriter.Write(m_array252);

                // last record
                TssByteArrayString.SetSpaceAll(m_arrayAllSpace);
                io_binWriter.Write(m_arrayAllSpace);
                io_binWriter.Write(m_arrayAllSpace);
                io_binWriter.Write(m_arrayAllSpace);
                io_binWriter.Write(m_arrayAllSpace);

                TssByteArrayString.StringToByteArrayWithSpace("PQRS-03-Calib", m_arrayAllSpace);
                io_binWriter.Write(m_arrayAllSpace);

                // Two records of 4 + 252 bytes plus five buffers of m_sizeRecord bytes must total
                // m_numBytes, or this assertion fails.
                AssertException.Assert((int)io_binWriter.BaseStream.Position - m_startPosition == m_numBytes, 17010284);
            }


            // global
            int m_flags;
            int m_startPosition;

            // local
            byte[] m_array252 = new byte[252];
            byte[] m_arrayAllSpace = new byte[Lrp_Const.m_sizeRecord];
        }




        /// <summary>
        /// One 24-byte calibration entry; ToBinary and FromBinary must keep the same field order,
        /// int, float, double, double, or the file layout breaks.
        /// </summary>
        struct Lrp_CalMassType
        {
            public void Clear()
            {
                m_mz = 0;
                m_intensity = 0;
                m_coeffA = 0;
                m_coeffB = 0;
            }


            // write
            public void ToBinary(BinaryWriter io_binWriter)
            {
                io_binWriter.Write(m_mz);
                io_binWriter.Write(m_intensity);
                io_binWriter.Write(m_coeffA);
                io_binWriter.Write(m_coeffB);
            }


            // read
            public void FromBinary(BinaryReader io_binReader)
            {
                m_mz = io_binReader.ReadInt32();
                m_intensity = io_binReader.ReadSingle();
                m_coeffA = io_binReader.ReadDouble();
                m_coeffB = io_binReader.ReadDouble();
            }


            // global
            // (24)
            public int m_mz;//Numer of points at tof index should be placed here. Currently, m_mz is used.
            public float m_intensity;
            public double m_coeffA;
            public double m_coeffB;


            /// <summary>
            /// Column order matches TextValues so header and rows line up in the tab-separated
            /// output.
            /// </summary>
            public static string TextHeader()
            {
                return String.Format("{0}\t{1}\t{2}\t{3}",
                    "m_mz", "m_intensity", "m_coeffA", "m_coeffB");
            }


            public string TextValues()
            {
                return
                    m_mz.ToString() + "\t"
                    + m_intensity.ToString() + "\t"
                    + m_coeffA.ToString() + "\t"
                    + m_coeffB.ToString();
            }
        }




        /// <summary>
        /// Calibration record for profile data, one record of m_sizeRecord bytes: a flag, ten
        /// Lrp_CalMassType entries, an 8-byte type text and 4 padding bytes.
        /// </summary>
        class Lrp_CalMassRecType
        {
            static readonly int m_numBytes = Lrp_Const.m_sizeRecord;
            public static int StartPositionDefault { get { return Lrp_InstSetupType.EndPositionDefault; } }
            /// <summary>
            /// The scan data check for profile files requires the stream to be exactly here.
            /// </summary>
            public static int EndPositionDefault { get { return StartPositionDefault + m_numBytes; } }


            public int EndPosition { get { return m_startPosition + m_numBytes; } }
            public int Flags { get { return m_flags; } }
            public Lrp_CalMassType[] CalMassArray { get { return m_calMassArray; } }
            public string CalibType { get; set; }


            /// <summary>
            /// The flag must match the value for the data kind; bar data is checked only by flag,
            /// while profile data also needs entry 0 to hold the values SetFileInfoWrite stores
            /// there.
            /// </summary>
            public bool IsValidWriting(bool i_isBarData, int i_numPointsProfileTofIndex, ref string o_errSt)
            {
                int FLAGS_CALIB = i_isBarData ? Lrp_CalibBar.m_flagsWrite : Lrp_Const.m_flags_Calib;
                if (m_flags != FLAGS_CALIB)
                {
                    o_errSt = String.Format("Error-17010285 / Invalid calib record type code [{0}].", m_flags);
                    return false;
                }

                if (i_isBarData) { return true; }


                // Entry 0's m_mz carries the point count, which must equal the count the caller
                // expects.
                if (m_calMassArray[0].m_mz != i_numPointsProfileTofIndex)
                {
                    o_errSt = String.Format("Error-17010286 / Invalid m_calMassArray[0].m_mz [{0}].", m_calMassArray[0].m_mz);
                    return false;
                }

                // The minimum TOF stored as a float must be positive; 1e-20 acts as the cutoff, so
                // 0 or any negative value fails.
                if (m_calMassArray[0].m_intensity < 1e-20)
                {
                    o_errSt = String.Format("Error-17010287 / Invalid m_calMassArray[0].m_intensity [{0}].", m_calMassArray[0].m_intensity);
                    return false;
                }

                // Zero is allowed here, unlike the intensity and coeffB checks.
                if (m_calMassArray[0].m_coeffA < 0.0)
                {
                    o_errSt = String.Format("Error-17010288 / Invalid m_calMassArray[0].m_coeffA [{0}].", m_calMassArray[0].m_coeffA);
                    return false;
                }

                if (m_calMassArray[0].m_coeffB < 1e-20)
                {
                    o_errSt = String.Format("Error-17010289 / Invalid m_calMassArray[0].m_coeffB < 1.0E-20 [{0}].", m_calMassArray[0].m_coeffB);
                    return false;
                }

                return true;
            }


            /// <summary>
            /// Clears all ten entries and fills only entry 0, reusing its fields for the point
            /// count, minimum TOF and the two calibration coefficients.
            /// </summary>
            public void SetFileInfoWrite(int i_numPointsProfileTofIndex, double i_minTofSec, double i_mzCalibCoefB0Sec, double i_mzCalibCoefB1Sec)
            {
                CalibType = "";

                for (int count = 0; count < m_calMassArray.Length; count++) { m_calMassArray[count].Clear(); }

                m_flags = Lrp_Const.m_flags_Calib;

                m_calMassArray[0].m_mz = i_numPointsProfileTofIndex;// the number of points in data point array at tof index writing
                // Narrowed to float, so the stored minimum TOF keeps only single precision.
                m_calMassArray[0].m_intensity = (float)i_minTofSec; // the smallest tof time in data
                m_calMassArray[0].m_coeffA = i_mzCalibCoefB0Sec; // mzCalibCoefB0Sec
                m_calMassArray[0].m_coeffB = i_mzCalibCoefB1Sec; // mzCalibCoefB1Sec

                TssByteArrayString.StringToByteArray(CalibType, m_calibType);

                TssByteArrayString.StringToByteArray(null, m_dummy);
            }


            // write
            public void ToBinary(BinaryWriter io_binWriter)
            {
                // Bytes written: 4 + 10 × 24 + 8 + 4 = 256, which the assertion compares with
                // m_numBytes.
                m_startPosition = (int)io_binWriter.BaseStream.Position;

                io_binWriter.Write(m_flags);
                for (int count = 0; count < m_calMassArray.Length; count++) { m_calMassArray[count].ToBinary(io_binWriter); }
                // Writes whole arrays, so m_calibType and m_dummy must stay 8 and 4 bytes long for
                // the size to hold.
                io_binWriter.Write(m_calibType);
                io_binWriter.Write(m_dummy);

                AssertException.Assert((int)io_binWriter.BaseStream.Position - m_startPosition == m_numBytes, 17010290);
            }


            // read
            public void FromBinary(BinaryReader io_binReader, TssByteArrayString io_byteArrayString)
            {
                m_startPosition = (int)io_binReader.BaseStream.Position;

                m_flags = io_binReader.ReadInt32();
                for (int count = 0; count < m_calMassArray.Length; count++) { m_calMassArray[count].FromBinary(io_binReader); }

                // ReadBytes replaces the arrays and returns fewer bytes near the end of the
                // stream; a short read then fails the size assertion below.
                m_calibType = io_binReader.ReadBytes(8);
                m_dummy = io_binReader.ReadBytes(4);

                AssertException.Assert((int)io_binReader.BaseStream.Position - m_startPosition == m_numBytes, 17010291);

                // Decoded only after the size check has passed.
                CalibType = io_byteArrayString.ByteArrayToString(m_calibType);
            }


            /// <summary>
            /// Dumps sizes and positions, flag and type text, then one tab-separated row per
            /// calibration entry.
            /// </summary>
            public void OutText(String i_name, StringBuilder o_sb)
            {
                o_sb.AppendLine(String.Format("*--- {0}: {1}", i_name, this.GetType().Name));

                o_sb.AppendLine(String.Format("{0} = \t{1}", "m_numBytes", m_numBytes));
                o_sb.AppendLine(String.Format("{0} = \t{1}", "StartPositionDefault", StartPositionDefault));
                o_sb.AppendLine(String.Format("{0} = \t{1}", "EndPositionDefault", EndPositionDefault));
                o_sb.AppendLine(String.Format("{0} = \t{1}", "m_startPosition", m_startPosition));
                o_sb.AppendLine(String.Format("{0} = \t{1}", "EndPosition", EndPosition));

                o_sb.AppendLine();
                o_sb.AppendLine(String.Format("{0} = \t{1}", "m_flags", m_flags));
                o_sb.AppendLine(String.Format("{0} = \t[{1}]", "CalibType", CalibType));

                o_sb.AppendLine();
                o_sb.AppendLine(Lrp_CalMassType.TextHeader());
                for (int count = 0; count < m_calMassArray.Length; count++)
                {
                    o_sb.AppendLine(m_calMassArray[count].TextValues());
                }
            }


            // global
            Lrp_CalMassType[] m_calMassArray = new Lrp_CalMassType[10];
            byte[] m_calibType = new byte[8];
            byte[] m_dummy = new byte[4];

            int m_flags;
            int m_startPosition;
        }
    }// namespace Private
}
