/*
 * A plain 12-byte record: two shorts, then a start and an end mass.
 */
namespace Calvetix.GCMS
{
	internal struct S_GCMS_CALC
	{
		public short nPlusMinus;
		public short nReserve;
		public int lCalcStartMass;
		public int lCalcEndMass;
	}
}
