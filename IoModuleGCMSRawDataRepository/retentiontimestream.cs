/*
 * Owns a native retention-time stream. The constructor allocates and constructs it, Load fills it
 * from a GCMSStreamLoader, scan_to_RT converts scan numbers to retention times, and Dispose
 * destructs and frees it. GetNativeRetentionTimeStream hands out the same pointer, which must not
 * be used after Dispose.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Calvetix.GCMS;

public class RetentionTimeStream : IDisposable
{
    private unsafe CRetentionTimeStream* m_pRetentionTime;

    public unsafe RetentionTimeStream()
    {
        m_pRetentionTime = null;
        // Four bytes are allocated and the object is then constructed in place. If construction
        // throws, the finally block frees the memory; if allocation returns null, the pointer
        // stays null.
        CRetentionTimeStream* memory = (CRetentionTimeStream*)Module1.@new(4u);
        bool constructed = false;
        CRetentionTimeStream* retentionTime;
        try
        {
            if (memory != null)
            {
                retentionTime = Module1.ConstructRetentionTimeStream(memory);
            }
            else
            {
                retentionTime = null;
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
        m_pRetentionTime = retentionTime;
    }

    private void DestroyRetentionTime()
    {
        ReleaseRetentionTime();
    }

    private unsafe void ReleaseRetentionTime()
    {
        CRetentionTimeStream* current = m_pRetentionTime;
        if (current != null)
        {
            Module1.DestructRetentionTimeStream(current);
            // Clearing the field makes a second release a no-op.
            Module1.delete(current, 4u);
            m_pRetentionTime = null;
        }
    }

    /// <summary>
    /// Returns 0 without touching the loader when no native object exists, for example after
    /// Dispose; otherwise it returns the native load result.
    /// </summary>
    public unsafe int Load(GCMSStreamLoader stmRetTime, uint totalScanNo)
    {
        int result = 0;
        CRetentionTimeStream* retentionTime = m_pRetentionTime;
        if (retentionTime != null)
        {
            result = Module1.LoadRetentionTimeStream(retentionTime, (IStreamLoader*)stmRetTime.m_streamLoader, totalScanNo);
        }
        return result;
    }

    public unsafe int scan_to_RT(uint scanNo)
    {
        return Module1.RetentionTimeScanToRT(m_pRetentionTime, scanNo);
    }

    public unsafe CRetentionTimeStream* GetNativeRetentionTimeStream()
    {
        return m_pRetentionTime;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroyRetentionTime();
        }
        else
        {
            ReleaseRetentionTime();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
