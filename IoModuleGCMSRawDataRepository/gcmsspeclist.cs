/*
 * Describes one entry of a spectrum list: the raw scan range, subtraction details, hit-list and
 * library-search results, segment and event, and several counters. raw_spc is created up front,
 * while spc_subtract_info stays null until AllocSpcSubtractInfo sizes it. The raw mode is a
 * private enum reached only through int accessors.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Calvetix.GCMS;
using std;

public class GcmsSpecList : IDisposable
{
    public enum eRawMode
    {
        Single = 0,
        Average = 1
    }

    public GcmsSpInfo raw_spc;
    public GcmsSpecSubtractInfo[] spc_subtract_info;
    public short nMlbHitListNo;
    public short hit_listno;
    public short subave_points;
    public short report_off;
    public short manual_operate;
    public short __spc4spctbl_no;
    public short __spcsub_no;
    public short __max_spcsub;
    public short segment;
    public short @event;
    public short deconv_no;
    public short masscomp_no;
    public ushort wPeakNum;
    public int __averagedscan_listno;
    public int lDependentPrecursor;
    public short compId;
    public int __mergedSpecNo;
    public int similarityIndex_Mlb;
    public string compoundName_Mlb;
    public int retentionTime_Mlb;
    private eRawMode raw_mode;

    public GcmsSpecList()
    {
        raw_spc = new GcmsSpInfo();
        raw_mode = eRawMode.Single;
        spc_subtract_info = null;
        nMlbHitListNo = 0;
        hit_listno = 0;
        subave_points = 0;
        report_off = 0;
        manual_operate = 0;
        __spc4spctbl_no = 0;
        __spcsub_no = 0;
        __max_spcsub = 0;
        segment = 0;
        @event = 0;
        deconv_no = 0;
        masscomp_no = 0;
        wPeakNum = 0;
        __averagedscan_listno = 0;
        lDependentPrecursor = 0;
        compId = 0;
        __mergedSpecNo = 0;
        similarityIndex_Mlb = 0;
        compoundName_Mlb = null;
        retentionTime_Mlb = 0;
    }

    /// <summary>
    /// Replaces spc_subtract_info with size new entries, each with its own library info and
    /// background range. A size of 0 yields an empty array, a negative size throws
    /// OverflowException, and __spcsub_no and __max_spcsub are not changed.
    /// </summary>
    public void AllocSpcSubtractInfo(int size)
    {
        spc_subtract_info = new GcmsSpecSubtractInfo[size];
        int index = 0;
        if (0 < size)
        {
            do
            {
                spc_subtract_info[index] = new GcmsSpecSubtractInfo();
                index++;
            }
            while (index < size);
        }
    }

    /// <summary>
    /// Casts without a check, so values other than 0 (Single) and 1 (Average) are kept as given.
    /// </summary>
    public void SetRawMode(int mode)
    {
        raw_mode = (eRawMode)mode;
    }

    public int GetRawMode()
    {
        return (int)raw_mode;
    }

    /// <summary>
    /// This hook is empty, so nested entries are not disposed here.
    /// </summary>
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
