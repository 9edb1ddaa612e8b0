/*
 * Loads the byte images from GcmsData into the GCMS stream wrappers and checks their answers:
 * status totals and format versions, segment and loop-top scans worked out from the two segment
 * records, retention times, and group top scans. It also reads the arrays that the spectrum index,
 * raw data and TIC streams keep on their native side, and expects E_FAIL for images that are cut
 * short or declare too many segments. Each loader is disposed once Load returns, so every stream
 * must keep what it read.
 */
using System;
using Calvetix.GCMS;
using Xunit;

namespace IoModules.Tests
{
    public class GcmsStreamTests
    {
        /// <summary>
        /// The COM HRESULT E_FAIL, 0x80004005, read as a signed int.
        /// </summary>
        private const int E_FAIL = -2147467259;

        /// <summary>
        /// Load must return 0; the loader is then disposed, so later queries rely only on what the
        /// status stream kept.
        /// </summary>
        private static StatusStream LoadStatus(ushort formatVersion = 1)
        {
            StatusStream status = new StatusStream();
            using (GCMSStreamLoader loader = GcmsData.Loader(GcmsData.Status(formatVersion)))
            {
                Assert.Equal(0, status.Load(loader));
            }
            return status;
        }

        [Fact]
        public void StatusLoadsTotalsAndVersions()
        {
            using (StatusStream status = LoadStatus())
            {
                Assert.Equal(12u, status.total_scan_no());
                Assert.Equal(3, status.total_scan_group());
                Assert.Equal(2, status.nTotal_Segment());
                Assert.Equal(60000, status.totalTime());
                Assert.Equal(GcmsData.ClassVersion, status.classVer());
                Assert.Equal(1, status.format_ver());
                Assert.True(status.IsCurrentFormatVersion());
            }
            using (StatusStream status = LoadStatus(formatVersion: 2))
            {
                Assert.Equal(2, status.format_ver());
                Assert.False(status.IsCurrentFormatVersion());
            }
        }

        [Fact]
        public void StatusGivesTheSegmentOfAScan()
        {
            using (StatusStream status = LoadStatus())
            {
                // Segment 1 holds scans 1 to 6 (3 loops of 2 from scan 1) and segment 2 holds
                // scans 7 to 12 (2 loops of 3 from scan 7); scan 0 and scan 13 lie outside both
                // and give 0.
                Assert.Equal(0, status.GetSegmentNumberFromScan(0));
                Assert.Equal(1, status.GetSegmentNumberFromScan(1));
                Assert.Equal(1, status.GetSegmentNumberFromScan(6));
                Assert.Equal(2, status.GetSegmentNumberFromScan(7));
                Assert.Equal(2, status.GetSegmentNumberFromScan(12));
                Assert.Equal(0, status.GetSegmentNumberFromScan(13));
            }
        }

        [Fact]
        public void StatusGivesNextAndPreviousLoopTops()
        {
            using (StatusStream status = LoadStatus())
            {
                // Loop tops are 1, 3 and 5 in segment 1 and 7 and 10 in segment 2. A step of 1 or
                // -1 moves one loop from the scan's own loop: from 4 (loop 3) the next top is 5
                // and the previous is 1. From 6 or 12 forward, or from 2 back, no loop remains in
                // that segment, so the answer is 0.
                Assert.Equal(5u, status.GetNextLoopTopScanNo(4, 1));
                Assert.Equal(1u, status.GetNextLoopTopScanNo(4, -1));
                Assert.Equal(0u, status.GetNextLoopTopScanNo(6, 1));
                Assert.Equal(0u, status.GetNextLoopTopScanNo(2, -1));
                Assert.Equal(10u, status.GetNextLoopTopScanNo(9, 1));
                Assert.Equal(7u, status.GetNextLoopTopScanNo(11, -1));
                Assert.Equal(0u, status.GetNextLoopTopScanNo(12, 1));
                Assert.Equal(0u, status.GetNextLoopTopScanNo(13, -1));
            }
        }

        [Fact]
        public void SetAndClearSegmentInfoChangeTheAnswers()
        {
            using (StatusStream status = LoadStatus())
            {
                // Arguments follow the Segments order (segment, group, loops, start time, start
                // scan): segment 2 becomes 2 loops of 1 scan from scan 7, so it covers only scans
                // 7 and 8, with loop tops 7 and 8.
                Assert.Equal(0, status.SetSegmentInfo(2, 1, 2, 30000, 7));
                Assert.Equal(2, status.GetSegmentNumberFromScan(8));
                Assert.Equal(0, status.GetSegmentNumberFromScan(9));
                Assert.Equal(8u, status.GetNextLoopTopScanNo(7, 1));

                // Lowering the count to 1 leaves segment 2 unsearched, so scan 7 no longer falls
                // in any segment.
                status.nTotal_Segment(1);
                Assert.Equal(0, status.GetSegmentNumberFromScan(7));

                // With no segment left, no scan has a segment or a loop top.
                Assert.Equal(0, status.ClearSegmentInfo());
                Assert.Equal(0, status.GetSegmentNumberFromScan(1));
                Assert.Equal(0u, status.GetNextLoopTopScanNo(1, 1));

                // Segment numbers just outside the range 1 to MaxSegment() are refused.
                Assert.Equal(E_FAIL, status.SetSegmentInfo(0, 1, 1, 0, 1));
                Assert.Equal(E_FAIL, status.SetSegmentInfo((uint)status.MaxSegment() + 1, 1, 1, 0, 1));
            }
        }

