/*
 * Turns mass spectra into fixed-size binary peak records and reads them back. WriteSpectrum resets
 * the record, stores a 1-based scan number and hands off to P_WriteSpectrum. That method scales
 * each m/z to an integer with Lrp_Const.m_mzFactor, lays the peaks out from highest to lowest m/z,
 * and writes as many records as the peak count needs, reusing one ion array. Lrp_PeakType holds
 * and serialises one peak pair. Lrp_MsRecType writes a header plus every array slot, so all
 * records have the same length.
 */
using System;

namespace NORLERO.TssDataFile.Private
{
    /// <summary>
    /// One peak as two 4-byte integers, 8 bytes on disk; m_mz holds the m/z multiplied by
    /// Lrp_Const.m_mzFactor and rounded.
    /// </summary>
    struct Lrp_PeakType
    {
        public int m_mz;
        public int m_intensity;


        public void Clear()
        {
            m_mz = 0;
            m_intensity = 0;
        }
        public void ToBinary(System.IO.BinaryWriter io_binWriter)
        {
            io_binWriter.Write(m_mz);
            io_binWriter.Write(m_intensity);
        }
        public void FromBinary(System.IO.BinaryReader io_binReader)
        {
            m_mz = io_binReader.ReadInt32();
            m_intensity = io_binReader.ReadInt32();
        }
        //---
        public static string TextHeader()
        {
            return "m_mz"
                + "\t" + "m_intensity"
                ;
        }
        public string TextValues(bool i_isCalcMz)
        {
            // With i_isCalcMz the stored integer is divided back into an m/z; if the factor were
            // 100, 12346 would print as 123.46. Otherwise the raw integer is printed.
            return ((i_isCalcMz ? (double)m_mz / (double)Lrp_Const.m_mzFactor : m_mz)).ToString()
                + "\t" + m_intensity.ToString()
                ;
        }
    }

    /// <summary>
    /// A 16-byte header (four shorts, two ints) is followed by all m_maxNumMsPeaksInRecord slots at
    /// 8 bytes each. That total must equal Lrp_Const.m_sizeRecord for the size asserts in ToBinary
    /// and FromBinary to pass.
    /// </summary>
    class Lrp_MsRecType
    {
        short m_scan;
        short m_flags;
        short m_threshold;
        short m_nIons;
        int m_lowMass;   // m_lowMass = m_ionArray[m_nIons - 1].m_mz
        int m_highMass;  // m_highMass = m_ionArray[ 0 ].m_mz;
        /// <summary>
        /// Allocated once and reused for every record written; slots past m_nIons are zeroed by
        /// P_WriteSpectrum but still written to disk.
        /// </summary>
        Lrp_PeakType[] m_ionArray = new Lrp_PeakType[Lrp_Const.m_maxNumMsPeaksInRecord];

