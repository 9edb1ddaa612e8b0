/*
 * Opaque 160-byte native spectrum block handled only by pointer; Assign copies between two blocks
 * and Release frees one, each by delegating to Module1.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using std;

namespace Calvetix.GCMS
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 160)]
	internal struct S_GCMS_SPECTRUM
	{
		[SpecialName]
		public unsafe static void Assign(S_GCMS_SPECTRUM* destination, S_GCMS_SPECTRUM* source)
		{
			Module1.AssignSpectrum(destination, source);
		}

		[SpecialName]
		public unsafe static void Release(S_GCMS_SPECTRUM* value)
		{
			Module1.ReleaseSpectrum(value);
		}
	}
}
