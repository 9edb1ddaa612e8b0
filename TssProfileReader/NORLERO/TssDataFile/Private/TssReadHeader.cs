/*
 * Reads the header records of the data file and derives the values needed to interpret its scans.
 * ReadHeader clears the derived values, then P_ReadHeader reads three header records from offset 0
 * and follows stored pointers to the setup and calibration records. It also follows the TIC
 * pointer chain to the first scan record to decide between bar and profile data. For profile data,
 * P_CalcProfileInfo then turns the calibration record into linear coefficients that map a profile
 * index to the square root of m/z. The getters, validity checks and text dump all read this state,
 * so they are meaningful only after a successful ReadHeader.
 */
using System;
using System.Text;

using NORLERO.TOFMS;

using System.IO;

namespace NORLERO.TssDataFile.Private
{
    internal class TssReadHeader
    {
        // 
        // member variable
        // 
        #region member variable

        private TssByteArrayString   m_byteArrayString   = new TssByteArrayString();

        private Lrp_MsHeader1Type     m_msHeader1Type     = new Lrp_MsHeader1Type();
        private Lrp_MsHeader2Type     m_msHeader2Type     = new Lrp_MsHeader2Type();
        private Lrp_MsHeader3Type     m_msHeader3Type     = new Lrp_MsHeader3Type();
        private Lrp_InstSetupType     m_instSetupType     = new Lrp_InstSetupType();
        private Lrp_CalMassRecType    m_calMassRecType    = new Lrp_CalMassRecType();

               /// <summary>
               /// This field has no access modifier, so it is private like the other fields; it is
               /// set only by P_ReadHeader and is false after Clear.
               /// </summary>
               bool                 m_isBarData;

        /// <summary>
        /// Profile point count per scan, taken from the calibration record; it stays 0 for bar
        /// data.
        /// </summary>
        private int                  m_numPointsProfileTofIndex;

        // calibration parameters
        private double               m_indexToRootMzCoef;
        /// <summary>
        /// sqrt(m/z) = index * m_indexToRootMzCoef + m_indexToRootMzConst; both values are set by
        /// P_CalcProfileInfo and stay 0 for bar data.
        /// </summary>
        private double               m_indexToRootMzConst;
        /// <summary>
        /// Times are held in seconds; the Usec getters scale them by 1e6.
        /// </summary>
        private double               m_tofStartSec;
        private double               m_mzCalibCoefSec;
        private double               m_mzCalibConstSec;

        #endregion

        // 
        // public member method
        // 
        #region public member method - getter method

        public bool IsBarData
        {
            get
            {
                return m_isBarData;
            }
        }

        public bool IsMarkQntAssist
        {
            get
            {
                return m_msHeader1Type.IsMarkQntAssist;
            }
        }

        public int NumScans
        {
            get
            {
                return m_msHeader1Type.NumScans;
            }
        }

        /// <summary>
        /// Converts the stored TIC pointer with Lrp_Const.TssPtrToFilePosition, the same conversion
        /// P_ReadHeader applies before each seek.
        /// </summary>
        public int FilePosition_Tic
        {
            get
            {
                return Lrp_Const.TssPtrToFilePosition(m_msHeader1Type.TicPtr);
            }
        }

        // setupDataArray
        public int LowerMassLimit
        {
            get
            {
                return m_instSetupType.LowerMassLimit;
            }
        }

        public int UpperMassLimit
        {
            get
            {
                return m_instSetupType.UpperMassLimit;
            }
        }

        public int Overload
        {
            get
            {
                return m_instSetupType.Overload;
            }
        }

        // calibrationRecord
        // only for profile data. not used when m_isBarData == true
        public int NumPointsProfileTofIndex
        {
            get
            {
                return m_numPointsProfileTofIndex;
            }
        }

        // only for profile data. not used when m_isBarData == true

        public double IndexToRootMzCoef
        {
            get
            {
                return m_indexToRootMzCoef;
            }
        }

        public double IndexToRootMzConst
        {
            get
            {
                return m_indexToRootMzConst;
            }
        }

        public double TofStartUsec
        {
            get
            {
                return m_tofStartSec * 1e6;
            }
        }

        /// <summary>
        /// TofIntervalNsec is in nanoseconds, so 2 ns gives 0.002 here and 2e-9 from
        /// TofIntervalSec.
        /// </summary>
        public double TofIntervalUsec
        {
            get
            {
                return m_instSetupType.TofIntervalNsec * 1e-3;
            }
        }

        public double TofIntervalSec
        {
            get
            {
                return m_instSetupType.TofIntervalNsec * 1e-9;
            }
        }

        public double MzCalibCoefUsec
        {
            get
            {
                return m_mzCalibCoefSec * 1e6;
            }
        }

        public double MzCalibConstUsec
        {
            get
            {
                return m_mzCalibConstSec * 1e6;
            }
        }

