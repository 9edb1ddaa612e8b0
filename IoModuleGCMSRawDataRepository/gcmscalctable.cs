/*
 * Builds a managed calculation table from a native one by copying the header scalars and then
 * creating one GcmsCalc for each 12-byte record in the native vector.
 */
using Calvetix.GCMS;
using std;

public class GcmsCalcTable
{
    public short nAdductSw;
    public int lAdductStartMass;
    public int lAdductEndMass;
    public GcmsCalc[] vCalc;

    internal unsafe GcmsCalcTable(S_GCMS_CALC_TABLE* gcmsCalcTable)
    {
        nAdductSw = *(short*)gcmsCalcTable;
        lAdductStartMass = *(int*)((byte*)gcmsCalcTable + 4);
        lAdductEndMass = *(int*)((byte*)gcmsCalcTable + 8);
        byte* calcVector = (byte*)gcmsCalcTable + 12;
        // The vector's first two ints are read as begin and end addresses. For example, a begin of
        // 0x1000 and an end of 0x1024 give 36 / 12 = 3 records, at offsets 0, 12 and 24; an end
        // below the begin gives a negative count, and the array allocation then throws.
        int count = (*(int*)(calcVector + 4) - *(int*)calcVector) / 12;
        vCalc = new GcmsCalc[count];
        int index = 0;
        if (0 < count)
        {
            int offset = 0;
            do
            {
                S_GCMS_CALC* gCMSCalcPtr = (S_GCMS_CALC*)(*(int*)calcVector + offset);
                vCalc[index] = new GcmsCalc(gCMSCalcPtr);
                index++;
                offset += 12;
            }
            while (index < count);
        }
    }

    /// <summary>
    /// For an empty table, vCalc stays null rather than becoming an empty array, so readers must
    /// check it for null.
    /// </summary>
    internal GcmsCalcTable()
    {
        nAdductSw = 0;
        lAdductStartMass = 0;
        lAdductEndMass = 0;
        vCalc = null;
    }
}
