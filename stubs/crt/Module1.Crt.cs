// Stand-in for the C runtime's operator new and operator delete, as the module's global functions
// call them: a real allocation and free of unmanaged memory.
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    internal unsafe static void* @new(uint size)
    {
        return (void*)Marshal.AllocHGlobal((IntPtr)size);
    }

    internal unsafe static void delete(void* ptr, uint size)
    {
        Marshal.FreeHGlobal((IntPtr)ptr);
    }
}