        public int Resolution
        {
            get
            {
                return m_instSetupType.Resolution;
            }
        }

        // msHeaderRecord
        public string OperatorName
        {
            get
            {
                return m_msHeader1Type.Operator;
            }
        }

        public string Description01
        {
            get
            {
                return m_msHeader2Type.Descline1;
            }
        }

        public string Description02
        {
            get
            {
                return m_msHeader2Type.Descline2;
            }
        }

        public string ClientName
        {
            get
            {
                return m_msHeader2Type.Client;
            }
        }

        public string InstallationTitile
        {
            get
            {
                return m_msHeader3Type.Instaltitle;
            }
        }

        public string Inlet
        {
            get
            {
                return m_msHeader3Type.Inlet;
            }
        }

        public string Comments
        {
            get
            {
                return m_msHeader3Type.Comments;
            }
        }

        public string AnalTime
        {
            get
            {
                return m_msHeader1Type.AnalTime;
            }
        }

        public string AnalDate
        {
            get
            {
                return m_msHeader1Type.AnalDate;
            }
        }

        #endregion

        #region public method - error check

        // 
        // preScan - Clear, ReadHeader, IsErrorWriting,(OutText_HeaderInfo)
        //
        // 
        // [ Error Code ]
        // 
        // 17010240 / TssReadHeader, reader.BaseStream.Position <> 0
        // 17010241 / TssReadHeader, contMsRecType.IsBarData == false
        // 17010242 / TssReadHeader, m_isBarData == true
        // 17010243 / TssReadHeader, m_calMassRecType.Flags != Lrp_Const.m_flags_Calib
        // 17010244 / TssReadHeader, mzCalibCoef < 1.0E-20
        // 17010245 / TssReadHeader, m_isBarData == true

        #endregion 

        #region public method - read header method

        public void Clear()
        {
            m_isBarData                = false;
            m_numPointsProfileTofIndex = 0;
            m_indexToRootMzCoef        = 0.0;
            m_indexToRootMzConst       = 0.0;
            m_tofStartSec              = 0.0;
            m_mzCalibCoefSec           = 0.0;
            m_mzCalibConstSec          = 0.0;
        }

