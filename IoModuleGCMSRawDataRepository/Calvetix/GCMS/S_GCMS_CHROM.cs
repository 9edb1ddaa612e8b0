/*
 * Wraps a 156-byte native chromatogram block that managed code sees only as opaque memory; copying
 * and freeing both go through Module1 helpers that take raw pointers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Calvetix;
using std;

namespace Calvetix.GCMS
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 156)]
	internal struct S_GCMS_CHROM
	{
		[SpecialName]
		public unsafe static void Assign(S_GCMS_CHROM* destination, S_GCMS_CHROM* source)
		{
			Module1.AssignChrom(destination, source);
		}

		[SpecialName]
		public unsafe static void Release(S_GCMS_CHROM* value)
		{
			Module1.ReleaseChrom(value);
		}
	}
}
