/*
 * Owns one native CMsRawDataStream, allocated in unmanaged memory and constructed in place, and
 * exposes its loading and its raw pointer. The handle field is the only state. Load and
 * GetNativeMsRawDataStream read it, and Dispose destroys the object and zeroes it, so later Load
 * calls return 0 without reaching native code.
 */
using System;
using System.Runtime.InteropServices;
using Calvetix.GCMS;

unsafe public class MsRawDataStream : IDisposable
{
    /* CMsRawDataStream* */
    private IntPtr m_pMsRawDataStm = IntPtr.Zero;

    public MsRawDataStream()
    {
        CMsRawDataStream* this_ptr_;
        unsafe
        {
            this_ptr_ = (CMsRawDataStream*)Marshal.AllocHGlobal(4);
        }
        CMsRawDataStream* _tmp_ret;

        try
        {
            _tmp_ret = this_ptr_ != null ? CMsRawDataStream.new_CMsRawDataStream(this_ptr_) : null;
        }
        catch
        {
            unsafe
            {
                // Frees the block when native construction throws, then rethrows the same
                // exception.
                Marshal.FreeHGlobal((IntPtr)this_ptr_);
                throw;
            }
        }

        m_pMsRawDataStm = (IntPtr)_tmp_ret;
    }

    void _Dtor()
    {
        _Destroy();
    }

    void _Destroy()
    {
        unsafe
        {
            CMsRawDataStream* ptr = (CMsRawDataStream*)m_pMsRawDataStm;
            if (ptr != null)
            {
                CMsRawDataStream.destruct_CMsRawDataStream(ptr);
                Marshal.FreeHGlobal((IntPtr)ptr);

                m_pMsRawDataStm = IntPtr.Zero;
            }
        }
    }

    public int Load(GCMSStreamLoader stmRawData)
    {
        int setup_ret;
        unsafe
        {
            setup_ret = 0;
            CMsRawDataStream* ptr = (CMsRawDataStream*)m_pMsRawDataStm;

            if (ptr != null)
            {
                // Passes the loader's native stream pointer and returns the native result
                // unchanged.
                setup_ret = CMsRawDataStream.CMsRawDataStream_Load(ptr, (IStreamLoader*)stmRawData.m_streamLoader);
            }
        }
        return setup_ret;
    }

    unsafe public CMsRawDataStream* GetNativeMsRawDataStream()
    {
        // Ownership stays with this object, so the pointer must not be used after Dispose.
        return (CMsRawDataStream*)m_pMsRawDataStm;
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
