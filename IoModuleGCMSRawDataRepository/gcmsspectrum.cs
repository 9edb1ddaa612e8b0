/// <summary>
/// Holds one scan's instrument readings, retention time and point totals, along with the centroid,
/// profile, flag, saturation and high-precision arrays; the internal constructor zeroes every
/// scalar and leaves every array null.
/// </summary>
public class GcmsSpectrum
{
    public int lRT;
    public ushort wColTemp;
    public ushort wDetGain;
    public ushort wRFGain;
    public ushort wRFOffset;
    public ushort wISMode;
    public ushort wStatus1;
    public ushort wStatus2;
    public ushort wIonset;
    /// <summary>
    /// These totals are plain fields; nothing here keeps them equal to the lengths of vCentroid or
    /// vProfile.
    /// </summary>
    public uint dwTotalCentroidPeaks;
    public uint dwTotalProfilePoints;
    public ushort wProfileSaturated;
    public short cdl_voltage;
    public short deflector1_qpplate1;
    public short deflector2_qpplate2;
    public short deflector3_qpplate3;
    public short deflector4_qpplaterf;
    public short ctrl_mode;
    public int lAverageScanPoints;
    public short nIfKind;
    public short nIfDetail;
    /// <summary>
    /// Each array is null on a new instance, so test for null before reading Length.
    /// </summary>
    public GcmsCentroid[] vCentroid;
    public GcmsProfile[] vProfile;
    public byte[] vbyFlag;
    public uint[] vdwAveragedScanArray;
    public byte[] vbySaturate;
    /// <summary>
    /// vEliminatedPeaks and vbyEliminatedSaturate are separate from vCentroid and vbySaturate, and
    /// they also start null.
    /// </summary>
    public GcmsCentroid[] vEliminatedPeaks;
    public byte[] vbyEliminatedSaturate;
    public GcmsHighPrecisionMz[] vstHighPrecisionMZCentroid;
    public GcmsHighPrecisionMz[] vstHighPrecisionMZProfile;

    /// <summary>
    /// The constructor is internal, so only code in this assembly creates instances, for example
    /// GcmsSpec's constructor.
    /// </summary>
    internal GcmsSpectrum()
    {
        lRT = 0;
        wColTemp = 0;
        wDetGain = 0;
        wRFGain = 0;
        wRFOffset = 0;
        wISMode = 0;
        wStatus1 = 0;
        wStatus2 = 0;
        wIonset = 0;
        dwTotalCentroidPeaks = 0u;
        dwTotalProfilePoints = 0u;
        wProfileSaturated = 0;
        cdl_voltage = 0;
        deflector1_qpplate1 = 0;
        deflector2_qpplate2 = 0;
        deflector3_qpplate3 = 0;
        deflector4_qpplaterf = 0;
        ctrl_mode = 0;
        lAverageScanPoints = 0;
        nIfKind = 0;
        nIfDetail = 0;
        vCentroid = null;
        vProfile = null;
        vbyFlag = null;
        vdwAveragedScanArray = null;
        vbySaturate = null;
        vEliminatedPeaks = null;
        vbyEliminatedSaturate = null;
        vstHighPrecisionMZCentroid = null;
        vstHighPrecisionMZProfile = null;
    }
}
