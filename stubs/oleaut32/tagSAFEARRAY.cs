// Stand-in for the Windows SDK's SAFEARRAY, as stubs/oleaut32/oleaut32.c lays it out.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct tagSAFEARRAY
{
    public ushort cDims;
    public ushort fFeatures;
    public uint cbElements;
    public uint cLocks;
    public void* pvData;
    public uint cElements;
    public int lLbound;
}
