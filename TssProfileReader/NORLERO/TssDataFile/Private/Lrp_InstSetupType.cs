/*
 * Holds one fixed-size instrument setup record of the binary data file and moves it between a
 * stream and memory field by field. FromBinary is the only member that fills the numeric fields.
 * It then turns the four fixed-width byte arrays into the Method, AutoSamProc, GcProc and
 * SampleUnits strings through the TssByteArrayString it is given. ToBinary writes the same fields
 * back in the same order. Both methods record the stream offset where they began and assert that
 * exactly m_numBytes were used. IsValidHeader, IsValidMassRange and IsValidWriting check the
 * loaded values before data is written against them, and OutText dumps everything as name/value
 * text lines.
 */
using System;

namespace NORLERO.TssDataFile.Private
{
    /// <summary>
    /// Fields are declared in the on-disk order used by ToBinary and FromBinary, except
    /// m_startPosition, which is never written. Counting 4 bytes per int and float, 8 per double, 2
    /// per short and the declared array lengths gives 96 + 24 + 8 + 4 + 16 + 4 + 8 + 16 + 24 + 6 +
    /// 4 + 2 + 4 + 8 + 2 + 8 + 4 + 2 + 4 + 4 + 8 = 256 bytes, so the size asserts pass only when
    /// Lrp_Const.m_sizeRecord is 256.
    /// </summary>
    class Lrp_InstSetupType
    {
        /// <summary>
        /// Record type code; IsValidHeader accepts the record only when this equals
        /// Lrp_Const.m_flags_InstrumentSetup.
        /// </summary>
        int m_flags;
        int m_ionization;
        /// <summary>
        /// For profile data, IsValidWriting requires this to equal exactly the number of profile
        /// points per spectrum that the caller passes in.
        /// </summary>
        int m_upperDrive;
        int m_lowerDrive;
        /// <summary>
        /// IsValidMassRange treats m_lMassLim..m_uMassLim as the allowed range with both ends
        /// included, and IsValidWriting requires the upper limit to be strictly above the lower.
        /// </summary>
        int m_uMassLim;
        int m_lMassLim;
        int m_uCalLim;
        int m_lCalLim;
        int m_aves;
        int m_stepSize;
        float m_scanSpeed;
        float m_scanCycle;
        int m_calTable;                 //--- Calibration file number.
        int m_scanMode;                 //--- "1" => FIXED_DRV_MODE, "64" => TOF_MODE.
        int m_scanLaw;                  //--- "0" => SCAN_SPEED_LAW, "64" => R_SQD_LAW.
        /// <summary>
        /// Exposed unchanged through Resolution; IsValidWriting refuses zero or negative values.
        /// </summary>
        int m_resolution;
        float m_resWindow;
        float m_calSlope;
        float m_calInter;
        /// <summary>
        /// Read as a 4-byte float; TofIntervalNsec widens it to double without any scaling.
        /// </summary>
        float m_clockBaud;              //--- ns / 1 index of TOF.
        /// <summary>
        /// IsValidWriting requires a positive value; it is exposed through Overload.
        /// </summary>
        int m_overload;
        int m_timeWindow;
        float m_massWindow;
        float m_intTime;
        /// <summary>
        /// These declared lengths set how many bytes ToBinary writes for each text field.
        /// FromBinary replaces the arrays with whatever ReadBytes returns, and nothing rebuilds
        /// them from the string properties.
        /// </summary>
        byte[] m_method = new byte[8];
        byte[] m_autoSamProc = new byte[8];
        byte[] m_gcProc = new byte[8];
        double m_tofDrift;
        float m_sampleSize;
        byte[] m_sampleUnits = new byte[16];
        //---
        short m_peakCentroid;
        short m_pkIntensity;
        float m_iniThreshold;
        float m_fnlThreshold;
        double m_hVolt;
        double m_hvScanBvalue;
        float m_peakThres;
        float m_baseLine;
        float m_noise;
        float m_linkCorrection;
        float m_valley;
        float m_minPeakWidth;
        short m_sampleType;
        short m_unitsCode;
        short m_dryWeight;
        float m_linkMass;
        short m_simField;
        int m_simBset;
        double m_simBfield;
        short m_slitCouple;
        double m_maxMassRange;
        int m_hvScanBdrive;
        short m_simCalOk;
        float m_maxVolt;
        short m_peakFilter;
        short m_twoWayScan;
        byte[] m_dummy = new byte[8];       //--- Version4.10.G => +8bytes.
        //---
        int m_startPosition;

