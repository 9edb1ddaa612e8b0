/*
 * A plain 8-byte record holding a start and an end mass as ints.
 */
namespace Calvetix.GCMS
{
	internal struct S_GCMS_MIC_LIST
	{
		public int start_lmass;
		public int end_lmass;
	}
}
