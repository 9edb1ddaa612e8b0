/*
 * Gives a fixed 296-byte native struct its assignment and destruction operations: __op_Assign
 * forwards the destination and source pointers to the native assign routine, and __op_Destruct
 * forwards one pointer to the native destructor.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Calvetix.GCMS
{
    [StructLayout(LayoutKind.Sequential, Size = 296)]
    [NativeCppClass]
    unsafe internal partial struct S_GCMS_SPEC
    {
        [System.Runtime.CompilerServices.SpecialName]
        public static void __op_Assign(S_GCMS_SPEC* lhs, S_GCMS_SPEC* rhs)
        {
            S_GCMS_SPEC_Assign(lhs, rhs);
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static void __op_Destruct(S_GCMS_SPEC* ptr)
        {
            destruct_S_GCMS_SPEC(ptr);
        }
    };
    
}
