using System;
using System.Diagnostics;
using Xunit;

namespace IoModules.Tests
{
    public class GcmsParametersTests
    {
        [Fact]
        public void OpenPackDataAnswersSegmentsEventsAndModes()
        {
            IoModuleGCMSParameters parameters = new IoModuleGCMSParameters();
            // Zero is success; the stream tests use the same convention.
            Assert.Equal(0, parameters.OpenPackData(GcmsData.Pack()));

            Assert.Equal(3, parameters.GetSegmentMax());
            // The largest event count of any segment: segment 2 has three.
            Assert.Equal(3, parameters.GetMaxEvents());
            for (short segment = 1; segment <= 3; segment++)
            {
                eAcqMode[] events = GcmsData.PackSegments[segment - 1].Events;
                Assert.Equal(events.Length, parameters.GetEventCount(segment));
                for (short eventNo = 1; eventNo <= events.Length; eventNo++)
                {
                    Assert.Equal((int)events[eventNo - 1], parameters.GetAcqMode(segment, eventNo));
                }
            }
            // Each segment starts at its pack start time (60000, 300000, 900000). A time before
            // the first gives 0, and the last segment runs on to int.MaxValue.
            Assert.Equal(0, parameters.ConvertSegmentFromRTime(59999));
            Assert.Equal(1, parameters.ConvertSegmentFromRTime(60000));
            Assert.Equal(1, parameters.ConvertSegmentFromRTime(299999));
            Assert.Equal(2, parameters.ConvertSegmentFromRTime(300000));
            Assert.Equal(2, parameters.ConvertSegmentFromRTime(899999));
            Assert.Equal(3, parameters.ConvertSegmentFromRTime(900000));
            Assert.Equal(3, parameters.ConvertSegmentFromRTime(int.MaxValue));
            Assert.NotEqual(IntPtr.Zero, parameters.GetNativeParametersWrapperPtr());
            parameters.Dispose();
            Assert.Equal(IntPtr.Zero, parameters.GetNativeParametersWrapperPtr());
            // A second Dispose, after the pointer is already zero, must not throw.
            parameters.Dispose();
        }

        [Fact]
        public void OpenPackDataAgainReleasesTheEarlierPack()
        {
            // a pack of no segments, padded to 64 MiB, so that each copy that is kept shows in the process's memory
            byte[] pack = new byte[64 << 20];
            using (IoModuleGCMSParameters parameters = new IoModuleGCMSParameters())
            {
                Assert.Equal(0, parameters.OpenPackData(pack));
                long before = Process.GetCurrentProcess().WorkingSet64;
                for (int open = 0; open < 10; open++)
                {
                    Assert.Equal(0, parameters.OpenPackData(pack));
                }
                // Ten kept copies would add 640 MiB. The bound of 256 MiB leaves room for
                // working-set noise but not for even four kept packs.
                Assert.InRange(Process.GetCurrentProcess().WorkingSet64 - before, long.MinValue, 4L * pack.Length);
            }
        }

        [Fact]
        public void OpenPackDataRefusesPackShorterThanItsCounts()
        {
            byte[] pack = GcmsData.Pack();
            // Cuts: inside the segment count, after the count and first start time but before its
            // event count, and inside the last event.
            foreach (int length in new[] { 1, 2 + 4, pack.Length - 1 })
            {
                using (IoModuleGCMSParameters parameters = new IoModuleGCMSParameters())
                {
                    // -2147467259 is E_FAIL, as GcmsStreamTests names it.
                    Assert.Equal(-2147467259, parameters.OpenPackData(pack[..length]));
                }
            }
        }

        [Fact]
        public void DisposeOfUnopenedParametersDoesNotThrow()
        {
            new IoModuleGCMSParameters().Dispose();
        }
    }
}