        /// <summary>
        /// Returns false with o_errSt set when a header record is invalid, the bar check fails or
        /// the profile calibration is unusable; the derived values may then be partly set. On
        /// success, the reader is left where reading the first scan record ended, not at offset 0,
        /// so callers need to seek before reading scans.
        /// </summary>
        public bool ReadHeader(BinaryReader io_binReader, ref string o_errSt)
        {
            // 
            // check: (nothing)
            //
            // i/o: io_binReader
            // 
            Clear();

            // read header
            if (!P_ReadHeader(io_binReader, ref o_errSt))
            {
                // Profile calibration is computed only for profile data; for bar data the
                // calibration fields keep the zeros set by Clear.
                return false;
            }

            // profile info
            if( !m_isBarData && !P_CalcProfileInfo(ref o_errSt) )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Starts from offset 0, as asserted, then jumps by seeking to each record addressed
        /// through the first header's pointers.
        /// </summary>
        private bool P_ReadHeader(BinaryReader io_binReader, ref string o_errSt)
        {
            // 
            // check:  (nothing)
            //
            // i/o: io_binReader
            // 

            // --- check start position ---//
            AssertException.Assert(io_binReader.BaseStream.Position == 0, 17010240);
            //------------------------------//

            Int64 filePosition = 0;

            // ---  header records ---//

            // msHeader1Type
            m_msHeader1Type.FromBinary(io_binReader, m_byteArrayString);
            // The three header records are read back to back; each check fails fast and prefixes
            // its message to say the file is not LRP.
            if (!m_msHeader1Type.IsValidHeader(ref o_errSt))
            {
                o_errSt = "File is not LRP / " + o_errSt;
                return false;
            }

            // msHeader2Type
            m_msHeader2Type.FromBinary(io_binReader, m_byteArrayString);
            if (!m_msHeader2Type.IsValidHeader(ref o_errSt))
            {
                o_errSt = "File is not LRP / " + o_errSt;
                return false;
            }

            // msHeader3Type
            m_msHeader3Type.FromBinary(io_binReader, m_byteArrayString);
            if (!m_msHeader3Type.IsValidHeader(ref o_errSt))
            {
                o_errSt = "File is not LRP / " + o_errSt;
                return false;
            }

            // instSetupType
            filePosition = Lrp_Const.TssPtrToFilePosition(m_msHeader1Type.SetupPtr);
            // The setup and calibration records are not read in sequence with the headers; their
            // offsets come from pointers in the first header.
            io_binReader.BaseStream.Seek(filePosition, SeekOrigin.Begin);

            m_instSetupType.FromBinary(io_binReader, m_byteArrayString);
            if (!m_instSetupType.IsValidHeader(ref o_errSt))
            {
                o_errSt = "File is not LRP / " + o_errSt;
                return false;
            }

            // calMassRecType
            filePosition = Lrp_Const.TssPtrToFilePosition(m_msHeader1Type.CalPtr);
            io_binReader.BaseStream.Seek(filePosition, SeekOrigin.Begin);

            // The calibration record is not validated here; P_CalcProfileInfo checks its flags for
            // profile data, and IsValidWriting checks it further.
            m_calMassRecType.FromBinary(io_binReader, m_byteArrayString);

            // check isBarData
            Lrp_TicPointerType      ticPointerType = new Lrp_TicPointerType();
            Lrp_TicRecAaacType      ticRecAaac = new Lrp_TicRecAaacType();
            Lrp_ContMsRecType       contMsRecType = new Lrp_ContMsRecType();

            // Follows TicPtr to a pointer table, that table's first entry to a TIC record, and
            // that record's first entry to the first scan record, whose type decides between bar
            // and profile data.
            filePosition = Lrp_Const.TssPtrToFilePosition(m_msHeader1Type.TicPtr);
            io_binReader.BaseStream.Seek(filePosition, SeekOrigin.Begin);

            ticPointerType.FromBinary(io_binReader);

            filePosition = Lrp_Const.TssPtrToFilePosition(ticPointerType.TicPtrArray[0]);
            io_binReader.BaseStream.Seek(filePosition, SeekOrigin.Begin);

            ticRecAaac.FromBinary(io_binReader);

            filePosition = Lrp_Const.TssPtrToFilePosition(ticRecAaac.TicAaacTypeArray[0].m_ptr);
            io_binReader.BaseStream.Seek(filePosition, SeekOrigin.Begin);

            // Passes true for the same flag that TssReadProfile passes as i_isOnlyNumIonsRead;
            // only the IsBarData result is used here.
            contMsRecType.FromBinary(true, io_binReader);

            // check
            if (m_calMassRecType.Flags == Lrp_CalibBar.m_flagsWrite)
            {
              // A calibration record marked with Lrp_CalibBar.m_flagsWrite demands bar data, so a
              // profile first record is an error; without that mark, the first record's type
              // decides alone.
              if( ! contMsRecType.IsBarData ){
                  o_errSt = "Error-17010241 / contMsRecType.IsBarData == false";
                return false;
              }
                m_isBarData = true;
            }
            else
            {
                m_isBarData = contMsRecType.IsBarData;
            }

            return true;
        }

        /// <summary>
        /// Requires profile data, which is asserted below, and a calibration record flagged with
        /// Lrp_Const.m_flags_Calib.
        /// </summary>
        private bool P_CalcProfileInfo(ref string o_errSt)
        {
            // 
            // check: m_calMassRecType
            //
            // i/o: (none)
            // 
            AssertException.Assert(!m_isBarData, 17010242);

            // --- check ---//
            if (m_calMassRecType.Flags != Lrp_Const.m_flags_Calib)
            {
                o_errSt = "Error-17010243 / m_calMassRecType.Flags != Lrp_Const.m_flags_Calib";
                return false;
            }
            //------------- //

            // values
            m_numPointsProfileTofIndex = m_calMassRecType.CalMassArray[0].m_mz;
            // Entry 0 of the calibration array carries the profile settings in the slots of a mass
            // entry: m_mz holds the point count (read just above), m_intensity the TOF start in
            // seconds, m_coeffB the calibration slope and m_coeffA its offset.
            m_tofStartSec              = m_calMassRecType.CalMassArray[0].m_intensity;
            m_mzCalibCoefSec           = m_calMassRecType.CalMassArray[0].m_coeffB;
            m_mzCalibConstSec          = m_calMassRecType.CalMassArray[0].m_coeffA;

            // Rounds the start time to the nearest multiple of 1e-10 s: for example 1.23456789e-6
            // s becomes 12346 units, which is 1.2346e-6 s.
            int tofStartNsec = (int)Math.Round(m_tofStartSec * 1e10);
            m_tofStartSec = tofStartNsec * 1e-10;

            // --- check ---//
            if (m_mzCalibCoefSec < 1e-20)
            {
                // A slope below 1e-20, which includes zero and negative values, would divide by
                // zero or flip the scale in the conversion below, so the header is rejected.
                o_errSt = "Error-17010244 / mzCalibCoef < 1.0E-20";
                return false;
            }
            //------------- //

            // convert
            m_indexToRootMzCoef  = this.TofIntervalSec / m_mzCalibCoefSec;
            // These follow from t = start + index * interval and sqrt(m/z) = (t - const) / coef,
            // which give a slope of interval / coef and an offset of (start - const) / coef. For
            // example, an interval of 1e-9 s, coef 1e-6, start 2e-6 s and const 0 give slope 0.001
            // and offset 2, so index 1000 maps to a root of 3, which is m/z 9.
            m_indexToRootMzConst = (m_tofStartSec - m_mzCalibConstSec) / m_mzCalibCoefSec;

            return true;
        }

        #endregion

        #region public method - error check

        /// <summary>
        /// Profile only, as asserted. Converts the m/z at the first and last profile index into
        /// scaled integers and asks the setup record to accept that range.
        /// </summary>
        public bool IsValidProfileMassRange(ref string o_errSt)
        {
            // 
            // check:
            //
            // i/o: o_errSt
            // 
            AssertException.Assert(!m_isBarData, 17010245);

            // calc
            double mzMin_d  = this.CalcMzFromIndexProfile(0);

            // m_numPointsProfileTofIndex - 1 is the last valid index, so the range spans the whole
            // profile.
            double mzMax_d  = this.CalcMzFromIndexProfile(m_numPointsProfileTofIndex - 1);

            // Ceiling for the minimum and truncation for the maximum keep the integer range inside
            // the real one: with a factor of 10, for example, 12.34 becomes 124 and 987.65 becomes
            // 9876.
            int mzMin_i     = (int)Math.Ceiling(mzMin_d * Lrp_Const.m_mzFactor);
            int mzMax_i     = ( int )Math.Truncate(mzMax_d * Lrp_Const.m_mzFactor);

            // check
            if (!m_instSetupType.IsValidMassRange(mzMin_i, mzMax_i, ref o_errSt))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Squares the linear root-m/z value, so the result grows quadratically with the index and
        /// is meaningful only after P_CalcProfileInfo; for bar data both coefficients are 0 and
        /// every index gives 0.
        /// </summary>
        public double CalcMzFromIndexProfile(int i_indexProfile)
        {
            // 
            // check:
            //
            // i/o: (none)
            // 
            double rootMz_d = i_indexProfile * m_indexToRootMzCoef
                            + m_indexToRootMzConst;
            double mz_d = rootMz_d * rootMz_d;

            return mz_d;
        }

        /// <summary>
        /// Checks the header records in order and stops at the first failure. The calibration
        /// record is checked only for profile data, using the point count that P_CalcProfileInfo
        /// stored.
        /// </summary>
        public bool IsValidWriting(ref string o_errSt)
        {
            // 
            // check:
            //
            // i/o: (none)
            // 
            if (!m_msHeader1Type.IsValidWriting(m_isBarData, ref o_errSt))
            {
                return false;
            }

            if (!m_msHeader2Type.IsValidWriting(ref o_errSt))
            {
                return false;
            }

            if (!m_msHeader3Type.IsValidWriting(ref o_errSt))
            {
                return false;
            }

            if (!m_instSetupType.IsValidWriting(m_isBarData, m_numPointsProfileTofIndex, ref o_errSt))
            {
                return false;
            }

            if (!m_isBarData)
            {
                if (!m_calMassRecType.IsValidWriting(m_isBarData, m_numPointsProfileTofIndex, ref o_errSt))
                {
                    return false;
                }
            }

            return true;
        }

        #endregion
        

        #region public member mehtod - text out for test

        /// <summary>
        /// Profile-derived values are printed only for profile data, since they stay 0 otherwise;
        /// the header records are dumped in both cases.
        /// </summary>
        public void OutText_Header(StringBuilder o_sb)
        {
            o_sb.AppendLine("m_isBarData" + " = \t" + m_isBarData);

            // profile info
            if (!m_isBarData)
            {
                o_sb.AppendLine();
                o_sb.AppendLine("m_numPointsProfileTofIndex" + " = \t" + m_numPointsProfileTofIndex);
                o_sb.AppendLine("m_indexToRootMzCoef"        + " = \t" + m_indexToRootMzCoef);
                o_sb.AppendLine("m_indexToRootMzConst"       + " = \t" + m_indexToRootMzConst);
                o_sb.AppendLine("m_tofStartSec"              + " = \t" + m_tofStartSec);
                o_sb.AppendLine("m_mzCalibCoefSec"           + " = \t" + m_mzCalibCoefSec);
                o_sb.AppendLine("m_mzCalibConstSec"          + " = \t" + m_mzCalibConstSec);
            }

            // header
            o_sb.AppendLine();
            m_msHeader1Type.OutText("m_msHeader1Type", o_sb);

            o_sb.AppendLine();
            m_msHeader2Type.OutText("m_msHeader2Type", o_sb);

            o_sb.AppendLine();
            m_msHeader3Type.OutText("m_msHeader3Type", o_sb);

            o_sb.AppendLine();
            m_instSetupType.OutText("m_instSetupType", o_sb);

            o_sb.AppendLine();
            m_calMassRecType.OutText("m_calMassRecType", o_sb);
        }
        #endregion
    }
}
