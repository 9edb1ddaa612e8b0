/*
 * Copies one native chromatogram point: the retention-time int at offset 0, the intensity int at
 * offset 4, and the flag byte at offset 8, read as signed.
 */
using Calvetix.GCMS;

public class GcmsChromData
{
    public int lRTX;
    public int lChromIntY;
    public sbyte byFlag;

    internal unsafe GcmsChromData(S_GCMS_CHROMDATA* chromData)
    {
        lRTX = *(int*)chromData;
        lChromIntY = *(int*)((byte*)chromData + 4);
        byFlag = (sbyte)(*((byte*)chromData + 8));
    }
}
