/*
 * Owns a native status stream and exposes its totals, format checks and segment table. The
 * constructor allocates and constructs the native object, Load fills it from a GCMSStreamLoader,
 * and the query and segment methods then forward to Module1 with the stored pointer. Dispose
 * destructs and frees the object and clears the pointer; GetNativeStatusStream hands out that same
 * pointer, which is invalid afterwards.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Calvetix.GCMS;

public class StatusStream : IDisposable
{
    private unsafe CStatusStream* m_pStatus;

    public unsafe StatusStream()
    {
        m_pStatus = null;
        // Follows the same pattern as RetentionTimeStream: a throwing constructor frees the 4
        // bytes in the finally block, and a null allocation leaves m_pStatus null.
        CStatusStream* memory = (CStatusStream*)Module1.@new(4u);
        bool constructed = false;
        CStatusStream* status;
        try
        {
            if (memory != null)
            {
                status = Module1.ConstructStatusStream(memory);
            }
            else
            {
                status = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(memory, 4u);
            }
        }
        m_pStatus = status;
    }

    private void DestroyStatus()
    {
        ReleaseStatus();
    }

    private unsafe void ReleaseStatus()
    {
        CStatusStream* current = m_pStatus;
        if (current != null)
        {
            Module1.DestructStatusStream(current);
            // Nulling the field makes any later release a no-op.
            Module1.delete(current, 4u);
            m_pStatus = null;
        }
    }

    /// <summary>
    /// Returns 0 when no native object exists; otherwise it returns the native load result.
    /// </summary>
    public unsafe int Load(GCMSStreamLoader stmStatus)
    {
        int result = 0;
        CStatusStream* status = m_pStatus;
        if (status != null)
        {
            result = Module1.LoadStatusStream(status, (IStreamLoader*)stmStatus.m_streamLoader);
        }
        return result;
    }

    public unsafe uint total_scan_no()
    {
        return Module1.StatusTotalScanNo(m_pStatus);
    }

    public unsafe ushort total_scan_group()
    {
        return Module1.StatusTotalScanGroup(m_pStatus);
    }

    public unsafe ushort format_ver()
    {
        return Module1.StatusFormatVer(m_pStatus);
    }

    /// <summary>
    /// This is the setter overload of nTotal_Segment; the parameterless overload below reads the
    /// value back.
    /// </summary>
    public unsafe void nTotal_Segment(short nTotalSegment)
    {
        Module1.StatusTotalSegment(m_pStatus, nTotalSegment);
    }

    public unsafe short nTotal_Segment()
    {
        return Module1.StatusTotalSegment(m_pStatus);
    }

    public unsafe int totalTime()
    {
        return Module1.StatusTotalTime(m_pStatus);
    }

    /// <summary>
    /// Builds a new managed string from the native pointer on each call.
    /// </summary>
    public unsafe string classVer()
    {
        return new String(Module1.StatusClassVer(m_pStatus));
    }

    /// <summary>
    /// Reads a constant from CStatusStream, so it needs no native instance and still answers after
    /// Dispose.
    /// </summary>
    public int MaxSegment()
    {
        return CStatusStream.MaxSegment;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsCurrentFormatVersion()
    {
        return Module1.IsStatusFormatVersion(m_pStatus);
    }

    /// <summary>
    /// Unlike Load, which falls back to 0, this returns IStreamLoader.E_FAIL when no native object
    /// exists; otherwise it returns the native result for segment dwSegment.
    /// </summary>
    public unsafe int SetSegmentInfo(uint dwSegment, short nTotalGroup, uint dwTotalLoop, int lStartRT, uint dwStartScan)
    {
        int num = IStreamLoader.E_FAIL;
        CStatusStream* status = m_pStatus;
        if (status != null)
        {
            num = Module1.StatusSetSegmentInfo(status, dwSegment, nTotalGroup, dwTotalLoop, lStartRT, dwStartScan);
        }
        return num;
    }

    /// <summary>
    /// Uses the same E_FAIL fallback as SetSegmentInfo when the native object is missing.
    /// </summary>
    public unsafe int ClearSegmentInfo()
    {
        int num = IStreamLoader.E_FAIL;
        CStatusStream* status = m_pStatus;
        if (status != null)
        {
            num = Module1.StatusClearSegmentInfo(status);
        }
        return num;
    }

    public unsafe short GetSegmentNumberFromScan(uint scanNo)
    {
        return Module1.StatusGetSegmentNumberFromScan(m_pStatus, scanNo);
    }

    public unsafe uint GetNextLoopTopScanNo(uint scanNo, short direction)
    {
        return Module1.StatusGetNextLoopTopScanNo(m_pStatus, scanNo, direction);
    }

    public unsafe CStatusStream* GetNativeStatusStream()
    {
        return m_pStatus;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroyStatus();
        }
        else
        {
            ReleaseStatus();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
