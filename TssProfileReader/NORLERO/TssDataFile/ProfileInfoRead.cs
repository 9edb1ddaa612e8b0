/*
 * Holds a snapshot of one profile file's header values as plain fields.
 * LrpFileReader.GetProfileInfoRead fills them directly through internal access, while outside code
 * reads them through getter-only properties. Clear and the field initializers set the same
 * defaults: zeros, empty strings, DateTime.MinValue and a resolution of 1000. CopyFrom duplicates
 * another snapshot field by field, and OutText writes every value, plus the derived IsLinear, as
 * text lines.
 */
namespace NORLERO.TssDataFile {
    using NORLERO.TssDataFile.Private;
    using System;
    using System.Text;
    class ProfileInfoRead {
        /// <summary>
        /// Internal so the file reader can fill the snapshot in one pass without setters; any code
        /// in the same assembly can therefore change these fields too.
        /// </summary>
        internal int m_numScans;
        internal int m_numPointsProfile;
        internal double m_mzCalibConstUsec;
        internal double m_mzCalibCoefUsec;
        internal double m_tofIntervalUsec;
        /// <summary>
        /// Start of the TOF range counted in steps of m_tofIntervalUsec; multiplied by the interval
        /// it gives microseconds.
        /// </summary>
        internal int m_tofIndexStart;
        /// <summary>
        /// MinValue marks a run date and time that could not be parsed or was never set.
        /// </summary>
        internal DateTime m_runDateTime = DateTime.MinValue;
        internal double m_startRetTimeSec;
        internal double m_endRetTimeSec;
        internal int m_overload;
        /// <summary>
        /// 1000 is the default both here and in Clear until a header value overwrites it.
        /// </summary>
        internal int m_resolution = 1000;
        internal bool m_isMarkQntAssist; // BH，BDのときはTrue
        internal string m_operatorName = string.Empty;
        internal string m_description01 = string.Empty;
        internal string m_description02 = string.Empty;
        internal string m_clientName = string.Empty;
        internal string m_installationTitile = string.Empty; // 装置区分名
        internal string m_inlet = string.Empty;              // 導入方法
        internal string m_comments = string.Empty;
        // ----
        public int NumScans {
            get {
                return m_numScans;
            }
        }
        public int NumPointsProfile {
            get {
                return m_numPointsProfile;
            }
        }
        public double MzCalibConstUsec {
            get {
                return m_mzCalibConstUsec;
            }
        }
        public double MzCalibCoefUsec {
            get {
                return m_mzCalibCoefUsec;
            }
        }
        public double TofIntervalUsec {
            get {
                return m_tofIntervalUsec;
            }
        }
        public int TofIndexStart {
            get {
                return m_tofIndexStart;
            }
        }
        public DateTime RunDateTime {
            get {
                return m_runDateTime;
            }
        }
        public double StartRetTimeSec {
            get {
                return m_startRetTimeSec;
            }
        }
        public double EndRetTimeSec {
            get {
                return m_endRetTimeSec;
            }
        }
        public int Overload {
            get {
                return m_overload;
            }
        }
        public int Resolution {
            get {
                return m_resolution;
            }
        }
        public bool IsMarkQntAssist {
            get {
                return m_isMarkQntAssist;
            }
        }
        /// <summary>
        /// True when the TOF step is longer than the segment step of 0.0005 µs. A step of 0.002 µs
        /// gives true; 0.0005 µs, or 0 after Clear, gives false.
        /// </summary>
        public bool IsLinear {
            get {
                return m_tofIntervalUsec > TssDataConst.TofIntervalSegmentUsec;
            }
        }
        // ----
        public string OperatorName {
            get {
                return m_operatorName;
            }
        }
        public string Description01 {
            get {
                return m_description01;
            }
        }
        public string Description02 {
            get {
                return m_description02;
            }
        }
        public string ClientName { // 依頼者名
            get {
                return m_clientName;
            }
        }
        public string InstallationTitile { // 装置区分名
            get {
                return m_installationTitile;
            }
        }
        public string Inlet { // 導入方法
            get {
                return m_inlet;
            }
        }
        public string Comments {
            get {
                return m_comments;
            }
        }
        // ----
        public void Clear() {
            m_numScans = 0;
            m_numPointsProfile = 0;
            m_mzCalibConstUsec = 0;
            m_mzCalibCoefUsec = 0;
            m_tofIntervalUsec = 0;
            m_tofIndexStart = 0;
            m_runDateTime = DateTime.MinValue;
            m_startRetTimeSec = 0;
            m_endRetTimeSec = 0;
            m_overload = 0;
            m_resolution = 1000;
            m_isMarkQntAssist = false;
            m_operatorName = string.Empty;
            m_description01 = string.Empty;
            m_description02 = string.Empty;
            m_clientName = string.Empty;
            m_installationTitile = string.Empty;
            m_inlet = string.Empty;
            m_comments = string.Empty;
        }
        /// <summary>
        /// Returns early when asked to copy onto itself. Strings are copied by reference, so both
        /// objects share the same immutable instances.
        /// </summary>
        public void CopyFrom( ProfileInfoRead i_source ) {
            if ( this == i_source ) {
                return;
            }
            m_numScans = i_source.m_numScans;
            m_numPointsProfile = i_source.m_numPointsProfile;
            m_mzCalibConstUsec = i_source.m_mzCalibConstUsec;
            m_mzCalibCoefUsec = i_source.m_mzCalibCoefUsec;
            m_tofIntervalUsec = i_source.m_tofIntervalUsec;
            m_tofIndexStart = i_source.m_tofIndexStart;
            // ----
            m_runDateTime = i_source.m_runDateTime;
            m_startRetTimeSec = i_source.m_startRetTimeSec;
            m_endRetTimeSec = i_source.m_endRetTimeSec;
            m_overload = i_source.m_overload;
            m_resolution = i_source.m_resolution;
            m_isMarkQntAssist = i_source.m_isMarkQntAssist;
            // ----
            m_operatorName = i_source.m_operatorName;
            m_description01 = i_source.m_description01;
            m_description02 = i_source.m_description02;
            m_clientName = i_source.m_clientName;
            m_installationTitile = i_source.m_installationTitile;
            m_inlet = i_source.m_inlet;
            m_comments = i_source.m_comments;
        }
        /// <summary>
        /// Each line is the field name, " = ", a tab, then the value formatted with the current
        /// culture. IsLinear is computed at output time rather than stored.
        /// </summary>
        public void OutText( string i_name, StringBuilder o_sb ) {
            o_sb.AppendLine( string.Format( "*--- {0}: {1}", i_name, GetType().Name ) );
            // ----
            o_sb.AppendLine( string.Format( "{0} = \t{1}", "m_numScans", m_numScans ) );
            o_sb.AppendLine( string.Format( "{0} = \t{1}", "m_numPointsProfile", m_numPointsProfile ) );
            o_sb.AppendLine( string.Format( "{0} = \t{1}", "m_mzCalibConstUsec", m_mzCalibConstUsec ) );
            o_sb.AppendLine( string.Format( "{0} = \t{1}", "m_mzCalibCoefUsec", m_mzCalibCoefUsec ) );
            o_sb.AppendLine( string.Format( "{0} = \t{1}", "m_tofIntervalUsec", m_tofIntervalUsec ) );
            o_sb.AppendLine( string.Format( "{0} = \t{1}", "m_tofIndexStart", m_tofIndexStart ) );
            o_sb.AppendLine( string.Format( "{0} = \t{1}", "m_runDateTime", m_runDateTime ) ); // SpectrumMz行と重複気味
            o_sb.AppendLine( string.Format( "{0} = \t{1}", "m_startRetTimeSec", m_startRetTimeSec ) );
            o_sb.AppendLine( string.Format( "{0} = \t{1}", "m_endRetTimeSec", m_endRetTimeSec ) );
            o_sb.AppendLine( string.Format( "{0} = \t{1}", "m_overload", m_overload ) );
            o_sb.AppendLine( string.Format( "{0} = \t{1}", "m_resolution", m_resolution ) );
            o_sb.AppendLine( string.Format( "{0} = \t{1}", "m_isMarkQntAssist", m_isMarkQntAssist ) );
            o_sb.AppendLine( string.Format( "{0} = \t{1}", "IsLinear", IsLinear ) );
            o_sb.AppendLine( string.Format( "{0} = \t{1}", "m_operatorName", m_operatorName ) );
            o_sb.AppendLine( string.Format( "{0} = \t{1}", "m_description01", m_description01 ) );
            o_sb.AppendLine( string.Format( "{0} = \t{1}", "m_description02", m_description02 ) );
            o_sb.AppendLine( string.Format( "{0} = \t{1}", "m_clientName", m_clientName ) );
            o_sb.AppendLine( string.Format( "{0} = \t{1}", "m_installationTitile", m_installationTitile ) );
            o_sb.AppendLine( string.Format( "{0} = \t{1}", "m_inlet", m_inlet ) );
            o_sb.AppendLine( string.Format( "{0} = \t{1}", "m_comments", m_comments ) );
        }
    }
}
