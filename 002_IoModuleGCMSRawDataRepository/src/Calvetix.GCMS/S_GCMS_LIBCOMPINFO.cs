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
		[SpecialName]
		public unsafe static void Assign(S_GCMS_LIBCOMPINFO* destination, S_GCMS_LIBCOMPINFO* source)
		{
			NativeModule.AssignLibCompInfo(destination, source);
		}
	}
}