        public Lrp_MsRecType()
        {

        }
        //---
        public bool IsBarData { get { return Lrp_Const.IsBarData(m_flags); } }
        /// <summary>
        /// m_scan is stored 1-based: WriteSpectrum adds 1 and this subtracts it again, so scan
        /// index 0 is written as 1.
        /// </summary>
        public int ScanIndex { get { return m_scan - 1; } }
        public int NumIons { get { return m_nIons; } }
        public Lrp_PeakType[] IonArray { get { return m_ionArray; } }
        //---
        public void Clear()
        {
            m_scan = 0;
            // 21 and 1 are the only flag and threshold values IsValidWriting accepts, so a cleared
            // record passes those two checks.
            m_flags = 21;
            m_threshold = 1;               //--- Table data.
            m_nIons = 0;
            m_lowMass = 0;
            m_highMass = 0;
            //---
            for (int idx = 0; idx < m_ionArray.Length; idx++)             //--- Clear:
            {
                m_ionArray[idx].Clear();
            }
        }
        public bool IsValidWriting(ref string o_errSt)
        {
            if (m_flags != 21)
            {
                o_errSt = string.Format("Error-17010333 / Invalid m_flags [{0}].", m_flags);
                return false;
            }
            if (m_threshold != 1)
            {
                o_errSt = string.Format("Error-17010334 / Invalid m_threshold [{0}].", m_threshold);
                return false;
            }
            if (m_nIons < 0)
            {
                o_errSt = string.Format("Error-17010335 / Invalid m_nIons [{0}].", m_nIons);
                return false;
            }
            if (m_nIons > Lrp_Const.m_maxNumMsPeaksInRecord)
            {
                o_errSt = string.Format("Error-17010336 / Invalid m_nIons [{0}].", m_nIons);
                return false;
            }
            // With no ions there are no meaningful entries to compare against, and m_nIons - 1
            // would be -1, so the mass checks are skipped.
            if (m_nIons <= 0)
            {
                return true;
            }
            if (m_lowMass != m_ionArray[m_nIons - 1].m_mz)
            {
                o_errSt = string.Format("Error-17010337 / Invalid m_lowMass [{0}].", m_lowMass);
                return false;
            }
            if (m_highMass != m_ionArray[0].m_mz)
            {
                o_errSt = string.Format("Error-17010338 / Invalid m_highMass [{0}].", m_highMass);
                return false;
            }
            return true;
        }

