/*
 * Holds one mass range for a MIC entry, either zeroed or read from a native record whose start and
 * end masses are the ints at offsets 0 and 4.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Calvetix.GCMS;
using std;

public class GcmsMicList : IDisposable
{
    public int start_lmass;
    public int end_lmass;

    internal unsafe GcmsMicList(S_GCMS_MIC_LIST* gcmsMicList)
    {
        start_lmass = *(int*)gcmsMicList;
        end_lmass = *(int*)((byte*)gcmsMicList + 4);
    }

    internal GcmsMicList()
    {
        start_lmass = 0;
        end_lmass = 0;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
