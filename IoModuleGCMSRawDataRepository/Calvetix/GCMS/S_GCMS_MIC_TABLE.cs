/*
 * Opaque 32-byte native MIC table block; Assign copies one block into another through
 * Module1.AssignMicTable, and this struct declares no release helper.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Calvetix.GCMS;

namespace Calvetix.GCMS
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct S_GCMS_MIC_TABLE
	{
		[SpecialName]
		public unsafe static void Assign(S_GCMS_MIC_TABLE* destination, S_GCMS_MIC_TABLE* source)
		{
			Module1.AssignMicTable(destination, source);
		}
	}
}
