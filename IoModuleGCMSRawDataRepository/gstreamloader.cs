/*
 * Owns a native stream-loader pointer that the stream classes cast when loading; disposal with
 * either flag releases it through ReleaseStreamLoader.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public partial class GCMSStreamLoader : IDisposable
{
    public unsafe StreamLoader* m_streamLoader;
    private IntPtr m_ptrStream;

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseStreamLoader();
        }
        else
        {
            ReleaseStreamLoader();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
