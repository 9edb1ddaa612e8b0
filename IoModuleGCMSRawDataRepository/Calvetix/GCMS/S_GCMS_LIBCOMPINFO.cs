/*
 * Mirrors a 64-byte native library-compound record laid out in order, with numeric fields followed
 * by two native string members; copying one record into another goes through
 * Module1.AssignLibCompInfo.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Calvetix;
using std;

namespace Calvetix.GCMS
{
	[UnsafeValueType]
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 64)]
	internal struct S_GCMS_LIBCOMPINFO
	{
		public int lClassFlag;
		public int dwCasNo;
		public ushort wMolw;
		public ushort wBasePeak;
		public ushort wRtIndex;
		public sbyte cLibType;
		public basic_string strCompName;
		public basic_string strCompForm;

		[SpecialName]
		public unsafe static void Assign(S_GCMS_LIBCOMPINFO* destination, S_GCMS_LIBCOMPINFO* source)
		{
			Module1.AssignLibCompInfo(destination, source);
		}
	}
}
