/*
 * Six ints in 24 bytes: three scan fields, then three retention time fields.
 */
namespace Calvetix.GCMS
{
	internal struct S_GCMS_SPINFO
	{
		public int top_scan;
		public int st_scan;
		public int end_scan;
		public int top_rt;
		public int st_rt;
		public int end_rt;
	}
}
