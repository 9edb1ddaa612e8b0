/*
 * Builds the byte images that the GCMS stream tests load. There are three kinds: a status stream
 * with a fixed header and one record per entry of Segments, a parameter pack of segment start
 * times and acquisition modes, and plain runs of 32-bit integers. Each builder passes a lambda to
 * Bytes, which runs it over a BinaryWriter on a MemoryStream and returns the written bytes in
 * little-endian order. Loader wraps an image in a GCMSStreamLoader for the Load methods under
 * test.
 */
using System;
using System.IO;
using System.Text;

namespace IoModules.Tests
{
    /// <summary>Writes GCMS streams and parameter packs in the layouts the README gives.</summary>
    internal static class GcmsData
    {
        /// <summary>
        /// Written into a 16-byte field padded with zero bytes, so its 12 ASCII characters are
        /// followed by four zeros.
        /// </summary>
        public const string ClassVersion = "GCMS-RAW 2.1";

        /// <summary>Segment 1: loops of 2 scans from scan 1, 3 loops; segment 2: loops of 3 scans from scan 7, 2 loops.</summary>
        public static readonly (short Group, uint Loops, int StartRT, uint StartScan)[] Segments =
        {
            (2, 3, 0, 1),
            (3, 2, 30000, 7),
        };

        /// <summary>Three segments: their start times and the acquisition modes of their events.</summary>
        public static readonly (int StartRT, eAcqMode[] Events)[] PackSegments =
        {
            (60000, new[] { eAcqMode.SCAN }),
            (300000, new[] { eAcqMode.SIM, eAcqMode.SCAN, eAcqMode.MRM }),
            (900000, new[] { eAcqMode.Q3SCAN, eAcqMode.PROFILE }),
        };

        public static byte[] Status(ushort formatVersion = 1)
        {
            return Bytes(writer =>
            {
                // Header fields in order: total scans (12, the 2×3 + 3×2 scans the Segments
                // cover), total scan groups, format version, segment count at byte 8, total time,
                // and then the class version from byte 14.
                writer.Write(12u);
                writer.Write((ushort)3);
                writer.Write(formatVersion);
                writer.Write((short)Segments.Length);
                writer.Write(60000);
                byte[] classVersion = new byte[16];
                Encoding.ASCII.GetBytes(ClassVersion).CopyTo(classVersion, 0);
                writer.Write(classVersion);
                // Each record takes 14 bytes after the 30-byte header, so the default image is 58
                // bytes long.
                foreach (var segment in Segments)
                {
                    writer.Write(segment.Group);
                    writer.Write(segment.Loops);
                    writer.Write(segment.StartRT);
                    writer.Write(segment.StartScan);
                }
            });
        }

        public static byte[] Pack()
        {
            return Bytes(writer =>
            {
                writer.Write((short)PackSegments.Length);
                foreach (var segment in PackSegments)
                {
                    writer.Write(segment.StartRT);
                    writer.Write((short)segment.Events.Length);
                    foreach (eAcqMode mode in segment.Events)
                    {
                        writer.Write((int)mode);
                    }
                }
            });
        }

        public static byte[] Ints(params int[] values)
        {
            // Each int becomes four little-endian bytes, so Ints(1, 2, 3) is 12 bytes long.
            return Bytes(writer => Array.ForEach(values, writer.Write));
        }

        public static byte[] Bytes(Action<BinaryWriter> write)
        {
            MemoryStream stream = new MemoryStream();
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                write(writer);
            }
            // ToArray still works after disposing the writer has flushed it and closed the stream.
            return stream.ToArray();
        }

        public static GCMSStreamLoader Loader(byte[] bytes)
        {
            return new GCMSStreamLoader(new MemoryStream(bytes));
        }
    }
}
