/*
 * Gives each GCMS stream object a managed State behind its 4-byte handle. A Construct call
 * attaches fresh State, a Load call fills it from the stream the IStreamLoader holds, the
 * accessors read it, and a Destruct call detaches it, after which any accessor fails the handle
 * lookup. The retention time stream's length comes from the status stream's total scan number, so
 * the status stream loads first. The segment queries read a 128-entry table of which only the
 * first m_nTotalSegment entries count. The record functions copy or reset records bitwise, except
 * that the merged spectrum's scan list and the library strings get storage of their own.
 */
using System;
using System.Runtime.InteropServices;
using Calvetix.GCMS;

// The module's global functions that the GCMS raw data wrappers call. Scan, scan group, segment
// and event numbers count from 1.
internal partial class Module1
{
    internal unsafe static CStatusStream* ConstructStatusStream(CStatusStream* self)
    {
        return NativeHandles.Attach(self, new CStatusStream.State());
    }

    internal unsafe static void DestructStatusStream(CStatusStream* self)
    {
        NativeHandles.Detach(self);
    }

    /// <summary>
    /// Reads into a new State and swaps it in only when every field was read and the segment count
    /// was in range. A short stream or a bad count returns E_FAIL and leaves the old State
    /// attached.
    /// </summary>
    internal unsafe static int LoadStatusStream(CStatusStream* self, IStreamLoader* loader)
    {
        return IStreamLoader.Load(loader, reader =>
        {
            CStatusStream.State loaded = new CStatusStream.State();
            loaded.m_dwTotalScanNo = reader.ReadUInt32();
            loaded.m_wTotalScanGroup = reader.ReadUInt16();
            loaded.m_wFormatVer = reader.ReadUInt16();
            loaded.m_nTotalSegment = reader.ReadInt16();
            loaded.m_lTotalTime = reader.ReadInt32();
            byte[] classVer = IStreamLoader.ReadArray(reader, CStatusStream.ClassVersionLength, r => r.ReadByte());
            // Checked before the segment loop, so the loop never indexes past the 128 entries of
            // m_segments; the 16 class version bytes are consumed either way.
            if (loaded.m_nTotalSegment < 0 || loaded.m_nTotalSegment > CStatusStream.MaxSegment)
            {
                return IStreamLoader.E_FAIL;
            }
            // Only 16 of the 17 bytes are copied, and the last stays 0 from allocation, so the
            // class version is NUL-terminated even when all 16 bytes are used.
            Buffer.BlockCopy(classVer, 0, loaded.m_szClassVer, 0, classVer.Length);
            for (int index = 0; index < loaded.m_nTotalSegment; index++)
            {
                SegmentInfo segment = loaded.m_segments[index];
                segment.nTotalGroup = reader.ReadInt16();
                segment.dwTotalLoop = reader.ReadUInt32();
                segment.lStartRT = reader.ReadInt32();
                segment.dwStartScan = reader.ReadUInt32();
            }
            // Detach then Attach gives self a fresh handle number rather than the old one: a self
            // holding 3 while the last handle issued was 7 now holds 8, and the replaced State
            // leaves the table.
            NativeHandles.Detach(self);
            NativeHandles.Attach(self, loaded);
            return IStreamLoader.S_OK;
        });
    }

    private unsafe static CStatusStream.State Status(CStatusStream* self)
    {
        return NativeHandles.Get<CStatusStream.State>(self);
    }

    internal unsafe static uint StatusTotalScanNo(CStatusStream* self)
    {
        return Status(self).m_dwTotalScanNo;
    }

    internal unsafe static ushort StatusTotalScanGroup(CStatusStream* self)
    {
        return Status(self).m_wTotalScanGroup;
    }

    internal unsafe static ushort StatusFormatVer(CStatusStream* self)
    {
        return Status(self).m_wFormatVer;
    }

    internal unsafe static void StatusTotalSegment(CStatusStream* self, short nTotalSegment)
    {
        Status(self).m_nTotalSegment = nTotalSegment;
    }

    internal unsafe static short StatusTotalSegment(CStatusStream* self)
    {
        return Status(self).m_nTotalSegment;
    }

    internal unsafe static int StatusTotalTime(CStatusStream* self)
    {
        return Status(self).m_lTotalTime;
    }

    /// <summary>
    /// The array was allocated pinned, so the pointer does not move, but it belongs to the State
    /// attached now; after a reload or Destruct it points into an array the table no longer holds.
    /// </summary>
    internal unsafe static sbyte* StatusClassVer(CStatusStream* self)
    {
        return (sbyte*)Marshal.UnsafeAddrOfPinnedArrayElement(Status(self).m_szClassVer, 0);
    }

