/*
 * Reads a scan data file through one BinaryReader that stays open between calls. OpenFile reads
 * the header, seeks to the TIC position to load per-scan info and, for profile data, computes the
 * m/z axis once. Later reads seek to a scan's recorded file position and hand the stream to the
 * bar or profile reader, as the header decides; the scan index is kept only after a successful
 * read. IsValidWriting walks the whole scan data area again as a consistency check, and the
 * OutText methods dump the current state as text. Misuse, such as reading before OpenFile
 * succeeds, raises AssertException, while file and format problems come back as false with an
 * error string.
 */
namespace NORLERO.TssDataFile {
    using NORLERO.TssDataFile.Private;
    using System;
    using System.IO;
    using System.Text;
    class LrpFileReader {
        TssReadHeader m_readHeader = new TssReadHeader();
        TssReadScanInfoAll m_readScanInfoAll = new TssReadScanInfoAll();
        TssReadBar m_readBar = new TssReadBar();
        TssReadProfile m_readProfile = new TssReadProfile();
        TssReadProfileMzSpectrum m_readMzSpectrum = new TssReadProfileMzSpectrum();
        /// <summary>
        /// Null whenever no file is open; IsOpen and CloseFile key off it. Every reader below
        /// shares this stream's position, so each read seeks first.
        /// </summary>
        BinaryReader m_binReader; // ファイル変更時には注意！
        string m_filePathName = string.Empty; // ファイルパス（フォルダ+ファイル名）
        /// <summary>
        /// -1 means no scan has been read successfully since opening; the OutText spectrum dumps
        /// refuse to print while it is negative.
        /// </summary>
        int m_scanIndex = -1;
        /// <summary>
        /// Kept so IsValidWriting can require the scan walk to end exactly at the last byte.
        /// </summary>
        long m_fileSize;
        /// <summary>
        /// Filled only by IsValidWriting, which clears it first.
        /// </summary>
        TssReadScanDataAll m_readScanDataAll = new TssReadScanDataAll();
        public bool IsOpen {
            get {
                return ( m_binReader != null );
            }
        }
        public string FilePathName {
            get {
                return m_filePathName;
            }
        }
        public int ScanIndex {
            get {
                return m_scanIndex;
            }
        }
        public bool IsBarData {
            get {
                return m_readHeader.IsBarData;
            }
        }
        public int NumScans {
            get {
                return m_readHeader.NumScans;
            }
        }
        public bool ProfileRead_IsErrorOverNumPoints {
            get {
                return m_readProfile.IsErrorOverNumPoints;
            }
            set {
                m_readProfile.IsErrorOverNumPoints = value;
            }
        }
        /// <summary>
        /// Computed once in P_ReadFileInfo, and only for profile files.
        /// </summary>
        public double[] MzArray {
            get {
                return m_readMzSpectrum.MzArray;
            }
        }
        public bool OpenFile( string i_filePathName, ref string o_errSt ) {
            // Opening twice without CloseFile throws; ProfileReader calls CloseFile first to keep
            // this rule.
            AssertException.Assert( m_binReader == null, 17010218 );
            // ----
            m_filePathName = i_filePathName;
            m_fileSize = 0;
            // Reset so no scan index from a previous file carries over.
            m_scanIndex = -1;
            FileStream fileStream = null;
            try {
                // FileShare.Read lets other processes read the file at the same time but refuses
                // writers while it is open. Any open failure, such as a missing file or denied
                // access, returns false with the exception message.
                fileStream = new FileStream( i_filePathName,
                        FileMode.Open, FileAccess.Read, FileShare.Read ); // FileShare.Read は大事
            } catch ( Exception e ) {
                o_errSt = string.Format( "Error-17010219 / {0} [{1}]", e.Message, e.GetType().FullName );
                return false;
            }
            m_fileSize = fileStream.Length;
            // The stream is closed directly here because m_binReader is not yet assigned, so
            // CloseFile would do nothing.
            if ( m_fileSize > TssDataConst.LimitMaxFileSize ) {
                o_errSt = "Error-17010220 / File size is too large .";
                fileStream.Close();
                return false;
            }
            // From here on the reader owns the stream, and CloseFile closes both.
            m_binReader = new BinaryReader( fileStream );
            try {
                // Each failure after this point goes through CloseFile so IsOpen is false again
                // when false is returned. EndOfStreamException from a short file derives from
                // IOException and is caught here.
                if ( !P_ReadFileInfo( ref o_errSt ) ) {
                    CloseFile();
                    return false;
                }
            } catch ( IOException e ) {
                o_errSt = string.Format( "Error-17010221 / {0} [{1}]", e.Message, e.GetType().FullName );
                CloseFile();
                return false;
            }
            return true;
        }
        bool P_ReadFileInfo( ref string o_errSt ) {
            // The header comes first because it supplies the TIC position, the scan count and the
            // calibration the later steps use.
            if ( !m_readHeader.ReadHeader( m_binReader, ref o_errSt ) ) {
                return false;
            }
            int filePosition_Tic = m_readHeader.FilePosition_Tic;
            // The per-scan info block is read from the TIC position, not from wherever the header
            // read stopped.
            m_binReader.BaseStream.Seek( filePosition_Tic, SeekOrigin.Begin );
            if ( !m_readScanInfoAll.ReadAll( m_binReader, ref o_errSt ) ) {
                return false;
            }
            // The scan info may list more scans than the header, but not fewer; ReadSpectrum
            // bounds indices by the header count, so every allowed index has a file position.
            if ( m_readHeader.NumScans > m_readScanInfoAll.NumScans ) {
                o_errSt = "Error-17010222 / m_readHeader.NumScans > m_readScanInfoAll.NumScans";
                return false;
            }
            // The m/z axis is built only for profile data, from the header's point count and its
            // root-m/z coefficient and constant.
            if ( !m_readHeader.IsBarData ) {
                m_readMzSpectrum.CalcMzArray( m_readHeader.NumPointsProfileTofIndex,
                        m_readHeader.IndexToRootMzCoef, m_readHeader.IndexToRootMzConst );
            }
            return true;
        }
        /// <summary>
        /// Does nothing when no file is open, so repeated calls are harmless; header data and
        /// m_scanIndex are left as they are.
        /// </summary>
        public void CloseFile() {
            if ( m_binReader == null ) {
                return;
            }
            m_binReader.Close();
            m_binReader = null;
        }
        // ---- ---- ----
        public bool ReadSpectrum( int i_scanIndex, ref string o_errSt ) {
            AssertException.Assert( IsOpen, 17010223 );
            // Index must lie in 0 to NumScans-1, and out-of-range input throws rather than
            // returning false; for NumScans 100, index 99 is the last allowed.
            AssertException.Assert( i_scanIndex >= 0, 17010224 );
            AssertException.Assert( i_scanIndex < m_readHeader.NumScans, 17010225 );
            // ----
            m_scanIndex = -1;
            // Each scan has its own recorded file position, so scans can be read in any order.
            int filePosition = m_readScanInfoAll.SpectrumFilePosition( i_scanIndex );
            try {
                m_binReader.BaseStream.Seek( filePosition, SeekOrigin.Begin );
                if ( IsBarData ) {
                    m_readBar.ReadScan( i_scanIndex, m_binReader );
                }
                else {
                    m_readProfile.ReadScan( true, i_scanIndex, m_binReader );
                }
            } catch ( IOException e ) {
                o_errSt = string.Format( "Error-17010226 / {0} [{1}]", e.Message, e.GetType().FullName );
                return false;
            }
            m_scanIndex = i_scanIndex;
            return true;
        }
        public bool IsValidWriting( ref string o_errSt ) {
            if ( !IsOpen ) {
                o_errSt = "Error-17010227 / File is not opened.";
                return false;
            }
            // ----
            m_readScanDataAll.Clear();
            // ----
            if ( !m_readHeader.IsValidWriting( ref o_errSt ) ) {
                return false;
            }
            // Header values are copied out so the scan-data walk can check each scan against them.
            bool isBarData = m_readHeader.IsBarData;
            int numPointsProfileTofIndex = m_readHeader.NumPointsProfileTofIndex;
            int lowerMassLimit = m_readHeader.LowerMassLimit;
            int upperMassLimit = m_readHeader.UpperMassLimit;
            int overLoad = m_readHeader.Overload;
            // ----
            if ( !isBarData && !m_readHeader.IsValidProfileMassRange( ref o_errSt ) ) {
                return false;
            }
            int filePosition_Tic = m_readHeader.FilePosition_Tic;
            // This moves the shared stream; ReadSpectrum seeks on its own afterwards, so the
            // position needs no restoring.
            m_binReader.BaseStream.Seek( filePosition_Tic, SeekOrigin.Begin );
            if ( !m_readScanDataAll.IsValidWriting( isBarData, numPointsProfileTofIndex, 
                    lowerMassLimit, upperMassLimit, overLoad, m_binReader, ref o_errSt ) ) {
                return false;
            }
            // Unlike P_ReadFileInfo, which allows extra scan info entries, the counts here must
            // match exactly.
            if ( m_readHeader.NumScans != m_readScanDataAll.NumScansRead ) {
                o_errSt = "Error-17010228 / m_readHeader.NumScans != m_readScanDataTest.NumScansRead";
                return false;
            }
            if ( !m_readScanInfoAll.IsValidRetention( ref o_errSt ) ) {
                return false;
            }
            // The walk must finish at the exact end of the file, so trailing bytes and a walk that
            // stops early both fail; for a 1000-byte file the stream must sit at position 1000.
            if ( m_binReader.BaseStream.Position != m_fileSize ) {
                o_errSt = "Error-17010229 / m_binReader.BaseStream.Position != m_fileSize";
                return false;
            }
            return true;
        }
        // ----
        public void GetProfileInfoRead( ProfileInfoRead o_profileInfoRead ) {
            AssertException.Assert( IsOpen, 17042101 );
            // Profile files only; bar data throws.
            AssertException.Assert( !IsBarData, 17042501 );
            // ----
            o_profileInfoRead.m_numScans = m_readHeader.NumScans;
            o_profileInfoRead.m_numPointsProfile = m_readHeader.NumPointsProfileTofIndex;
            o_profileInfoRead.m_mzCalibConstUsec = m_readHeader.MzCalibConstUsec;
            o_profileInfoRead.m_mzCalibCoefUsec = m_readHeader.MzCalibCoefUsec;
            o_profileInfoRead.m_tofIntervalUsec = m_readHeader.TofIntervalUsec;
            // Start expressed as a whole number of TOF steps: TofStartUsec 10.0 with
            // TofIntervalUsec 0.0005 gives 20000. Math.Round rounds halves to the even neighbour.
            o_profileInfoRead.m_tofIndexStart = (int)Math.Round( m_readHeader.TofStartUsec / m_readHeader.TofIntervalUsec );
            // Date and time strings are joined with a space and parsed with the current culture; a
            // failed parse gives DateTime.MinValue instead of an error.
            o_profileInfoRead.m_runDateTime = DateTime.TryParse( m_readHeader.AnalDate + " " + m_readHeader.AnalTime,
                    out DateTime tempDateTime ) ? tempDateTime : DateTime.MinValue;
            double startRetTimeSec = 0, endRetTimeSec = 0;
            m_readScanInfoAll.GetRetTimeStartEnd( ref startRetTimeSec, ref endRetTimeSec );
            o_profileInfoRead.m_startRetTimeSec = startRetTimeSec;
            o_profileInfoRead.m_endRetTimeSec = endRetTimeSec;
            o_profileInfoRead.m_overload = m_readHeader.Overload;
            o_profileInfoRead.m_resolution = m_readHeader.Resolution;
            o_profileInfoRead.m_isMarkQntAssist = m_readHeader.IsMarkQntAssist;
            o_profileInfoRead.m_operatorName = m_readHeader.OperatorName;
            o_profileInfoRead.m_description01 = m_readHeader.Description01;
            o_profileInfoRead.m_description02 = m_readHeader.Description02;
            o_profileInfoRead.m_clientName = m_readHeader.ClientName;
            o_profileInfoRead.m_installationTitile = m_readHeader.InstallationTitile;
            o_profileInfoRead.m_inlet = m_readHeader.Inlet;
            o_profileInfoRead.m_comments = m_readHeader.Comments;
        }
        public void GetRetTimeAndTicValue( int i_scanIndex, ref double o_retTimeSec, ref double o_ticValue ) {
            // Unlike the array overload below, this one first asserts that a file is open.
            AssertException.Assert( IsOpen, 17042102 );
            // ----
            m_readScanInfoAll.GetRetTimeAndTicValue( i_scanIndex, ref o_retTimeSec, ref o_ticValue );
        }
        /// <summary>
        /// Fills caller-supplied arrays for all scans; ProfileReader sizes them from NumScans.
        /// </summary>
        public void GetRetTimeAndTicValue( int[] o_retTimeArray, int[] o_ticValueArray ) {
            m_readScanInfoAll.GetRetTimeAndTicValue( o_retTimeArray, o_ticValueArray );
        }
        // ---- ---- ----
        public bool ReadProfileIntensityArray( int i_scanIndex, int[] o_intensityArray, ref string o_errSt ) {
            AssertException.Assert( IsOpen, 17042103 );
            AssertException.Assert( !IsBarData, 17042104 );
            // ----
            int numPoints = m_readHeader.NumPointsProfileTofIndex;
            // The array may be longer than the point count; only the first numPoints entries are
            // touched.
            AssertException.Assert( o_intensityArray.Length >= numPoints, 17042105 );
            // ----
            if ( !ReadSpectrum( i_scanIndex, ref o_errSt ) ) {
                return false;
            }
            // ----
            Array.Clear( o_intensityArray, 0, numPoints );
            Action<int, int> setIntensityFunc = ( i_index, i_value ) => o_intensityArray[i_index] = i_value;
            if ( !m_readProfile.CalcSpectrum( i_scanIndex, numPoints, setIntensityFunc, ref o_errSt ) ) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Unlike ReadProfileIntensityArray, the caller picks the point count and nothing is
        /// cleared here; filling the array is left to the profile reader.
        /// </summary>
        public bool ReadProfileIntensityArrayIgnoreNegativeIndex( int i_scanIndex,
                int i_numPoints, int[] o_intensityArray, ref string o_errSt ) {
            AssertException.Assert( IsOpen, 17050301 );
            AssertException.Assert( !IsBarData, 17050302 );
            AssertException.Assert( o_intensityArray.Length >= i_numPoints, 17050303 );
            // ----
            if ( !ReadSpectrum( i_scanIndex, ref o_errSt ) ) {
                return false;
            }
            if ( !m_readProfile.GetProfileIntensityArrayIgnoreNegativeIndex( i_scanIndex, i_numPoints, o_intensityArray, ref o_errSt ) ) {
                return false;
            }
            return true;
        }
        // ---- ---- ----
        public double CalcMzFromIndexProfile( int i_indexProfile ) {
            AssertException.Assert( IsOpen, 17042502 );
            AssertException.Assert( !IsBarData, 17042503 );
            // Uses the header calibration, so the result does not depend on which scan is loaded.
            return m_readHeader.CalcMzFromIndexProfile( i_indexProfile );
        }
        // ---- ---- ---- test method ---- ---- ----
        public void OutText_Summary( StringBuilder o_sb ) {
            o_sb.AppendLine( "*--- Summary" );
            if ( !P_OpenInfo( o_sb ) ) {
                return;
            }
            o_sb.AppendLine( string.Format( "{0} = \t{1}", "m_fileSize", m_fileSize ) );
            o_sb.AppendLine( string.Format( "{0} = \t{1}", "NumScans", NumScans ) );
            o_sb.AppendLine( string.Format( "{0} = \t{1}", "IsBarData", IsBarData ) );
            o_sb.AppendLine( string.Format( "{0} = \t{1}", "NumPointsProfileTofIndex", m_readHeader.NumPointsProfileTofIndex ) );
            // The result of P_ScanIndexInfo is ignored here, so the summary is written even when
            // no scan has been read.
            P_ScanIndexInfo( o_sb );
        }
        public void OutText_HeaderInfo( StringBuilder o_sb ) {
            o_sb.AppendLine( "*--- Header Info" );
            // ----
            if ( !P_OpenInfo( o_sb ) ) {
                return;
            }
            o_sb.AppendLine();
            // ----
            m_readHeader.OutText_Header( o_sb );
        }
        // ----
        public void OutText_TicBlockInfo( StringBuilder o_sb ) {
            o_sb.AppendLine( "*--- TIC BlockInfo" );
            // ----
            if ( !P_OpenInfo( o_sb ) ) {
                return;
            }
            o_sb.AppendLine();
            // ----
            m_readScanInfoAll.OutText_TicBlockInfo( o_sb );
        }
        public void OutText_ScanInfoList( StringBuilder o_sb ) {
            o_sb.AppendLine( "*--- ScanInfo List" );
            // ----
            if ( !P_OpenInfo( o_sb ) ) {
                return;
            }
            o_sb.AppendLine();
            // ----
            m_readScanInfoAll.OutText_ScanInfoList( o_sb );
        }
        public void OutText_ReadScanInfoAll( StringBuilder o_sb ) {
            m_readScanInfoAll.OutText( "m_readScanInfoAll", o_sb );
        }
        // ----
        public void OutText_ReadScanDataAll( StringBuilder o_sb ) {
            m_readScanDataAll.OutText( "m_readScanDataAll", o_sb );
        }
        // ----
        public void OutText_SpectrumRecordInfo( StringBuilder o_sb ) {
            o_sb.AppendLine( "*--- Spectrum Record" );
            // ----
            if ( !P_OpenInfo( o_sb ) ) {
                return;
            }
            // Spectrum dumps need both an open file and a successfully read scan; otherwise only
            // the leading lines are written.
            if ( !P_ScanIndexInfo( o_sb ) ) {
                return;
            }
            o_sb.AppendLine();
            if ( IsBarData ) {
                m_readBar.OutText_SpectrumRecordInfo( o_sb );
            }
            else {
                m_readProfile.OutText_SpectrumRecordInfo( o_sb );
            }
        }
        public void OutText_SpectrumRecordAll( StringBuilder o_sb ) {
            o_sb.AppendLine( "*--- Spectrum Record" );
            // ----
            if ( !P_OpenInfo( o_sb ) ) {
                return;
            }
            if ( !P_ScanIndexInfo( o_sb ) ) {
                return;
            }
            o_sb.AppendLine();
            if ( IsBarData ) {
                m_readBar.OutText_SpectrumRecordAll( o_sb );
            }
            else {
                m_readProfile.OutText_SpectrumRecordAll( o_sb );
            }
        }
        // ----
        public void OutText_SpectrumRaw( StringBuilder o_sb ) {
            o_sb.AppendLine( "*--- Spectrum Raw" );
            // ----
            if ( !P_OpenInfo( o_sb ) ) {
                return;
            }
            if ( !P_ScanIndexInfo( o_sb ) ) {
                return;
            }
            o_sb.AppendLine();
            if ( IsBarData ) {
                m_readBar.OutText_SpectrumRaw( o_sb );
            }
            else {
                m_readProfile.OutText_SpectrumRaw( o_sb );
            }
        }
        public void OutText_SpectrumMz( bool i_isTrim, StringBuilder o_sb ) {
            o_sb.AppendLine( "*--- Spectrum m/z" );
            // ----
            if ( !P_OpenInfo( o_sb ) ) {
                return;
            }
            if ( !P_ScanIndexInfo( o_sb ) ) {
                return;
            }
            o_sb.AppendLine();
            // Bar data is printed directly. Profile data is first turned into an m/z spectrum from
            // the last scan read, and a conversion error is written into the output instead of
            // returned.
            if ( IsBarData ) {
                m_readBar.OutText_SpectrumMz( o_sb );
                return;
            }
            // ----
            string errorSt = string.Empty;
            if ( !m_readMzSpectrum.CalcSpectrum( m_scanIndex, m_readProfile, ref errorSt ) ) {
                o_sb.AppendLine( errorSt );
                return;
            }
            m_readMzSpectrum.OutText_SpectrumMz( i_isTrim, o_sb );
        }
        /// <summary>
        /// Writes the file path only when open, so every dump of an open file starts with the path
        /// line.
        /// </summary>
        bool P_OpenInfo( StringBuilder o_sb ) {
            if ( !IsOpen ) {
                o_sb.AppendLine( "Read file is not opened." );
                return false;
            }
            o_sb.AppendLine( string.Format( "m_filePathName = \t{0}", m_filePathName ) ); // 順序
            return true;
        }
        /// <summary>
        /// Always writes the index line, including -1, and returns whether a scan is loaded.
        /// </summary>
        bool P_ScanIndexInfo( StringBuilder o_sb ) {
            o_sb.AppendLine( string.Format( "ScanIndex = \t{0}", m_scanIndex ) );
            return m_scanIndex >= 0;
        }
    }
}
