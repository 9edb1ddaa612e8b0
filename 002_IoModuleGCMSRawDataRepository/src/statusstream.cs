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
        CStatusStream* memory = (CStatusStream*)NativeModule.@new(4u);
        bool constructed = false;
        CStatusStream* status;
        try
        {
            if (memory != null)
            {
                status = NativeModule.ConstructStatusStream(memory);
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
                NativeModule.delete(memory, 4u);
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
        CStatusStream* ptr;
        CStatusStream* current = m_pStatus;
        if (current != null)
        {
            ptr = current;
            NativeModule.DestructStatusStream(ptr);
            NativeModule.delete(ptr, 4u);
            m_pStatus = null;
        }
    }

    public unsafe int Load(GCMSStreamLoader stmStatus)
    {
        int result = 0;
        CStatusStream* status = m_pStatus;
        if (status != null)
        {
            result = NativeModule.LoadStatusStream(status, (IStreamLoader*)stmStatus.m_streamLoader);
        }
        return result;
    }

    public unsafe uint total_scan_no()
    {
        return NativeModule.StatusTotalScanNo(m_pStatus);
    }

    public unsafe ushort total_scan_group()
    {
        return NativeModule.StatusTotalScanGroup(m_pStatus);
    }

    public unsafe ushort format_ver()
    {
        return NativeModule.StatusFormatVer(m_pStatus);
    }

    public unsafe void nTotal_Segment(short nTotalSegment)
    {
        NativeModule.StatusTotalSegment(m_pStatus, nTotalSegment);
    }

    public unsafe short nTotal_Segment()
    {
        return NativeModule.StatusTotalSegment(m_pStatus);
    }

    public unsafe int totalTime()
    {
        return NativeModule.StatusTotalTime(m_pStatus);
    }

    public unsafe string classVer()
    {
        String str = new String(NativeModule.StatusClassVer(m_pStatus));

        return str;
    }

    public int MaxSegment()
    {
        return 128;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsCurrentFormatVersion()
    {
        return NativeModule.IsStatusFormatVersion(m_pStatus);
    }

    public unsafe int SetSegmentInfo(uint dwSegment, short nTotalGroup, uint dwTotalLoop, int lStartRT, uint dwStartScan)
    {
        int num = -2147467259;
        CStatusStream* status = m_pStatus;
        if (status != null)
        {
            num = NativeModule.StatusSetSegmentInfo(status, dwSegment, nTotalGroup, dwTotalLoop, lStartRT, dwStartScan);
        }
        return num;
    }

    public unsafe int ClearSegmentInfo()
    {
        int num = -2147467259;
        CStatusStream* status = m_pStatus;
        if (status != null)
        {
            num = NativeModule.StatusClearSegmentInfo(status);
        }
        return num;
    }

    public unsafe short GetSegmentNumberFromScan(uint scanNo)
    {
        return NativeModule.StatusGetSegmentNumberFromScan(m_pStatus, scanNo);
    }

    public unsafe uint GetNextLoopTopScanNo(uint scanNo, short direction)
    {
        return NativeModule.StatusGetNextLoopTopScanNo(m_pStatus, scanNo, direction);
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
