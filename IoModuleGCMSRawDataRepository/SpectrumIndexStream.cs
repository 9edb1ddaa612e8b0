/*
 * Owns one native CSpectrumIndexStream in unmanaged memory, constructed in place and destroyed on
 * Dispose. Load forwards a stream loader and the total scan count to the native object.
 * GetNativeSpectrumIndexStream exposes the same handle, which teardown zeroes so that repeated
 * disposal is harmless.
 */
using System;
using System.Runtime.InteropServices;
using Calvetix.GCMS;

unsafe public class SpectrumIndexStream : IDisposable
{
    /* CSpectrumIndexStream* */
    private IntPtr m_pSpecIndex = IntPtr.Zero;

    public SpectrumIndexStream()
    {
        CSpectrumIndexStream* this_ptr_;
        unsafe
        {
            this_ptr_ = (CSpectrumIndexStream*)Marshal.AllocHGlobal(4);
        }
        CSpectrumIndexStream* _tmp_ret;

        try
        {
            _tmp_ret = this_ptr_ != null ? CSpectrumIndexStream.new_CSpectrumIndexStream(this_ptr_) : null;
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

        m_pSpecIndex = (IntPtr)_tmp_ret;
    }

    void _Dtor()
    {
        _Destroy();
    }

    void _Destroy()
    {
        unsafe
        {
            CSpectrumIndexStream* ptr = (CSpectrumIndexStream*)m_pSpecIndex;
            if (ptr != null)
            {
                // Destroy before free, because the destructor still works on this memory; the
                // zeroed handle then marks the object as released.
                CSpectrumIndexStream.destruct_CSpectrumIndexStream(ptr);
                Marshal.FreeHGlobal((IntPtr)ptr);

                m_pSpecIndex = IntPtr.Zero;
            }
        }
    }

    public int Load(GCMSStreamLoader stmSpecIndex, uint totalScanNo)
    {
        int setup_ret;
        unsafe
        {
            setup_ret = 0;
            CSpectrumIndexStream* ptr = (CSpectrumIndexStream*)m_pSpecIndex;

            // A disposed object skips native code, and Load returns 0.
            if (ptr != null)
            {
                setup_ret = CSpectrumIndexStream.CSpectrumIndexStream_Load(ptr, (IStreamLoader*)stmSpecIndex.m_streamLoader, totalScanNo);
            }
        }
        return setup_ret;
    }

    unsafe public CSpectrumIndexStream* GetNativeSpectrumIndexStream()
    {
        // The pointer stays owned here and becomes invalid once Dispose runs.
        return (CSpectrumIndexStream*)m_pSpecIndex;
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
