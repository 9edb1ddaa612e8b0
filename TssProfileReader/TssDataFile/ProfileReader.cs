/*
 * Offers a profile-only reader. OpenFile opens the file with LrpFileReader, rejects bar data,
 * copies the header summary into ProfileInfoRead, and caches the retention times, TIC values and
 * m/z axis in arrays kept between calls. ReadSpectrum then fills the cached intensity array for
 * one scan. An unopened file or a bad scan index is reported as an error string rather than
 * through AssertException. The array properties hand out the cached arrays themselves, so their
 * contents change on the next open or read.
 */
namespace TssDataFile {
    using NORLERO.TOFMS;
    using NORLERO.TssDataFile;
    using System;
    public class ProfileReader {
        private int[] m_retTimeMsecArray;
        private int[] m_ticArray;
        private double[] m_spectrumMzArray;
        private int[] m_spectrumIntensityArray;
        private LrpFileReader m_lrpFileReader = new LrpFileReader();
        private ProfileInfoRead m_profileInfoRead = new ProfileInfoRead();
        public bool IsOpen {
            get {
                return m_lrpFileReader.IsOpen;
            }
        }
        public int NumScans {
            get {
                return m_profileInfoRead.NumScans;
            }
        }
        public int NumPointsSpectrum {
            get {
                return m_profileInfoRead.NumPointsProfile;
            }
        }
        public double TofStart {
            get {
                // Converts the start index back to microseconds: 20000 steps × 0.0005 µs = 10 µs.
                return ( m_profileInfoRead.TofIndexStart * m_profileInfoRead.TofIntervalUsec );
            }
        }
        public double TofInterval {
            get {
                return m_profileInfoRead.TofIntervalUsec;
            }
        }
        public double MzCalibCoefA {
            get {
                // A maps to the calibration constant and B to the calibration coefficient.
                return m_profileInfoRead.MzCalibConstUsec;
            }
        }
        public double MzCalibCoefB {
            get {
                return m_profileInfoRead.MzCalibCoefUsec;
            }
        }
        public DateTime RunDateTime {
            get {
                return m_profileInfoRead.RunDateTime;
            }
        }
        public string Operator {
            get {
                return m_profileInfoRead.OperatorName;
            }
        }
        public string Description1 {
            get {
                return m_profileInfoRead.Description01;
            }
        }
        public string Description2 {
            get {
                return m_profileInfoRead.Description02;
            }
        }
        public string Comments {
            get {
                return m_profileInfoRead.Comments;
            }
        }
        public int[] RetentionArray {
            get {
                return m_retTimeMsecArray;
            }
        }
        public int[] TicArray {
            get {
                return m_ticArray;
            }
        }
        public double[] SpectrumMzArray {
            get {
                return m_spectrumMzArray;
            }
        }
        public int[] SpectrumIntensityArray {
            get {
                return m_spectrumIntensityArray;
            }
        }
        public bool OpenFile( string i_filePathName, ref string o_errorSt ) {
            // Closes any file already open first, so LrpFileReader's assertion against opening
            // twice cannot fire.
            CloseFile();
            if ( !P_OpenFile( i_filePathName, ref o_errorSt ) ) {
                // Needed because P_OpenFile can fail after LrpFileReader has already opened the
                // file, as with bar data.
                m_lrpFileReader.CloseFile();
                return false;
            }
            m_lrpFileReader.GetProfileInfoRead( m_profileInfoRead );
            // Each callback replaces its pair of arrays together, so the TIC and retention arrays,
            // and likewise the m/z and intensity arrays, get the same new length.
            MsConfig.AllocateArrayIfNeed( m_retTimeMsecArray, m_profileInfoRead.NumScans, i_newLength => {
                m_retTimeMsecArray = null;
                m_ticArray = new int[i_newLength];
                m_retTimeMsecArray = new int[i_newLength];
            });
            MsConfig.AllocateArrayIfNeed( m_spectrumMzArray, m_profileInfoRead.NumPointsProfile, i_newLength => {
                m_spectrumMzArray = null;
                m_spectrumIntensityArray = new int[i_newLength];
                m_spectrumMzArray = new double[i_newLength];
            });
            // Copies exactly NumPointsProfile m/z values, computed when LrpFileReader opened the
            // file.
            Array.Copy( m_lrpFileReader.MzArray, m_spectrumMzArray, m_profileInfoRead.NumPointsProfile );
            m_lrpFileReader.GetRetTimeAndTicValue( m_retTimeMsecArray, m_ticArray );
            return true;
        }
        bool P_OpenFile( string i_filePathName, ref string o_errSt ) {
            if ( !m_lrpFileReader.OpenFile( i_filePathName, ref o_errSt ) ) {
                return false;
            }
            if ( m_lrpFileReader.IsBarData ) {
                o_errSt = "Not profile data file.";
                return false;
            }
            return true;
        }
        /// <summary>
        /// Closes the file and resets the summary; the cached arrays keep their last contents.
        /// </summary>
        public void CloseFile() {
            m_lrpFileReader.CloseFile();
            m_profileInfoRead.Clear();
        }
        /// <summary>
        /// Checks the same conditions LrpFileReader asserts, but returns false with a message so
        /// bad input does not throw.
        /// </summary>
        public bool ReadSpectrum( int i_scanIndex, ref string o_errorSt ) {
            if ( !m_lrpFileReader.IsOpen ) {
                o_errorSt = "File is not opened.";
                return false;
            }
            if ( i_scanIndex < 0 ) {
                o_errorSt = "ScanIndex is negative.";
                return false;
            }
            if ( i_scanIndex >= m_lrpFileReader.NumScans ) {
                o_errorSt = "ScanIndex is out of range.";
                return false;
            }
            if ( !m_lrpFileReader.ReadProfileIntensityArray( i_scanIndex, m_spectrumIntensityArray, ref o_errorSt ) ) {
                return false;
            }
            return true;
        }
    }
}
