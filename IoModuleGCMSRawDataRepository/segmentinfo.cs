/*
 * Carries one segment's group count, loop count, start retention time and start scan, matching the
 * last four arguments of StatusStream.SetSegmentInfo.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public class SegmentInfo : IDisposable
{
    public short nTotalGroup;
    public uint dwTotalLoop;
    public int lStartRT;
    public uint dwStartScan;

    public SegmentInfo()
    {
        nTotalGroup = 0;
        dwTotalLoop = 0u;
        lStartRT = 0;
        dwStartScan = 0u;
    }

    private void DestroySegment()
    {
    }

    private void ReleaseSegment()
    {
    }

    /// <summary>
    /// Routes true to DestroySegment and false to ReleaseSegment; both bodies are empty, so
    /// disposal only suppresses finalization.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroySegment();
        }
        else
        {
            ReleaseSegment();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
