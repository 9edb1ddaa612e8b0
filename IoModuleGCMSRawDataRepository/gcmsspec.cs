/*
 * Holds one mass spectrum's scan numbers, base-peak and intensity figures, precursor arrays,
 * nested spectrum data, and any subtraction or merged-spectrum lists. Spectrum type, acquisition
 * mode and state are private enums, read and written only through int getters and setters that
 * cast without validation. The constructor gives a non-null spectrum and null arrays.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public class GcmsSpec : IDisposable
{
    public enum eSpecType
    {
        Single = 0,
        Subtract = 1,
        Average = 2,
        AveSub = 3,
        AveAveSub = 4,
        Library = 5,
        Complex = 6,
        /// <summary>
        /// 0xFFFF is 65535, the value a new GcmsSpec starts with.
        /// </summary>
        NoSpec = 0xFFFF
    }

    public enum eAcqMode
    {
        SCAN = 0,
        SIM = 1,
        ESCAN = 2,
        HPMF = 3,
        PROFILE = 4,
        MIXSCAN = 5,
        Q3SCAN = 0xA,
        Q3SIM = 0xB,
        Q1SCAN = 0xC,
        Q1SIM = 0xD,
        PRODUCTIONSCAN = 0xE,
        MRM = 0xF,
        PRECURSORIONSCAN = 0x10,
        NEUTRALLOSSSCAN = 0x12,
        TRIPLE = 0x28,
        eAcqMode_INT_MIN_SENTINEL_DO_NOT_USE_ = int.MinValue,
        eAcqMode_INT_MAX_SENTINEL_DO_NOT_USE_ = int.MaxValue
    }

    public enum eSpectrumStateID
    {
        UNDEFINED = 0,
        NORMAL = 1,
        NOT_ACQUIRED = 2,
        NO_VALID_DATA = 3
    }

    public short nMassStage;
    public short nDDAGeneration;
    public bool bIsDDADispMode;
    public short nSegment;
    public short nEvent;
    public int[] vlPrecursorMz;
    public int[] vlPrecursorIntensity;
    public uint dwScanNo;
    public uint dwRawStart;
    public uint dwRawEnd;
    public uint dwBackScan;
    public uint dwBackStart;
    public uint dwBackEnd;
    public int lBPMass;
    public int lBPInt;
    public int lProfileMaxInt;
    public int lTotalInt;
    public int lAcqModeMz;
    /// <summary>
    /// The constructor creates spectrum, so it is never null on a new instance; the arrays around
    /// it start null.
    /// </summary>
    public GcmsSpectrum spectrum;
    public GcmsSpecSubtractInfo[] vSubtractInfo;
    public double dCollisionEnergy;
    public GcmsMergedSpec[] vMergedSpecList;
    public long llBPMass;
    private eSpecType wSpecType;
    private eAcqMode nAnalysisMode;
    /// <summary>
    /// The constructor does not set this field, so it starts at UNDEFINED (0) until
    /// SetSpectrumStateID runs.
    /// </summary>
    private eSpectrumStateID m_MSSpectrumState;

    public GcmsSpec()
    {
        wSpecType = eSpecType.NoSpec;
        nMassStage = 0;
        nDDAGeneration = 0;
        bIsDDADispMode = false;
        nSegment = 0;
        nEvent = 0;
        vlPrecursorMz = null;
        vlPrecursorIntensity = null;
        dwScanNo = 0u;
        dwRawStart = 0u;
        dwRawEnd = 0u;
        dwBackScan = 0u;
        dwBackStart = 0u;
        dwBackEnd = 0u;
        lBPMass = 0;
        lBPInt = 0;
        lProfileMaxInt = 0;
        lTotalInt = 0;
        lAcqModeMz = 0;
        spectrum = new GcmsSpectrum();
        nAnalysisMode = eAcqMode.SCAN;
        vSubtractInfo = null;
        dCollisionEnergy = 0.0;
        vMergedSpecList = null;
        llBPMass = 0L;
    }

    /// <summary>
    /// Any int is stored as is. For example, SetSpecType(7) makes GetSpecType return 7, even though
    /// no member has that value.
    /// </summary>
    public void SetSpecType(int spType)
    {
        wSpecType = (eSpecType)spType;
    }

    public int GetSpecType()
    {
        return (int)wSpecType;
    }

    /// <summary>
    /// Stores the mode without a check; a new instance reports SCAN (0).
    /// </summary>
    public void SetAnalysisMode(int mode)
    {
        nAnalysisMode = (eAcqMode)mode;
    }

    public int GetAnalysisMode()
    {
        return (int)nAnalysisMode;
    }

    public void SetSpectrumStateID(int id)
    {
        m_MSSpectrumState = (eSpectrumStateID)id;
    }

    public int GetSpectrumStateID()
    {
        return (int)m_MSSpectrumState;
    }

    /// <summary>
    /// The body is empty, so Dispose only suppresses finalization; nested objects such as spectrum
    /// are left to the garbage collector.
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
