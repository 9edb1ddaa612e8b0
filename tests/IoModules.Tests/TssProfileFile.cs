/*
 * Builds the binary fixture the reader tests open. It writes four 256-byte header records filled
 * field by field through Record, then the calibration, TIC master and TIC records serialized by
 * the library's own record types, then each scan's intensity records. Write computes every block's
 * position up front from fixed offsets and the types' m_numBytes sizes and stores them as position
 * + 1 pointers. Those pointers land correctly only if each ToBinary and WriteSpectrum call emits
 * exactly the assumed number of bytes. The version and barData arguments produce the foreign and
 * bar-data files the refusal test needs.
 */
using System;
using System.IO;
using System.Text;
using NORLERO.TssDataFile.Private;

namespace IoModules.Tests
{
    /// <summary>
    /// Writes a small LRP/TSS profile file: header records at 0, 256, 512, 768,
    /// calibration at 1024, TIC master block at 1280, TIC block after it, then the
    /// profile records of each scan. A TSS pointer is file position + 1.
    /// </summary>
    internal static class TssProfileFile
    {
        /// <summary>
        /// This value is written both to the setup record and to the calibration record.
        /// </summary>
        public const int NumPoints = 200;
        public const int Resolution = 5000;
        public const string AnalDate = "2024-05-06";
        public const string AnalTime = "13:45:10";
        public const string Operator = "Sato";
        public const string Description1 = "Calibrant mix";
        public const string Description2 = "Run 7";
        public const string Comments = "Profile test file";
        // interval 1 ns, first tof 2 us, m/z calibration const 0.5 us and coefficient 0.25 us
        public const float TofIntervalNsec = 1.0f;
        public const double TofStartSec = 2e-6;
        public const double MzCalibConstSec = 0.5e-6;
        public const double MzCalibCoefSec = 0.25e-6;

        /// <summary>
        /// Holds one retention time and TIC value per scan; the lengths must match ScanValues,
        /// because Write indexes these by scan.
        /// </summary>
        public static readonly int[] RetentionMsec = { 1000, 2500, 4000 };
        public static readonly int[] Tic = { 21, 2485, 7 };

        /// <summary>What each scan's profile records hold: a negative value skips to index -value - 1.</summary>
        public static readonly int[][] ScanValues =
        {
            new[] { 5, 0, -4, 7, 9 }, // a zero intensity is a point too
            Range(1, 70), // 70 points: two 256-byte records
            new[] { -11, 3, -21, 4 },
        };

        /// <summary>
        /// Range(1, 70) returns 1, 2, ..., 70; scan 1 and its expected spectrum both use it.
        /// </summary>
        public static int[] Range(int start, int count)
        {
            int[] values = new int[count];
            for (int i = 0; i < count; i++)
            {
                values[i] = start + i;
            }
            return values;
        }

        public static void Write(string path, string version = "AAAD", bool barData = false)
        {
            // setupPos is the fourth header record; calPos follows the four header records, and
            // ticMasterPos leaves 256 bytes for calibration.
            const int setupPos = 768, calPos = 1024, ticMasterPos = 1280;
            int ticBlockPos = ticMasterPos + Lrp_TicPointerType.m_numBytes;
            // Scan records start right after the single TIC block, which holds all three scans.
            int scanPos = ticBlockPos + Lrp_TicRecAaacType.m_numBytes;

            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                // The scan count sits at 224, and the setup, calibration and TIC master pointers
                // sit at 228, 232 and 244, each as position + 1.
                writer.Write(Record((0, 1), (4, version), (8, 8), (12, AnalDate), (32, AnalTime), (80, Operator),
                        (156, (short)8), (158, (short)2), (224, ScanValues.Length),
                        (228, setupPos + 1), (232, calPos + 1), (244, ticMasterPos + 1)));
                writer.Write(Record((0, 1), (4, Description1), (84, Description2)));
                writer.Write(Record((0, 1), (114, Comments)));
                // Fourth header record, at setupPos, holding the point count at offset 8 and the
                // TOF interval as a float at 76.
                writer.Write(Record((0, 2), (8, NumPoints), (16, 400 * Lrp_Const.m_mzFactor), (20, 10 * Lrp_Const.m_mzFactor),
                        (52, 64), (60, Resolution), (76, TofIntervalNsec), (80, 40000)));

                Lrp_CalMassRecType calib = new Lrp_CalMassRecType();
                // Calibration values are given in seconds, while the tests expect the reader to
                // return them in microseconds.
                calib.SetFileInfoWrite(NumPoints, TofStartSec, MzCalibConstSec, MzCalibCoefSec);
                calib.ToBinary(writer);

                Lrp_TicPointerType master = new Lrp_TicPointerType();
                master.Clear();
                // Only the first master slot is set, pointing at the one TIC block; the other
                // slots keep what Clear set.
                master.TicPtrArray[0] = ticBlockPos + 1;
                master.ToBinary(writer);

                Lrp_TicRecAaacType block = new Lrp_TicRecAaacType();
                block.Clear();
                for (int scan = 0; scan < ScanValues.Length; scan++)
                {
                    block.TicAaacTypeArray[scan].m_rt = RetentionMsec[scan];
                    block.TicAaacTypeArray[scan].m_tic = Tic[scan];
                    // Each pointer is the scan's first record position + 1, and scanPos then moves
                    // past that scan's records: scan 1's 70 values take two records, so scan 2
                    // starts two m_sizeRecord records later.
                    block.TicAaacTypeArray[scan].m_ptr = scanPos + 1;
                    scanPos += Lrp_Const.RoundUp(ScanValues[scan].Length, Lrp_Const.m_maxNumMsIntensitiesInRecord) * Lrp_Const.m_sizeRecord;
                }
                block.ToBinary(writer);

                for (int scan = 0; scan < ScanValues.Length; scan++)
                {
                    // Bar data puts an empty Lrp_MsRecType record in place of each scan, while the
                    // TIC pointers stay as computed for profile data.
                    if (barData)
                    {
                        new Lrp_MsRecType().WriteSpectrum(scan, 0, null, null, writer);
                        continue;
                    }
                    // ScanValues go in raw, negative skip entries included; the tests show the
                    // reader turning -4 into a jump to index 3.
                    new Lrp_ContMsRecType().WriteSpectrum(scan, ScanValues[scan].Length, ScanValues[scan], writer);
                }
            }
        }

        /// <summary>A 256-byte record, zero filled, holding each value at its offset.</summary>
        private static byte[] Record(params (int Offset, object Value)[] fields)
        {
            // A new array is all zeros, so unwritten bytes, including those after a short string,
            // stay zero.
            byte[] record = new byte[Lrp_Const.m_sizeRecord];
            // A MemoryStream over a fixed array cannot grow, so a field running past the record's
            // end throws instead of extending it.
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(record)))
            {
                foreach ((int offset, object value) in fields)
                {
                    // Seeking for each field lets fields be listed in any order; an overlapping
                    // field overwrites the earlier bytes.
                    writer.Seek(offset, SeekOrigin.Begin);
                    switch (value)
                    {
                        case int i: writer.Write(i); break;
                        case short s: writer.Write(s); break;
                        case float f: writer.Write(f); break;
                        // Strings are written as raw ASCII bytes, without the length prefix that
                        // BinaryWriter.Write(string) would add.
                        case string text: writer.Write(Encoding.ASCII.GetBytes(text)); break;
                        // Only int, short, float and string values are accepted, so a double or
                        // long throws with its type name.
                        default: throw new ArgumentException(value.GetType().Name);
                    }
                }
            }
            return record;
        }
    }
}
