/*
 * Holds one chromatogram's settings, point arrays and calculation table in managed form. Detector
 * and chromatogram type are kept in private enums and exposed only as ints. The constructor zeroes
 * every scalar, leaves the arrays null and creates an empty GcmsCalcTable, so CalcTbl is non-null
 * while its vCalc is null.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public class GcmsChromatogram : IDisposable
{
    public enum eChromType
    {
        TIC = 0,
        MIC = 1,
        MC = 2,
        SIM = 3,
        PROFILE = 4,
        MSOTHER = 5,
        NO_CHRM = 6,
        LCRAW = 7,
        LCINTENSITY = 8,
        INSTPARAM = 9,
        TIC_OFFSET = 10,
        PDARAW = 20,
        PDAINTENSITY = 21,
        SUMTIC = 30,
        BPC = 31,
        /// <summary>
        /// RANGE and XIC share the value 32, so GetChromType cannot tell which of the two names was
        /// set.
        /// </summary>
        RANGE = 32,
        XIC = 32,
        PIC = 33
    }

    public enum eMsDetector
    {
        None = 0,
        LCMS = 16,
        GCMS = 0x11,
        ITTOF = 18
    }

    public uint dwPoints;
    public short nProcFlag;
    public short nRange;
    public int lStartMass;
    public int lEndMass;
    public short nSegment;
    public short nEvent;
    public uint dwInterval;
    public uint dwTotalPoints;
    public uint dwStartPoint;
    public uint dwEndPoint;
    public int lStartRT;
    public int lEndRT;
    public int lMaxInt;
    public int lMinInt;
    public short nFactor;
    public int nOffset;
    public short nMassStep;
    /// <summary>
    /// vlChromInt and vbyFlag start null, and nothing here ties their lengths to dwPoints.
    /// </summary>
    public int[] vlChromInt;
    public byte[] vbyFlag;
    public short nAnalysisMode;
    public GcmsChromData[] vMassChromData;
    public short nIfKind;
    public short nIfDetail;
    public short nCombined;
    public short nChannel;
    public short nAreaCalcMode;
    public uint dwMinInterval;
    public short nSameInterval;
    public GcmsCalcTable CalcTbl;
    private eMsDetector wDetectorID;
    private eChromType nChromType;

    public GcmsChromatogram()
    {
        dwPoints = 0u;
        wDetectorID = eMsDetector.None;
        nChromType = eChromType.NO_CHRM;
        nProcFlag = 0;
        nRange = 0;
        lStartMass = 0;
        lEndMass = 0;
        nSegment = 0;
        nEvent = 0;
        dwInterval = 0u;
        dwTotalPoints = 0u;
        dwStartPoint = 0u;
        dwEndPoint = 0u;
        lStartRT = 0;
        lEndRT = 0;
        lMaxInt = 0;
        lMinInt = 0;
        nFactor = 0;
        nOffset = 0;
        nMassStep = 0;
        vlChromInt = null;
        vbyFlag = null;
        nAnalysisMode = 0;
        vMassChromData = null;
        nIfKind = 0;
        nIfDetail = 0;
        nCombined = 0;
        nChannel = 0;
        nAreaCalcMode = 0;
        dwMinInterval = 0u;
        nSameInterval = 0;
        CalcTbl = new GcmsCalcTable();
    }

    /// <summary>
    /// The int is cast without a range check, so any value, such as 99, is stored as given and
    /// returned unchanged by GetDetectorID.
    /// </summary>
    public void SetDetectorID(int id)
    {
        wDetectorID = (eMsDetector)id;
    }

    public int GetDetectorID()
    {
        return (int)wDetectorID;
    }

    /// <summary>
    /// This uses the same unchecked cast as SetDetectorID; before any call the value is NO_CHRM
    /// (6).
    /// </summary>
    public void SetChromType(int cType)
    {
        nChromType = (eChromType)cType;
    }

    public int GetChromType()
    {
        return (int)nChromType;
    }

    /// <summary>
    /// The body is empty, so Dispose only suppresses finalization; subclasses can override this
    /// hook.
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
