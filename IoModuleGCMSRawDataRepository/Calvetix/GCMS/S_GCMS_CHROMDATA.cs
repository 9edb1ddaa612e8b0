/*
 * A plain record of two ints and a flag byte, padded to 12 bytes.
 */
namespace Calvetix.GCMS
{
	internal struct S_GCMS_CHROMDATA
	{
		public int lRTX;
		public int lChromIntY;
		public byte byFlag;
	}
}