        /// <summary>
        /// Leaves every numeric field at zero and every array zero-filled; FromBinary is the only
        /// member that assigns the record values afterwards.
        /// </summary>
        public Lrp_InstSetupType()
        {

        }
        //---
        public static int StartPositionDefault { get { return Lrp_MsHeader3Type.m_endPosition; } }
        /// <summary>
        /// The record is expected to begin where the preceding header record ends, at
        /// Lrp_MsHeader3Type.m_endPosition. The default end is that offset plus m_numBytes, and
        /// OutText prints both defaults next to the actual positions.
        /// </summary>
        public static int EndPositionDefault { get { return StartPositionDefault + m_numBytes; } }
        //---
        int EndPosition { get { return m_startPosition + m_numBytes; } }
        /// <summary>
        /// These getters return the loaded values as stored, with no conversion, and are meaningful
        /// only after FromBinary.
        /// </summary>
        public int LowerMassLimit { get { return m_lMassLim; } }
        public int UpperMassLimit { get { return m_uMassLim; } }
        public int Overload { get { return m_overload; } }
        public double TofIntervalNsec { get { return m_clockBaud; } }
        public int Resolution { get { return m_resolution; } }
        //---
        public string Method { get; set; }
        /// <summary>
        /// Like Method, these strings are filled only by FromBinary and stay null until then.
        /// ToBinary ignores all four and writes the byte arrays, so setting a string does not
        /// change the written record.
        /// </summary>
        public string AutoSamProc { get; set; }
        public string GcProc { get; set; }
        public string SampleUnits { get; set; }
        //---
        public bool IsValidHeader(ref string o_errSt)
        {
            // A mismatched type code means the bytes at this offset are not an instrument setup
            // record. o_errSt is assigned only on failure, so on success the caller keeps whatever
            // text it already held.
            if (m_flags != Lrp_Const.m_flags_InstrumentSetup)
            {
                o_errSt = string.Format("Error-17010322 / Invalid instrument setup record type code [{0}].", m_flags);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Accepts a requested range only if it lies within the stored limits, with the bounds
        /// included. For stored limits 10..500, a request of 10..500 passes, 5..100 fails with
        /// 17010323, and 10..600 fails with 17010324. The lower bound is checked first, so when
        /// both are outside only the lower error is reported.
        /// </summary>
        public bool IsValidMassRange(int i_lowerMassLimit, int i_upperMassLimit, ref string o_errSt)
        {
            if (i_lowerMassLimit < m_lMassLim)
            {
                o_errSt = "Error-17010323 / i_lowerMassLimit < m_lMassLim";
                return false;
            }
            if (i_upperMassLimit > m_uMassLim)
            {
                o_errSt = "Error-17010324 / i_upperMassLimit > m_uMassLim";
                return false;
            }
            return true;
        }
        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure, leaving its message in
        /// o_errSt. The header check comes first, so a wrong record type is reported before any
        /// complaint about a field. Bar data skips only the point-count match; the mass-limit,
        /// scan-mode, resolution and overload checks apply to both kinds of data.
        /// </summary>
        public bool IsValidWriting(bool i_isBarData, int i_numPointsProfileTofIndex, ref string o_errSt)
        {
            if (!IsValidHeader(ref o_errSt)) { return false; }
            if (!i_isBarData)                                       //--- For ProfileData.
            {
                // For example, a profile spectrum of 1024 ToF points needs an m_upperDrive of
                // exactly 1024; 1023 or 1025 fails with 17010325.
                if (m_upperDrive != i_numPointsProfileTofIndex)
                {
                    o_errSt = string.Format("Error-17010325 / Invalid m_upperDrive [{0}].", m_upperDrive);
                    return false;
                }
            }
            // Equal limits are rejected too, so the stored range must span at least one unit.
            if (m_uMassLim <= m_lMassLim)
            {
                o_errSt = string.Format("Error-17010326 / Invalid m_lMassLim [{0}], m_uMassLim [{1}].", m_lMassLim, m_uMassLim);
                return false;
            }
            // Only 64 passes; any other scan mode is refused, whatever the other fields hold.
            if (m_scanMode != 64)
            {
                o_errSt = string.Format("Error-17010327 / Invalid m_scanMode [{0}].", m_scanMode);
                return false;
            }
            if (m_resolution <= 0)
            {
                o_errSt = string.Format("Error-17010328 / Invalid m_resolution [{0}].", m_resolution);
                return false;
            }
            if (m_overload <= 0)
            {
                o_errSt = string.Format("Error-17010329 / Invalid m_overload [{0}].", m_overload);
                return false;
            }
            return true;
        }
        //---
        public void ToBinary(System.IO.BinaryWriter io_binWriter)
        {
            // Captured before the first write so that the assert at the end can measure the bytes
            // written; the int cast expects the offset to fit in 32 bits.
            m_startPosition = (int)io_binWriter.BaseStream.Position;
            // The write order must match the read order in FromBinary exactly, because the record
            // stores no tags or lengths to tell one field from another.
            io_binWriter.Write(m_flags);                    //--- [4byte], "16" => MS_INST_SETUP_TYPE.
            io_binWriter.Write(m_ionization);              //--- [4byte], "6" => EI_IONIZATION
            io_binWriter.Write(m_upperDrive);               //--- [4byte], number of ToF indexes, { [CalFile] => Value }
            io_binWriter.Write(m_lowerDrive);               //--- [4byte], number of ToF indexes, { [CalFile] => Value }
            io_binWriter.Write(m_uMassLim);                 //--- [4byte] Max mass, { [CalFile] => Value }
            io_binWriter.Write(m_lMassLim);                 //--- [4byte] Min mass, { [CalFile] => Value }
            io_binWriter.Write(m_uCalLim);                  //--- [4byte], number of ToF indexes.
            io_binWriter.Write(m_lCalLim);                  //--- [4byte], number of ToF indexes.
            io_binWriter.Write(m_aves);                     //--- [4byte] The ion storage trap does not use these two variables ( no longer used).
            io_binWriter.Write(m_stepSize);                 //--- [4byte] "" ( no longer used).
            io_binWriter.Write(m_scanSpeed);                //--- [4byte] float, The ion storage trap does not use this variable( no longer used).
            io_binWriter.Write(m_scanCycle);                //--- [4byte] float, The ion storage trap does not use this variable( no longer used).
            io_binWriter.Write(m_calTable);                 //--- [4byte] Calibration file number.
            io_binWriter.Write(m_scanMode);                 //--- [4byte] Scan Mode "1" = FIXED_DRV_MODE, "64" = TOF_MODE             
            io_binWriter.Write(m_scanLaw);                  //--- [4byte] Scan Law "0" = SCAN_SPEED_LAW, "64" = R_SQD_LAW
            io_binWriter.Write(m_resolution);               //--- [4byte] 5.
            io_binWriter.Write(m_resWindow);                //--- [4byte] float, 5.12.
            io_binWriter.Write(m_calSlope);                 //--- [4byte] float, { [CalFile] => Value }
            io_binWriter.Write(m_calInter);                 //--- [4byte] float, { [CalFile] => Value }
            io_binWriter.Write(m_clockBaud);                //--- [4byte] float 1596 / 0.7992
            io_binWriter.Write(m_overload);                 //--- [4byte] 40000.
            io_binWriter.Write(m_timeWindow);               //--- [4byte] Not Used.
            io_binWriter.Write(m_massWindow);               //--- [4byte] float, Not used.
            io_binWriter.Write(m_intTime);                  //--- [4byte] 1.0.
            // BinaryWriter.Write(byte[]) writes the array raw with no length prefix, so each text
            // field's width is the array's current length; after FromBinary that is whatever
            // ReadBytes returned.
            io_binWriter.Write(m_method);                   //--- [?byte]
            io_binWriter.Write(m_autoSamProc);              //--- [?byte]
            io_binWriter.Write(m_gcProc);                   //--- [?byte]
            io_binWriter.Write(m_tofDrift);                 //--- [Double], m_tofDrift
            io_binWriter.Write(m_sampleSize);               //--- [4byte] float
            io_binWriter.Write(m_sampleUnits);              //--- [?byte]
            io_binWriter.Write(m_peakCentroid);             //--- [2byte]
            io_binWriter.Write(m_pkIntensity);              //--- [2byte]
            io_binWriter.Write(m_iniThreshold);             //--- [4byte] float, 0.40
            io_binWriter.Write(m_fnlThreshold);             //--- [4byte] float, 2.00
            io_binWriter.Write(m_hVolt);                    //--- [8byte] double, HighVoltage sampled at the end of the MS spectrum collection.
            io_binWriter.Write(m_hvScanBvalue);             //--- [8byte] double
            io_binWriter.Write(m_peakThres);                //--- [4byte] float, 10.00
            io_binWriter.Write(m_baseLine);                 //--- [4byte] float
            io_binWriter.Write(m_noise);                    //--- [4byte] float
            io_binWriter.Write(m_linkCorrection);           //--- [4byte] float
            io_binWriter.Write(m_valley);                   //--- [4byte] float, 5.00
            io_binWriter.Write(m_minPeakWidth);             //--- [4byte] float, 0.00
            io_binWriter.Write(m_sampleType);               //--- [2byte]
            io_binWriter.Write(m_unitsCode);                //--- [2byte]
            io_binWriter.Write(m_dryWeight);                //--- [2byte]
            io_binWriter.Write(m_linkMass);                 //--- [4byte] float
            io_binWriter.Write(m_simField);                 //--- [2byte], SIM_OFF( 0 ), SIM_ON( 1 ), FIXED_SIM_ON( 2 )
            io_binWriter.Write(m_simBset);                  //--- [4byte]
            io_binWriter.Write(m_simBfield);                //--- [8byte] double
            io_binWriter.Write(m_slitCouple);               //--- [2byte]
            io_binWriter.Write(m_maxMassRange);             //--- [8byte] double
            io_binWriter.Write(m_hvScanBdrive);             //--- [4byte]
            io_binWriter.Write(m_simCalOk);                 //--- [2byte]
            io_binWriter.Write(m_maxVolt);                  //--- [4byte] float ( no longer used )
            io_binWriter.Write(m_peakFilter);               //--- [2byte] Peak filter enabled ( 0x01 ), summing filter enabled ( 0x02 ). 
            io_binWriter.Write(m_twoWayScan);               //--- [2byte] Two way scan on = 1, or off = 0.
            // Padding is written back as it was read, or as zeros for a fresh instance, keeping
            // the total at the record size.
            io_binWriter.Write(m_dummy);                    //--- [8byte]
            // Fails with code 17010331 when the bytes written differ from m_numBytes, for example
            // if a byte array now has a different length from its declared size.
            AssertException.Assert((int)io_binWriter.BaseStream.Position - m_startPosition == m_numBytes, 17010331);
        }
        public void FromBinary(System.IO.BinaryReader io_binReader, TssByteArrayString io_byteArrayString)
        {
            // The stream must already be positioned at the start of this record; FromBinary reads
            // from the current offset and does not seek.
            m_startPosition = (int)io_binReader.BaseStream.Position;
            // Primitive reads throw EndOfStreamException when the stream runs out. ReadBytes
            // instead returns a shorter array, which the size assert after the last read then
            // catches.
            m_flags = io_binReader.ReadInt32();
            m_ionization = io_binReader.ReadInt32();
            m_upperDrive = io_binReader.ReadInt32();
            m_lowerDrive = io_binReader.ReadInt32();
            m_uMassLim = io_binReader.ReadInt32();
            m_lMassLim = io_binReader.ReadInt32();
            m_uCalLim = io_binReader.ReadInt32();
            m_lCalLim = io_binReader.ReadInt32();
            m_aves = io_binReader.ReadInt32();
            m_stepSize = io_binReader.ReadInt32();
            m_scanSpeed = io_binReader.ReadSingle();
            m_scanCycle = io_binReader.ReadSingle();
            m_calTable = io_binReader.ReadInt32();
            m_scanMode = io_binReader.ReadInt32();
            m_scanLaw = io_binReader.ReadInt32();
            m_resolution = io_binReader.ReadInt32();
            m_resWindow = io_binReader.ReadSingle();
            m_calSlope = io_binReader.ReadSingle();
            m_calInter = io_binReader.ReadSingle();
            m_clockBaud = io_binReader.ReadSingle();
            m_overload = io_binReader.ReadInt32();
            m_timeWindow = io_binReader.ReadInt32();
            m_massWindow = io_binReader.ReadSingle();
            m_intTime = io_binReader.ReadSingle();
            // The widths 8, 8, 8 and 16 read here must match the array sizes declared for
            // ToBinary; otherwise reading and writing disagree on where later fields begin.
            m_method = io_binReader.ReadBytes(8);
            m_autoSamProc = io_binReader.ReadBytes(8);
            m_gcProc = io_binReader.ReadBytes(8);
            m_tofDrift = io_binReader.ReadDouble();
            m_sampleSize = io_binReader.ReadSingle();
            m_sampleUnits = io_binReader.ReadBytes(16);
            m_peakCentroid = io_binReader.ReadInt16();
            m_pkIntensity = io_binReader.ReadInt16();
            m_iniThreshold = io_binReader.ReadSingle();
            m_fnlThreshold = io_binReader.ReadSingle();
            m_hVolt = io_binReader.ReadDouble();
            m_hvScanBvalue = io_binReader.ReadDouble();
            m_peakThres = io_binReader.ReadSingle();
            m_baseLine = io_binReader.ReadSingle();
            m_noise = io_binReader.ReadSingle();
            m_linkCorrection = io_binReader.ReadSingle();
            m_valley = io_binReader.ReadSingle();
            m_minPeakWidth = io_binReader.ReadSingle();
            m_sampleType = io_binReader.ReadInt16();
            m_unitsCode = io_binReader.ReadInt16();
            m_dryWeight = io_binReader.ReadInt16();
            m_linkMass = io_binReader.ReadSingle();
            m_simField = io_binReader.ReadInt16();
            m_simBset = io_binReader.ReadInt32();
            m_simBfield = io_binReader.ReadDouble();
            m_slitCouple = io_binReader.ReadInt16();
            m_maxMassRange = io_binReader.ReadDouble();
            m_hvScanBdrive = io_binReader.ReadInt32();
            m_simCalOk = io_binReader.ReadInt16();
            m_maxVolt = io_binReader.ReadSingle();
            m_peakFilter = io_binReader.ReadInt16();
            m_twoWayScan = io_binReader.ReadInt16();
            m_dummy = io_binReader.ReadBytes(8);
            // Fails with code 17010332 on a short read. The strings are decoded only after this
            // check, so they always come from a full-length record.
            AssertException.Assert((int)io_binReader.BaseStream.Position - m_startPosition == m_numBytes, 17010332);
            //---
            Method = io_byteArrayString.ByteArrayToString(m_method);
            AutoSamProc = io_byteArrayString.ByteArrayToString(m_autoSamProc);
            GcProc = io_byteArrayString.ByteArrayToString(m_gcProc);
            SampleUnits = io_byteArrayString.ByteArrayToString(m_sampleUnits);
        }
        //---
        public void OutText(string i_name, System.Text.StringBuilder o_sb)
        {
            //---
            o_sb.AppendLine(string.Format("*--- {0}: {1}", i_name, GetType().Name));
            // Writes a titled dump made of size and position lines, a blank line, then every
            // numeric field in record order, then the four decoded strings. m_dummy and the raw
            // byte arrays are not printed.
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_numBytes", m_numBytes));
            o_sb.AppendLine(string.Format("{0} = \t{1}", "StartPositionDefault", StartPositionDefault));
            o_sb.AppendLine(string.Format("{0} = \t{1}", "EndPositionDefault", EndPositionDefault));
            // Printing m_startPosition right after StartPositionDefault shows whether the record
            // was read or written at the expected offset.
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_startPosition", m_startPosition));
            o_sb.AppendLine(string.Format("{0} = \t{1}", "EndPosition", EndPosition));
            //---
            o_sb.AppendLine();
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_flags", m_flags));                                  //--- [4byte], "16" => MS_INST_SETUP_TYPE.
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_ionization", m_ionization));                      //--- [4byte], "6" => EI_IONIZATION
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_upperDrive", m_upperDrive));                       //--- [4byte], number of ToF indexes, { [CalFile] => Value }
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_lowerDrive", m_lowerDrive));                       //--- [4byte], number of ToF indexes, { [CalFile] => Value }
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_uMassLim", m_uMassLim));                           //--- [4byte] Max mass, { [CalFile] => Value }
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_lMassLim", m_lMassLim));                           //--- [4byte] Min mass, { [CalFile] => Value }
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_uCalLim", m_uCalLim));                             //--- [4byte], number of ToF indexes.
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_lCalLim", m_lCalLim));                             //--- [4byte], number of ToF indexes.
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_aves", m_aves));                                   //--- [4byte] The ion storage trap does not use these two variables ( no longer used).
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_stepSize", m_stepSize));                           //--- [4byte] "" ( no longer used).
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_scanSpeed", m_scanSpeed));                         //--- [4byte] float, The ion storage trap does not use this variable( no longer used).
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_scanCycle", m_scanCycle));                         //--- [4byte] float, The ion storage trap does not use this variable( no longer used).
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_calTable", m_calTable));                           //--- [4byte] Calibration file number.
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_scanMode", m_scanMode));                           //--- [4byte] Scan Mode "1" = FIXED_DRV_MODE, "64" = TOF_MODE             
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_scanLaw", m_scanLaw));                             //--- [4byte] Scan Law "0" = SCAN_SPEED_LAW, "64" = R_SQD_LAW
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_resolution", m_resolution));                       //--- [4byte] 5.
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_resWindow", m_resWindow));                         //--- [4byte] float, 5.12.
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_calSlope", m_calSlope));                           //--- [4byte] float, { [CalFile] => Value }
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_calInter", m_calInter));                           //--- [4byte] float, { [CalFile] => Value }
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_clockBaud", m_clockBaud));                         //--- [4byte] float 1596 / 0.7992
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_overload", m_overload));                           //--- [4byte] 40000.
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_timeWindow", m_timeWindow));                       //--- [4byte] Not Used.
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_massWindow", m_massWindow));                       //--- [4byte] float, Not used.
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_intTime", m_intTime));                             //--- [4byte] 1.0.
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_tofDrift", m_tofDrift));                           //--- [Double], m_tofDrift
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_sampleSize", m_sampleSize));                       //--- [4byte] float
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_peakCentroid", m_peakCentroid));                   //--- [2byte]
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_pkIntensity", m_pkIntensity));                     //--- [2byte]
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_iniThreshold", m_iniThreshold));                   //--- [4byte] float, 0.40
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_fnlThreshold", m_fnlThreshold));                   //--- [4byte] float, 2.00
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_hVolt", m_hVolt));                                 //--- [8byte] double, HighVoltage sampled at the end of the MS spectrum collection.
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_hvScanBvalue", m_hvScanBvalue));                   //--- [8byte] double
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_peakThres", m_peakThres));                         //--- [4byte] float, 10.00
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_baseLine", m_baseLine));                           //--- [4byte] float
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_noise", m_noise));                                 //--- [4byte] float
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_linkCorrection", m_linkCorrection));               //--- [4byte] float
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_valley", m_valley));                               //--- [4byte] float, 5.00
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_minPeakWidth", m_minPeakWidth));                   //--- [4byte] float, 0.00
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_sampleType", m_sampleType));                       //--- [2byte]
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_unitsCode", m_unitsCode));                         //--- [2byte]
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_dryWeight", m_dryWeight));                         //--- [2byte]
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_linkMass", m_linkMass));                           //--- [4byte] float
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_simField", m_simField));                           //--- [2byte], SIM_OFF( 0 ), SIM_ON( 1 ), FIXED_SIM_ON( 2 )
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_simBset", m_simBset));                             //--- [4byte]
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_simBfield", m_simBfield));                         //--- [8byte] double
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_slitCouple", m_slitCouple));                       //--- [2byte]
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_maxMassRange", m_maxMassRange));                   //--- [8byte] double
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_hvScanBdrive", m_hvScanBdrive));                   //--- [4byte]
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_simCalOk", m_simCalOk));                           //--- [2byte]
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_maxVolt", m_maxVolt));                             //--- [4byte] float ( no longer used )
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_peakFilter", m_peakFilter));                       //--- [2byte] Peak filter enabled ( 0x01 ), summing filter enabled ( 0x02 ). 
            o_sb.AppendLine(string.Format("{0} = \t{1}", "m_twoWayScan", m_twoWayScan));                       //--- [2byte] Two way scan on = 1, or off = 0.
            // Brackets mark where each string begins and ends, so leading or trailing blanks stay
            // visible; a string that was never decoded is null and prints as empty brackets.
            o_sb.AppendLine(string.Format("{0} = \t[{1}]", "Method", Method));
            o_sb.AppendLine(string.Format("{0} = \t[{1}]", "AutoSamProc", AutoSamProc));
            o_sb.AppendLine(string.Format("{0} = \t[{1}]", "GcProc", GcProc));
            o_sb.AppendLine(string.Format("{0} = \t[{1}]", "SampleUnits", SampleUnits));
        }
        //---
        static readonly int m_numBytes = Lrp_Const.m_sizeRecord;
    }
}
