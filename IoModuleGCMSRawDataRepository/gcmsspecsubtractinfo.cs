/*
 * Records how one background subtraction was made: a calculation flag, the library compound and
 * background scan range used, and the subtraction mode as a private enum.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public class GcmsSpecSubtractInfo : IDisposable
{
    public enum eSubMode
    {
        None = 0,
        Start = 1,
        End = 2,
        Average = 3,
        PeakTop = 4,
        Complex = 6
    }

    public byte byCalcFlag;
    public GcmsLibCompInfo LibCompInfo;
    public GcmsSpInfo BackInfo;
    private eSubMode nSubMode;

    public GcmsSpecSubtractInfo()
    {
        byCalcFlag = 0;
        LibCompInfo = new GcmsLibCompInfo();
        BackInfo = new GcmsSpInfo();
        nSubMode = eSubMode.None;
    }

    private void DestroySubtractInfo()
    {
    }

    private void ReleaseSubtractInfo()
    {
    }

    /// <summary>
    /// Unchecked cast; note that eSubMode has no member with the value 5.
    /// </summary>
    public void SetSubMode(int mode)
    {
        nSubMode = (eSubMode)mode;
    }

    public int GetSubMode()
    {
        return (int)nSubMode;
    }

    /// <summary>
    /// Explicit disposal goes to DestroySubtractInfo and the false path goes to
    /// ReleaseSubtractInfo; both bodies are empty, so neither frees LibCompInfo or BackInfo.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroySubtractInfo();
        }
        else
        {
            ReleaseSubtractInfo();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
