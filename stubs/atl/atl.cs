// Stand-in for ATL, whose types the QTFL module uses only through pointers: each an empty unmanaged struct.

namespace ATL
{
    internal struct of { }
}
