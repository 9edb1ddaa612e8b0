/*
 * Tests ProfileReader and LrpFileReader against a small profile file that TssProfileFile writes to
 * a fresh temporary path. xUnit builds one instance per test, so each test gets its own path, and
 * Dispose removes the file afterwards. The tests check the header, calibration and TIC values read
 * on open, where points land in a spectrum, and the error text returned when an open or a read is
 * refused. Open and OpenError wrap OpenFile: each fails the test on the wrong outcome and passes
 * the reader's error message through.
 */
using System;
using System.IO;
using NORLERO.TssDataFile;
using TssDataFile;
using Xunit;

namespace IoModules.Tests
{
    public class ProfileReaderTests : IDisposable
    {
        /// <summary>
        /// A new Guid per instance keeps tests from sharing or colliding on one file.
        /// </summary>
        private readonly string m_path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".tss");

        public void Dispose()
        {
            File.Delete(m_path);
        }

        private ProfileReader Open()
        {
            ProfileReader reader = new ProfileReader();
            string error = null;
            // The reader's error text is the assertion message, so a failed open reports its
            // reason.
            Assert.True(reader.OpenFile(m_path, ref error), error);
            return reader;
        }

        private string OpenError()
        {
            string error = null;
            Assert.False(new ProfileReader().OpenFile(m_path, ref error));
            return error;
        }

        [Fact]
        public void OpenFileReadsHeaderScansAndCalibration()
        {
            TssProfileFile.Write(m_path);
            ProfileReader reader = Open();

            Assert.True(reader.IsOpen);
            Assert.Equal(3, reader.NumScans);
            Assert.Equal(TssProfileFile.NumPoints, reader.NumPointsSpectrum);
            // The file holds a 1 ns interval and a 2e-6 s start, and both read back in
            // microseconds as 0.001 and 2.0.
            Assert.Equal(0.001, reader.TofInterval, 9);
            Assert.Equal(2.0, reader.TofStart, 9);
            Assert.Equal(0.5, reader.MzCalibCoefA, 9);
            Assert.Equal(0.25, reader.MzCalibCoefB, 9);
            Assert.Equal(new DateTime(2024, 5, 6, 13, 45, 10), reader.RunDateTime);
            Assert.Equal(TssProfileFile.Operator, reader.Operator);
            Assert.Equal(TssProfileFile.Description1, reader.Description1);
            Assert.Equal(TssProfileFile.Description2, reader.Description2);
            Assert.Equal(TssProfileFile.Comments, reader.Comments);
            // The slice limits the comparison to the three scans written.
            Assert.Equal(TssProfileFile.RetentionMsec, reader.RetentionArray[..3]);
            Assert.Equal(TssProfileFile.Tic, reader.TicArray[..3]);
            for (int index = 0; index < TssProfileFile.NumPoints; index++)
            {
                // m/z is the square of (t - A) / B, with t = start + index * interval; index 0
                // gives (2.0 - 0.5) / 0.25 = 6, so 36, and index 199 gives 6.796 squared, about
                // 46.19.
                double rootMz = (index * 0.001 + 2.0 - 0.5) / 0.25;
                Assert.Equal(rootMz * rootMz, reader.SpectrumMzArray[index], 6);
            }
        }

        [Fact]
        public void ReadSpectrumPlacesPointsHonouringSkipsAndRecords()
        {
            TssProfileFile.Write(m_path);
            ProfileReader reader = Open();
            string error = null;

            // These follow TssProfileFile.ScanValues: in scan 0, 5 and 0 fill indexes 0 and 1,
            // then -4 jumps to index 3 for 7 and 9; scan 1 fills indexes 0 to 69 across two
            // records; scan 2 jumps to indexes 10 and 20.
            int[][] expected = new int[3][];
            expected[0] = new int[TssProfileFile.NumPoints];
            expected[0][0] = 5;
            expected[0][3] = 7;
            expected[0][4] = 9;
            expected[1] = new int[TssProfileFile.NumPoints];
            Array.Copy(TssProfileFile.Range(1, 70), expected[1], 70);
            expected[2] = new int[TssProfileFile.NumPoints];
            expected[2][10] = 3;
            expected[2][20] = 4;

            // scan 1 last, so that the earlier scans' points must have been cleared
            foreach (int scan in new[] { 1, 0, 2 })
            {
                Assert.True(reader.ReadSpectrum(scan, ref error), error);
                Assert.Equal(expected[scan], reader.SpectrumIntensityArray[..TssProfileFile.NumPoints]);
            }
        }

        [Fact]
        public void ReadProfileIntensityArrayIgnoreNegativeIndexKeepsZeroIntensities()
        {
            TssProfileFile.Write(m_path);
            LrpFileReader reader = new LrpFileReader();
            string error = null;
            Assert.True(reader.OpenFile(m_path, ref error), error);

            int[] intensities = new int[4];
            // This returns values in record order with the skip entry -4 dropped, so the four
            // values are 5, 0, 7, 9 and the zero intensity is kept.
            Assert.True(reader.ReadProfileIntensityArrayIgnoreNegativeIndex(0, 4, intensities, ref error), error);
            Assert.Equal(new[] { 5, 0, 7, 9 }, intensities);
            reader.CloseFile();
        }

        [Fact]
        public void OpenFileRefusesMissingForeignAndBarFiles()
        {
            // No file has been written at the fresh path yet.
            Assert.StartsWith("Error-17010219", OpenError());

            // Each Write recreates the file, so one path serves all three cases; a version other
            // than the default AAAD is refused.
            TssProfileFile.Write(m_path, version: "AAAC");
            Assert.StartsWith("File is not LRP / ", OpenError());

            // The header is the same as in a good file, and only the scan records are bar records,
            // which the reader refuses.
            TssProfileFile.Write(m_path, barData: true);
            Assert.Equal("Not profile data file.", OpenError());
        }

        [Fact]
        public void ReadSpectrumRefusesClosedFileAndScansOutOfRange()
        {
            TssProfileFile.Write(m_path);
            ProfileReader reader = new ProfileReader();
            string error = null;

            // A reader that was never opened fails with this message.
            Assert.False(reader.ReadSpectrum(0, ref error));
            Assert.Equal("File is not opened.", error);

            Assert.True(reader.OpenFile(m_path, ref error), error);
            Assert.False(reader.ReadSpectrum(-1, ref error));
            Assert.Equal("ScanIndex is negative.", error);
            // Index 3 equals NumScans, the first index past the last scan.
            Assert.False(reader.ReadSpectrum(3, ref error));
            Assert.Equal("ScanIndex is out of range.", error);

            reader.CloseFile();
            Assert.False(reader.IsOpen);
            // After CloseFile the same read fails again.
            Assert.False(reader.ReadSpectrum(0, ref error));
        }
    }
}
