/*
 * Collects two lists of MIC mass ranges plus page and count settings; callers size each list with
 * its Alloc method before filling the entries.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public class GcmsMICTable : IDisposable
{
    public short mic_max;
    public short mic_page_no;
    public short mic_max_sub;
    public short use_tic;
    public GcmsMicList[] mic_list;
    public GcmsMicList[] mic_list_sub;

    public GcmsMICTable()
    {
        mic_max = 0;
        mic_page_no = 0;
        mic_max_sub = 0;
        use_tic = 0;
        mic_list = null;
        mic_list_sub = null;
    }

    /// <summary>
    /// Replaces mic_list with size fresh, zeroed entries and drops any earlier array without
    /// disposing it. A size of 0 gives an empty array, a negative size throws OverflowException,
    /// and mic_max is not updated.
    /// </summary>
    public void AllocMicList(int size)
    {
        mic_list = new GcmsMicList[size];
        int index = 0;
        if (0 < size)
        {
            do
            {
                mic_list[index] = new GcmsMicList();
                index++;
            }
            while (index < size);
        }
    }

    /// <summary>
    /// Works like AllocMicList but for mic_list_sub; keeping mic_max_sub in step is left to the
    /// caller.
    /// </summary>
    public void AllocMicListSub(int size)
    {
        mic_list_sub = new GcmsMicList[size];
        int index = 0;
        if (0 < size)
        {
            do
            {
                mic_list_sub[index] = new GcmsMicList();
                index++;
            }
            while (index < size);
        }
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
