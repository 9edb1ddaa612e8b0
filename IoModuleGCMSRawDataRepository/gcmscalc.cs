/*
 * Copies one 12-byte native calculation record into managed fields: two shorts at offsets 0 and 2,
 * then ints at offsets 4 and 8.
 */
using Calvetix.GCMS;

public class GcmsCalc
{
    public short nPlusMinus;
    public short nReserve;
    public int lCalcStartMass;
    public int lCalcEndMass;

    internal unsafe GcmsCalc(S_GCMS_CALC* gcmsCalc)
    {
        nPlusMinus = *(short*)gcmsCalc;
        nReserve = *(short*)((byte*)gcmsCalc + 2);
        lCalcStartMass = *(int*)((byte*)gcmsCalc + 4);
        lCalcEndMass = *(int*)((byte*)gcmsCalc + 8);
    }
}
