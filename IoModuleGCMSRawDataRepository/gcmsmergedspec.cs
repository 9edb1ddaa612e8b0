/*
 * Managed form of a merged spectrum: segment and event numbers, a collision-energy range, raw and
 * background scan ranges, and the averaged scan list.
 */
using Calvetix.GCMS;
using std;

public class GcmsMergedSpec
{
    public short segmentNo;
    public short eventNo;
    public double startCE;
    public double endCE;
    public short hasSpectrum;
    public GcmsSpInfo rawSpc;
    public GcmsSpInfo backSpc;
    public short rawMode;
    public short backMode;
    public uint[] vAveragedScanList;

    /// <summary>
    /// The constructor always creates rawSpc and backSpc, while vAveragedScanList stays null until
    /// it is filled.
    /// </summary>
    internal GcmsMergedSpec()
    {
        segmentNo = 0;
        eventNo = 0;
        startCE = 0.0;
        endCE = 0.0;
        hasSpectrum = 0;
        rawSpc = new GcmsSpInfo();
        backSpc = new GcmsSpInfo();
        rawMode = 0;
        backMode = 0;
        vAveragedScanList = null;
    }
}
