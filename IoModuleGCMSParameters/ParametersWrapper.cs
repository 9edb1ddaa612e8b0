using System;

// The native reader of a GCMS acquisition parameter pack, which it reads in place (allocated as
// 12 bytes; it keeps the pack's data).
// Pack layout, little-endian: segment count (short); then for each segment its start retention
// time in ms (int), its event count (short) and the acquisition mode of each event (int, eAcqMode).
// Segments and events count from 1.
internal unsafe struct ParametersWrapper
{
    private const int E_FAIL = -2147467259;

    private byte* m_pPackData;

    public int OpenPackData(tagSAFEARRAY* pPack)
    {
        ClosePackData();
        byte* data = (byte*)pPack->pvData;
        int size = (int)(pPack->cElements * pPack->cbElements);
        // Offset starts past the segment count short.
        int offset = 2;
        // A pack under 2 bytes leaves -1, and a negative segment count stays negative; both fail
        // the check below.
        int segmentsLeft = size >= offset ? *(short*)data : -1;
        // Each segment needs its 6-byte header (start time, event count) before its count is read.
        for (; segmentsLeft > 0 && size >= offset + 6; segmentsLeft--)
        {
            // Skips the header and 4 bytes per event: 3 events move the offset by 18.
            offset += 6 + 4 * *(short*)(data + offset + 4);
        }
        // Fails when bytes run out before all segments, or when the last event list passes the
        // end.
        if (segmentsLeft != 0 || offset > size)
        {
            return E_FAIL;
        }
        m_pPackData = data;
        return 0;
    }

    public void ClosePackData()
    {
        m_pPackData = null;
    }

    public short GetSegmentMax()
    {
        return m_pPackData != null ? *(short*)m_pPackData : (short)0;
    }

    public short GetEventCount(short segmentNo)
    {
        byte* segment = Segment(segmentNo);
        return segment != null ? *(short*)(segment + 4) : (short)0;
    }

    public ushort GetMaxEvents()
    {
        ushort maxEvents = 0;
        for (short segmentNo = 1; segmentNo <= GetSegmentMax(); segmentNo++)
        {
            maxEvents = Math.Max(maxEvents, (ushort)GetEventCount(segmentNo));
        }
        return maxEvents;
    }

    public eAcqMode GetAcqMode(short segmentNo, short eventNo)
    {
        // A segment out of range has event count 0, so any eventNo throws here.
        if (eventNo < 1 || eventNo > GetEventCount(segmentNo))
        {
            throw new ArgumentOutOfRangeException(nameof(eventNo));
        }
        // Event 2 of a segment sits at segment + 10.
        return (eAcqMode)(*(int*)(Segment(segmentNo) + 6 + 4 * (eventNo - 1)));
    }

    public short ConvertSegmentFromRTime(int rt)
    {
        short found = 0;
        // Gives the last segment starting at or before rt, or 0 if rt precedes the first or no
        // pack is open. With starts 0 and 60000, rt 30000 gives 1.
        for (short segmentNo = 1; segmentNo <= GetSegmentMax() && *(int*)Segment(segmentNo) <= rt; segmentNo++)
        {
            found = segmentNo;
        }
        return found;
    }

    // The segment's record (start time, event count, modes), null when there is no such segment.
    private byte* Segment(short segmentNo)
    {
        if (segmentNo < 1 || segmentNo > GetSegmentMax())
        {
            return null;
        }
        byte* segment = m_pPackData + 2;
        for (short index = 1; index < segmentNo; index++)
        {
            segment += 6 + 4 * *(short*)(segment + 4);
        }
        return segment;
    }
}
