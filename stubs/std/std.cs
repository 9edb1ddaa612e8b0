// Stand-in for the C++ standard library's types, laid out as the library's code uses them, with
// 64-bit pointers where the MSVC builds had 32-bit ones.
using System.Runtime.InteropServices;

namespace std
{
    // std::string: text shorter than the buffer stands in it, longer text in a heap block whose
    // pointer the buffer holds; then the size and the capacity.
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal unsafe struct basic_string
    {
        public const int BufferSize = 16;
        public fixed sbyte _Buf[BufferSize];
        public uint _Mysize;
        public uint _Myres;

        public static sbyte* c_str(basic_string* str)
        {
            return str->_Myres >= BufferSize ? *(sbyte**)str->_Buf : str->_Buf;
        }
    }

    // std::vector<unsigned int>: the elements, their count and the capacity.
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct UIntVector
    {
        public uint* _Myfirst;
        public uint _Mysize;
        public uint _Myres;
    }
}