    /// <summary>
    /// True only for format version 1.
    /// </summary>
    internal unsafe static bool IsStatusFormatVersion(CStatusStream* self)
    {
        return Status(self).m_wFormatVer == CStatusStream.CurrentFormatVersion;
    }

    /// <summary>
    /// The index is checked against the 128-entry table, not against m_nTotalSegment. A segment set
    /// past the current count stays invisible to the segment queries until StatusTotalSegment
    /// raises the count.
    /// </summary>
    internal unsafe static int StatusSetSegmentInfo(CStatusStream* self, uint dwSegment, short nTotalGroup, uint dwTotalLoop, int lStartRT, uint dwStartScan)
    {
        if (dwSegment < 1 || dwSegment > CStatusStream.MaxSegment)
        {
            return IStreamLoader.E_FAIL;
        }
        SegmentInfo segment = Status(self).m_segments[dwSegment - 1];
        segment.nTotalGroup = nTotalGroup;
        segment.dwTotalLoop = dwTotalLoop;
        segment.lStartRT = lStartRT;
        segment.dwStartScan = dwStartScan;
        return IStreamLoader.S_OK;
    }

    /// <summary>
    /// Replaces all 128 entries with new SegmentInfo values but leaves m_nTotalSegment as it was.
    /// </summary>
    internal unsafe static int StatusClearSegmentInfo(CStatusStream* self)
    {
        Status(self).ClearSegments();
        return IStreamLoader.S_OK;
    }

    // The segment whose loops of nTotalGroup scans, from dwStartScan on, hold the scan; 0 if none.
    internal unsafe static short StatusGetSegmentNumberFromScan(CStatusStream* self, uint scanNo)
    {
        CStatusStream.State status = Status(self);
        for (short segmentNo = 1; segmentNo <= status.m_nTotalSegment; segmentNo++)
        {
            SegmentInfo segment = status.m_segments[segmentNo - 1];
            // Example: dwStartScan 101, nTotalGroup 3 and dwTotalLoop 10 cover scans 101 to 130,
            // since for scan 130 the offset 29 is below 30. The first test keeps the uint
            // subtraction from wrapping, and the long product cannot overflow. Segments are tried
            // in order, so the lowest-numbered match wins.
            if (scanNo >= segment.dwStartScan && scanNo - segment.dwStartScan < (long)segment.nTotalGroup * segment.dwTotalLoop)
            {
                return segmentNo;
            }
        }
        return 0;
    }

    // The top scan of the next (direction > 0) or previous (direction < 0) loop in the scan's
    // segment; 0 if there is none.
    internal unsafe static uint StatusGetNextLoopTopScanNo(CStatusStream* self, uint scanNo, short direction)
    {
        short segmentNo = StatusGetSegmentNumberFromScan(self, scanNo);
        if (segmentNo == 0)
        {
            return 0u;
        }
        SegmentInfo segment = Status(self).m_segments[segmentNo - 1];
        // A match above needs a positive nTotalGroup, so the division never divides by zero. With
        // that segment and scan 107, the loop is 6 / 3 = 2. Direction 1 then gives scan 110,
        // direction -4 gives scan 104, and direction 0 gives 107 itself. From loop 9, direction 1
        // reaches loop 10, which is not below dwTotalLoop, so 0 comes back.
        long loop = (scanNo - segment.dwStartScan) / segment.nTotalGroup + Math.Sign(direction);
        return loop >= 0 && loop < segment.dwTotalLoop ? (uint)(segment.dwStartScan + loop * segment.nTotalGroup) : 0u;
    }

    internal unsafe static CRetentionTimeStream* ConstructRetentionTimeStream(CRetentionTimeStream* self)
    {
        return NativeHandles.Attach(self, new CRetentionTimeStream.State());
    }

    internal unsafe static void DestructRetentionTimeStream(CRetentionTimeStream* self)
    {
        NativeHandles.Detach(self);
    }

    /// <summary>
    /// A stream shorter than totalScanNo ints makes ReadArray throw before the assignment, so Load
    /// returns E_FAIL and the previous times stay.
    /// </summary>
    internal unsafe static int LoadRetentionTimeStream(CRetentionTimeStream* self, IStreamLoader* loader, uint totalScanNo)
    {
        return IStreamLoader.Load(loader, reader =>
        {
            NativeHandles.Get<CRetentionTimeStream.State>(self).m_lRetentionTimes = IStreamLoader.ReadArray(reader, totalScanNo, r => r.ReadInt32());
            return IStreamLoader.S_OK;
        });
    }

    /// <summary>
    /// scanNo counts from 1. A scanNo of 0 wraps to uint.MaxValue in scanNo - 1, and that or any
    /// number past the loaded count throws IndexOutOfRangeException.
    /// </summary>
    internal unsafe static int RetentionTimeScanToRT(CRetentionTimeStream* self, uint scanNo)
    {
        return NativeHandles.Get<CRetentionTimeStream.State>(self).m_lRetentionTimes[scanNo - 1];
    }

