using System;

namespace Calvetix.GCMS
{
    // The native status stream; its 4 bytes hold the handle of its state.
    // Layout, little-endian: total scan number (uint), total scan groups (ushort), format version
    // (ushort), total segments (short), total time (int), class version (ClassVersionLength ASCII
    // bytes, NUL-padded); then for each segment nTotalGroup (short), dwTotalLoop (uint), lStartRT
    // (int) and dwStartScan (uint).
    public struct CStatusStream
    {
        internal const ushort CurrentFormatVersion = 1;
        internal const int ClassVersionLength = 16;
        internal const int MaxSegment = 128;

        internal int m_handle;

        internal sealed class State
        {
            public uint m_dwTotalScanNo;
            public ushort m_wTotalScanGroup;
            public ushort m_wFormatVer;
            public short m_nTotalSegment;
            public int m_lTotalTime;
            // NUL-terminated, at a fixed address
            public readonly sbyte[] m_szClassVer = GC.AllocateArray<sbyte>(ClassVersionLength + 1, true);
            /// <summary>
            /// Fixed at 128 slots; a segment index of 128 or more has no slot.
            /// </summary>
            public readonly SegmentInfo[] m_segments = new SegmentInfo[MaxSegment];

            public State()
            {
                // Every slot holds a SegmentInfo from the start, never null.
                ClearSegments();
            }

            public void ClearSegments()
            {
                for (int index = 0; index < MaxSegment; index++)
                {
                    // Replaces each slot with a fresh value rather than emptying the array.
                    m_segments[index] = new SegmentInfo();
                }
            }
        }
    }
}
