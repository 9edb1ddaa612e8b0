/*
 * Owns one native CScanGroupIndexStream in unmanaged memory, constructed in place and destroyed on
 * Dispose. Load hands a stream loader and the total group count to the native object, and
 * GetTopScanNo queries the same handle. The handle field is the only shared state, and teardown
 * zeroes it.
 */
using System;
using System.Runtime.InteropServices;
using Calvetix.GCMS;

unsafe public class ScanGroupIndexStream : IDisposable
{
    /* CScanGroupIndexStream* */
    private IntPtr m_pScanIndex = IntPtr.Zero;

    public ScanGroupIndexStream()
    {
        CScanGroupIndexStream* this_ptr_;
        unsafe
        {
            this_ptr_ = (CScanGroupIndexStream*)Marshal.AllocHGlobal(4);
        }
        CScanGroupIndexStream* _tmp_ret;

        try
        {
            _tmp_ret = this_ptr_ != null ? CScanGroupIndexStream.new_CScanGroupIndexStream(this_ptr_) : null;
        }
        catch
        {
            unsafe
            {
                // When native construction throws, the block is freed before rethrowing so it is
                // not lost.
                Marshal.FreeHGlobal((IntPtr)this_ptr_);
                throw;
            }
        }

        m_pScanIndex = (IntPtr)_tmp_ret;
    }

    void _Dtor()
    {
        _Destroy();
    }

    void _Destroy()
    {
        unsafe
        {
            CScanGroupIndexStream* ptr = (CScanGroupIndexStream*)m_pScanIndex;
            if (ptr != null)
            {
                CScanGroupIndexStream.destruct_CScanGroupIndexStream(ptr);
                // The destructor runs before the free because it still uses the memory; zeroing
                // the handle then makes repeated Dispose calls do nothing.
                Marshal.FreeHGlobal((IntPtr)ptr);

                m_pScanIndex = IntPtr.Zero;
            }
        }
    }

    public int Load(GCMSStreamLoader stmScanIndex, ushort totalScanGroup)
    {
        int setup_ret;
        unsafe
        {
            setup_ret = 0;
            CScanGroupIndexStream* ptr = (CScanGroupIndexStream*)m_pScanIndex;

            // Native Load is reached only while the handle is set, so a disposed object returns 0.
            if (ptr != null)
            {
                setup_ret = CScanGroupIndexStream.CScanGroupIndexStream_Load(ptr, (IStreamLoader*)stmScanIndex.m_streamLoader, totalScanGroup);
            }
        }
        return setup_ret;
    }

    public uint GetTopScanNo(uint scanGroup)
    {
        unsafe
        {
            // Unlike Load, this has no handle check, so it needs a live object that has not been
            // disposed.
            return CScanGroupIndexStream.CScanGroupIndexStream_GetTopScanNo((CScanGroupIndexStream*)m_pScanIndex, scanGroup);
        }
    }

    unsafe public CScanGroupIndexStream* GetNativeScanGroupIndexStream()
    {
        // This object keeps ownership; do not use the pointer after Dispose.
        return (CScanGroupIndexStream*)m_pScanIndex;
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bIsDisposing)
    {
        if (bIsDisposing)
            _Dtor();
        else
        {
            _Destroy();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
};
