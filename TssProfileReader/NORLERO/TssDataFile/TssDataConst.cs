/*
 * Holds the size limits and TOF step lengths used to check data files. The steps are stored in
 * nanoseconds and converted to microseconds or seconds on each access. Both validators accept
 * values inside their limits, inclusive at each end.
 */
namespace NORLERO.TssDataFile {
    static class TssDataConst {
        private const int c_mega = 1024 * 1024;
        // ----
        public static readonly int LimitMinNumScans = 2;
        public static readonly int LimitMaxNumScans = 32500;
        // ----
        public static readonly int LimitMinNumPointsProfileTofIndex = 16; // テスト値は16
        public static readonly int LimitMaxNumPointsProfileTofIndex = 8000000; // 800万
        // ----
        public static readonly int LimitMaxFileSize = 2001 * c_mega;
        // ----
        public static readonly double TofIntervalSegmentNsec = 0.5d;
        public static readonly double TofIntervalLinearNsec = 2.0d;
        // ----
        public static double TofIntervalSegmentUsec {
            get {
                // 0.5 ns × 0.001 = 0.0005 µs; the linear step converts the same way, 2.0 ns to
                // 0.002 µs.
                return TofIntervalSegmentNsec * 0.001d;
            }
        }
        public static double TofIntervalSegmentSec {
            get {
                return TofIntervalSegmentNsec * 1e-9;
            }
        }
        public static double TofIntervalLinearUsec {
            get {
                return TofIntervalLinearNsec * 0.001d;
            }
        }
        public static double TofIntervalLinearSec {
            get {
                return TofIntervalLinearNsec * 1e-9;
            }
        }
        /// <summary>
        /// With limits 2 and 32500, both 2 and 32500 pass, while 1 and 32501 fail.
        /// </summary>
        public static bool IsValidNumScans( int i_numScans ) {
            if ( i_numScans < LimitMinNumScans ) {
                return false;
            }
            if ( i_numScans > LimitMaxNumScans ) {
                return false;
            }
            return true;
        }
        public static bool IsValidNumPointsProfileTofIndex( int i_numPointsProfileTofIndex ) {
            if ( i_numPointsProfileTofIndex < LimitMinNumPointsProfileTofIndex ) {
                return false;
            }
            if ( i_numPointsProfileTofIndex > LimitMaxNumPointsProfileTofIndex ) {
                return false;
            }
            return true;
        }
    }
}