        //--- i_mzArray > 0, ascending.
        public void WriteSpectrum(int i_scanIndex, int i_numPeaks, double[] i_mzArray, double[] i_intensityArray, System.IO.BinaryWriter io_binWriter)
        {
            // Clear runs first so the flags, threshold, counters and ion array start from known
            // values before m_scan is set.
            Clear();
            m_scan = (short)(i_scanIndex + 1);
            P_WriteSpectrum(i_numPeaks, i_mzArray, i_intensityArray, io_binWriter);
        }
        void P_WriteSpectrum(int i_numPeaks, double[] i_mzArray, double[] i_intensityArray, System.IO.BinaryWriter io_binWriter)
        {
            int m_numPeaks = i_numPeaks;
            // An empty spectrum still produces exactly one record, with m_nIons 0 and both masses
            // 0.
            if (m_numPeaks <= 0)
            {
                ToBinary(io_binWriter);
                return;
            }
            //--- m_numPeaks > 0.
            double mzFactor = Lrp_Const.m_mzFactor;
            //---
            int idx_m_numPeaks = m_numPeaks - 1;
            do
            {
                int numPeaksInRecord = idx_m_numPeaks + 1;
                if (numPeaksInRecord > Lrp_Const.m_maxNumMsPeaksInRecord)
                {
                    numPeaksInRecord = Lrp_Const.m_maxNumMsPeaksInRecord;
                }
                //--- Write spectrum:
                for (int idx_m_ionArray = 0; idx_m_ionArray < numPeaksInRecord; idx_m_ionArray++)
                {
                    double int32Value = i_intensityArray[idx_m_numPeaks];
                    // Clamping before rounding keeps the int cast from overflowing on intensities
                    // at or above int.MaxValue.
                    if (int32Value >= (double)int.MaxValue) { int32Value = (double)int.MaxValue; }
                    // Math.Round uses banker's rounding by default, so a scaled m/z exactly
                    // halfway between two integers goes to the even one.
                    m_ionArray[idx_m_ionArray].m_mz = (int)Math.Round(i_mzArray[idx_m_numPeaks] * mzFactor);
                    m_ionArray[idx_m_ionArray].m_intensity = (int)Math.Round(int32Value);
                    //---
                    idx_m_numPeaks--;
                }
                //--- 
                for (int idx_m_ionArray = numPeaksInRecord; idx_m_ionArray < m_ionArray.Length; idx_m_ionArray++)
                {
                    m_ionArray[idx_m_ionArray].m_mz = 0;
                    m_ionArray[idx_m_ionArray].m_intensity = 0;
                }
                m_nIons = (short)numPeaksInRecord;
                // Slot 0 holds the largest and slot m_nIons - 1 the smallest m/z, which is the
                // relation IsValidWriting checks.
                m_highMass = m_ionArray[0].m_mz;
                m_lowMass = m_ionArray[m_nIons - 1].m_mz;
                //---
                ToBinary(io_binWriter);
            } while (idx_m_numPeaks >= 0);
        }
        public void ToBinary(System.IO.BinaryWriter io_binWriter)
        {
            // The start offset is kept only for the size assert at the end.
            int startPosition_debug = (int)io_binWriter.BaseStream.Position;
            //---
            io_binWriter.Write(m_scan);                 //--- m_scan
            io_binWriter.Write(m_flags);                //--- m_flags
            io_binWriter.Write(m_threshold);            //--- m_threshold
            io_binWriter.Write(m_nIons);                //--- m_nIons
            io_binWriter.Write(m_lowMass);              //--- m_lowMass
            io_binWriter.Write(m_highMass);             //--- m_highMass
            //---
            for (int idx = 0; idx < m_ionArray.Length; idx++)
            {
                m_ionArray[idx].ToBinary(io_binWriter);         //--- i_mass, i_intensity
            }
            //---
            AssertException.Assert((int)io_binWriter.BaseStream.Position - startPosition_debug == Lrp_Const.m_sizeRecord, 17010339);
        }
        public void FromBinary(System.IO.BinaryReader io_binReader)
        {
            int startPosition_debug = (int)io_binReader.BaseStream.Position;
            //---
            m_scan = io_binReader.ReadInt16();
            m_flags = io_binReader.ReadInt16();
            m_threshold = io_binReader.ReadInt16();
            m_nIons = io_binReader.ReadInt16();
            m_lowMass = io_binReader.ReadInt32();
            m_highMass = io_binReader.ReadInt32();
            //---
            for (int idx = 0; idx < m_ionArray.Length; idx++)
            {
                m_ionArray[idx].FromBinary(io_binReader);               //--- i_mass, i_intensity
            }
            //---
            AssertException.Assert((int)io_binReader.BaseStream.Position - startPosition_debug == Lrp_Const.m_sizeRecord, 17010340);
        }
        //---
        public static string TextHeader()
        {
            // The column names follow the order TextValues writes; the index column is supplied by
            // the caller.
            return  "index"
                + "\t" + "m_scan"
                + "\t" + "m_flags"
                + "\t" + "m_threshold"
                + "\t" + "m_nIons"
                + "\t" + "m_lowMass"
                + "\t" + "m_highMass"
                ;
        }
        public string TextValues(int i_index)
        {
            return i_index.ToString()
                + "\t" + m_scan.ToString()
                + "\t" + m_flags.ToString()
                + "\t" + m_threshold.ToString()
                + "\t" + m_nIons.ToString()
                + "\t" + m_lowMass.ToString()
                + "\t" + m_highMass.ToString()
                ;
        }
        //---
        public void OutText(string i_name, System.Text.StringBuilder o_sb)
        {
            //---
            o_sb.AppendLine(string.Format("*--- {0}: {1}", i_name, GetType().Name));
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_scan", m_scan));
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_flags", m_flags));
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_threshold", m_threshold));
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_nIons", m_nIons));
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_lowMass", m_lowMass));
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_highMass", m_highMass));
            //---
            bool isCalcMz = false;
            string textHeader = "Index" + "\t" + Lrp_PeakType.TextHeader();
            o_sb.AppendLine();
            o_sb.AppendLine(textHeader);
            for (int idx = 0; idx < m_ionArray.Length; idx++)
            {
                textHeader = idx.ToString() + "\t" + m_ionArray[idx].TextValues(isCalcMz);
                o_sb.AppendLine(textHeader);
            }
        }
    }
}
