/*
 * A flag byte, a library compound record, a span record and an int mode.
 */
namespace Calvetix.GCMS
{
	internal struct S_GCMS_SPEC_SUBTRACT_INFO
	{
		public byte byCalcFlag;
		public S_GCMS_LIBCOMPINFO m_LibCompInfo;
		public S_GCMS_SPINFO m_BackInfo;
		public int m_nSubMode;
	}
}
