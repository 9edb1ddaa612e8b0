// Stand-in for the C and C++ runtime: operator new and delete (a real allocation and free of
// unmanaged memory), memmove, C++/CLI's atexit (over ModuleSupport.ModuleUninitializer), as the module's
// global functions call them, and RTTI's type_info, which the module uses only through pointers.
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

    internal unsafe static void* memmove(void* destination, void* source, uint count)
    {
        Buffer.MemoryCopy(source, destination, count, count);
        return destination;
    }

    // C++/CLI's atexit: the function runs when the process exits.
    internal unsafe static int _atexit_m(delegate*<void> function)
    {
        ModuleSupport.ModuleUninitializer._ModuleUninitializer.AddHandler((source, arguments) => function());
        return 0;
    }
}

internal struct type_info { }