    /// <summary>
    /// The state is attached through the first 4 bytes of CTICDataStream, which are
    /// m_base.m_handle, so LoadTicStream given the address of m_base finds this same state.
    /// </summary>
    internal unsafe static CTICDataStream* ConstructTicDataStream(CTICDataStream* self)
    {
        return NativeHandles.Attach(self, new CTICStreamBase.State());
    }

    internal unsafe static void DestructTicDataStream(CTICDataStream* self)
    {
        NativeHandles.Detach(self);
    }

    internal unsafe static int LoadTicStream(CTICStreamBase* self, IStreamLoader* loader)
    {
        return IStreamLoader.Load(loader, reader =>
        {
            // The count rounds up. With 10 bytes left, (10 + 3) / 4 = 3 reads are made; the third
            // finds 2 bytes and throws, so Load returns E_FAIL with m_lTics unchanged. The
            // remaining length has to be a multiple of 4.
            long count = (reader.BaseStream.Length - reader.BaseStream.Position + 3) / 4;
            NativeHandles.Get<CTICStreamBase.State>(self).m_lTics = IStreamLoader.ReadArray(reader, count, r => r.ReadInt32());
            return IStreamLoader.S_OK;
        });
    }

    // The records copy and release plainly; the strings and the scan list they hold are their own.
    internal unsafe static void AssignSpectrum(S_GCMS_SPECTRUM* destination, S_GCMS_SPECTRUM* source)
    {
        *destination = *source;
    }

    internal unsafe static void ReleaseSpectrum(S_GCMS_SPECTRUM* value)
    {
        *value = default(S_GCMS_SPECTRUM);
    }

    internal unsafe static void AssignMicTable(S_GCMS_MIC_TABLE* destination, S_GCMS_MIC_TABLE* source)
    {
        *destination = *source;
    }

    internal unsafe static void AssignChrom(S_GCMS_CHROM* destination, S_GCMS_CHROM* source)
    {
        *destination = *source;
    }

    internal unsafe static void ReleaseChrom(S_GCMS_CHROM* value)
    {
        *value = default(S_GCMS_CHROM);
    }

    // S_GCMS_MERGEDSPEC: 80 bytes of values, then the averaged scan list.
    internal unsafe static void AssignMergedSpec(S_GCMS_MERGEDSPEC* destination, S_GCMS_MERGEDSPEC* source)
    {
        // The scan list sits at byte 80 of each record, so the 80 bytes before it copy bitwise and
        // the list gets new storage.
        std.UIntVector* from = (std.UIntVector*)((byte*)source + 80);
        std.UIntVector* to = (std.UIntVector*)((byte*)destination + 80);
        // The destination's old list is freed before its bytes are overwritten, so the copy does
        // not lose track of it.
        ReleaseScanList(to);
        Buffer.MemoryCopy(source, destination, 80, 80);
        uint bytes = from->_Mysize * sizeof(uint);
        to->_Myfirst = (uint*)@new(bytes);
        Buffer.MemoryCopy(from->_Myfirst, to->_Myfirst, bytes, bytes);
        to->_Mysize = from->_Mysize;
        // Capacity equals size, matching the allocation, so ReleaseScanList frees exactly what was
        // allocated: 5 scans allocate 20 bytes and later free 5 * 4 = 20.
        to->_Myres = from->_Mysize;
    }

    internal unsafe static void ReleaseScanList(std.UIntVector* scanList)
    {
        if (scanList->_Myfirst != null)
        {
            // The size passed to delete is capacity times 4 bytes, so _Myres has to match the
            // count allocated.
            delete(scanList->_Myfirst, scanList->_Myres * sizeof(uint));
        }
        *scanList = default(std.UIntVector);
    }

    /// <summary>
    /// Copies the fixed fields one by one and gives the destination's two strings storage of their
    /// own through StringWrap_assign, which frees any heap buffer they held.
    /// </summary>
    internal unsafe static void AssignLibCompInfo(S_GCMS_LIBCOMPINFO* destination, S_GCMS_LIBCOMPINFO* source)
    {
        destination->lClassFlag = source->lClassFlag;
        destination->dwCasNo = source->dwCasNo;
        destination->wMolw = source->wMolw;
        destination->wBasePeak = source->wBasePeak;
        destination->wRtIndex = source->wRtIndex;
        destination->cLibType = source->cLibType;
        RawDataRepository.StringWrap_assign(&destination->strCompName, std.basic_string.c_str(&source->strCompName), source->strCompName._Mysize);
        RawDataRepository.StringWrap_assign(&destination->strCompForm, std.basic_string.c_str(&source->strCompForm), source->strCompForm._Mysize);
    }
}