        [Fact]
        public void RetentionTimeAnswersEachScansTime()
        {
            using (RetentionTimeStream retention = new RetentionTimeStream())
            using (GCMSStreamLoader loader = GcmsData.Loader(GcmsData.Ints(0, 500, 1250)))
            {
                // Scans are numbered from 1: scan 1 gives the first int of the stream.
                Assert.Equal(0, retention.Load(loader, 3));
                Assert.Equal(0, retention.scan_to_RT(1));
                Assert.Equal(500, retention.scan_to_RT(2));
                Assert.Equal(1250, retention.scan_to_RT(3));
            }
        }

        [Fact]
        public void ScanGroupIndexAnswersEachGroupsTopScan()
        {
            using (ScanGroupIndexStream groups = new ScanGroupIndexStream())
            using (GCMSStreamLoader loader = GcmsData.Loader(GcmsData.Ints(1, 3, 7)))
            {
                // Groups are numbered from 1; the third group starts at scan 7.
                Assert.Equal(0, groups.Load(loader, 3));
                Assert.Equal(1u, groups.GetTopScanNo(1));
                Assert.Equal(7u, groups.GetTopScanNo(3));
            }
        }

        [Fact]
        public void SpectrumIndexMsRawDataAndTicLoad()
        {
            using (SpectrumIndexStream index = new SpectrumIndexStream())
            using (MsRawDataStream raw = new MsRawDataStream())
            using (TICDataStream tic = new TICDataStream())
            {
                using (GCMSStreamLoader loader = GcmsData.Loader(GcmsData.Ints(0, 40, 96)))
                {
                    Assert.Equal(0, index.Load(loader, 3));
                }
                // The raw data stream takes no count and keeps the whole stream, here five bytes.
                using (GCMSStreamLoader loader = GcmsData.Loader(new byte[] { 1, 2, 3, 4, 5 }))
                {
                    Assert.Equal(0, raw.Load(loader));
                }
                using (GCMSStreamLoader loader = GcmsData.Loader(GcmsData.Ints(10, 20, 30)))
                {
                    Assert.Equal(0, tic.Load(loader));
                }
                unsafe
                {
                    // Reads each wrapper's native state to see the arrays exactly as they were
                    // loaded.
                    Assert.Equal(new uint[] { 0, 40, 96 }, NativeHandles.Get<CSpectrumIndexStream.State>(index.GetNativeSpectrumIndexStream()).m_dwSpectrumOffsets);
                    Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, NativeHandles.Get<CMsRawDataStream.State>(raw.GetNativeMsRawDataStream()).m_rawData);
                    Assert.Equal(new[] { 10, 20, 30 }, NativeHandles.Get<CTICStreamBase.State>(tic.GetNativeTICDataStream()).m_lTics);
                }
            }
        }

        [Fact]
        public void LoadsRefuseStreamsShorterThanTheirLayout()
        {
            byte[] statusBytes = GcmsData.Status();
            // Cuts the status image inside the total scan count (3), inside the class version
            // (20), one byte before the segment records (29) and one byte before the end of the
            // last record.
            foreach (int length in new[] { 3, 20, 29, statusBytes.Length - 1 })
            {
                using (StatusStream status = new StatusStream())
                using (GCMSStreamLoader loader = GcmsData.Loader(statusBytes[..length]))
                {
                    Assert.Equal(E_FAIL, status.Load(loader));
                }
            }
            // The 2 records already written plus 127 zero-filled ones make room for all 129
            // records of 14 bytes, so only the count itself can cause the failure.
            byte[] tooManySegments = new byte[statusBytes.Length + 127 * 14];
            statusBytes.CopyTo(tooManySegments, 0);
            tooManySegments[8] = 129; // one more than MaxSegment(), each of them there
            using (StatusStream status = new StatusStream())
            using (GCMSStreamLoader loader = GcmsData.Loader(tooManySegments))
            {
                Assert.Equal(E_FAIL, status.Load(loader));
            }
            byte[] ints = GcmsData.Ints(1, 2, 3);
            using (RetentionTimeStream retention = new RetentionTimeStream())
            using (GCMSStreamLoader loader = GcmsData.Loader(ints))
            {
                // Four ints need 16 bytes, but only 12 are there.
                Assert.Equal(E_FAIL, retention.Load(loader, 4));
            }
            using (ScanGroupIndexStream groups = new ScanGroupIndexStream())
            using (GCMSStreamLoader loader = GcmsData.Loader(ints[..10]))
            {
                // Ten bytes are two bytes short of the three ints asked for.
                Assert.Equal(E_FAIL, groups.Load(loader, 3));
            }
            using (SpectrumIndexStream index = new SpectrumIndexStream())
            using (GCMSStreamLoader loader = GcmsData.Loader(ints))
            {
                Assert.Equal(E_FAIL, index.Load(loader, 4));
            }
            using (TICDataStream tic = new TICDataStream())
            using (GCMSStreamLoader loader = GcmsData.Loader(ints[..10]))
            {
                // The TIC Load takes no count, yet ten bytes, two and a half ints, still give
                // E_FAIL.
                Assert.Equal(E_FAIL, tic.Load(loader));
            }
        }
    }
}
