/*
 * Wraps a native TIC data stream: Load fills it from a GCMSStreamLoader, GetNativeTICDataStream
 * exposes the pointer, and both dispose paths end in ReleaseTicData.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Calvetix.GCMS;

public partial class TICDataStream : IDisposable
{
    private unsafe CTICDataStream* m_pTicDataStm;

    private void DestroyTicData()
    {
        ReleaseTicData();
    }

    public unsafe int Load(GCMSStreamLoader stmTIC)
    {
        int result = 0;
        // Returns 0 when no native object exists; otherwise it passes the pointer as a
        // CTICStreamBase, along with the loader's stream pointer, to the native loader.
        CTICDataStream* ticData = m_pTicDataStm;
        if (ticData != null)
        {
            result = Module1.LoadTicStream((CTICStreamBase*)ticData, (IStreamLoader*)stmTIC.m_streamLoader);
        }
        return result;
    }

    public unsafe CTICDataStream* GetNativeTICDataStream()
    {
        return m_pTicDataStm;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroyTicData();
        }
        else
        {
            ReleaseTicData();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
