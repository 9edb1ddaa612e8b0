// Stand-in for the Windows SDK: COM's IStream, which the QTFL module uses only through pointers, and
// the COM task allocator's free and realloc, called with the 32-bit addresses the module keeps, over
// the runtime's CoTaskMem functions.
using System;
using System.Runtime.InteropServices;

internal struct IStream { }

internal partial class Module1
{
    internal unsafe static void CoTaskMemFree(uint pv)
    {
        Marshal.FreeCoTaskMem((IntPtr)pv);
    }

    internal unsafe static void* CoTaskMemRealloc(int pv, uint cb)
    {
        return (void*)Marshal.ReAllocCoTaskMem((IntPtr)pv, (int)cb);
    }
}
