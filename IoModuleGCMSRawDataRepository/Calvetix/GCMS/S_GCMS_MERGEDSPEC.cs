/*
 * Opaque 96-byte native merged-spectrum block whose copy and cleanup are both handed to Module1
 * through raw pointers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Calvetix.GCMS
{
	[UnsafeValueType]
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 96)]
	internal struct S_GCMS_MERGEDSPEC
	{
		[SpecialName]
		public unsafe static void Assign(S_GCMS_MERGEDSPEC* destination, S_GCMS_MERGEDSPEC* source)
		{
			Module1.AssignMergedSpec(destination, source);
		}

		[SpecialName]
		public unsafe static void Release(S_GCMS_MERGEDSPEC* value)
		{
			// Release only touches the unsigned-int vector held 80 bytes into the block; the other
			// bytes are left as they are.
			Module1.ReleaseScanList((std.UIntVector*)((byte*)value + 80));
		}
	}
}
