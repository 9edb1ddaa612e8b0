/*
 * Managed counterpart of a library compound record; the internal constructor zeroes the numbers
 * and leaves both strings null, so only this assembly creates instances.
 */
using Calvetix.GCMS;
using std;

public class GcmsLibCompInfo
{
    public int lClassFlag;
    public uint dwCasNo;
    public ushort wMolw;
    public ushort wBasePeak;
    public ushort wRtIndex;
    public sbyte cLibType;
    public string strCompForm;
    public string strCompName;

    internal GcmsLibCompInfo()
    {
        lClassFlag = 0;
        dwCasNo = 0u;
        wMolw = 0;
        wBasePeak = 0;
        wRtIndex = 0;
        cLibType = 0;
        strCompForm = null;
        strCompName = null;
    }
}
