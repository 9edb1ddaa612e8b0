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
        /// <summary>
        /// MSVC's vector holds three pointers: first, last and storage end. This one holds one
        /// pointer, then a count and a capacity.
        /// </summary>
        public uint* _Myfirst;
        public uint _Mysize;
        public uint _Myres;
    }
}

// The MSVC library's other types, used only through pointers and fixed offsets: each an empty
// unmanaged struct.
namespace std
{
    internal struct PairTofCalibrationTableElement { }
    internal struct S_QTFL_MASS_MIC_LIST { }
    internal struct S_QTFL_SPEC_DATA { }
    internal struct TupleCorrectionParams { }
    internal struct _Container_base0 { }
    internal struct _Exact_args_t { }
    internal struct _One_then_variadic_args_t { }
    internal struct _Really_trivial_ptr_iterator_tag { }
    internal struct _Ref_count_base { }
    internal struct _Trivially_copyable_ptr_iterator_tag { }
    internal struct aap { }
    internal struct aaq { }
    internal struct aar { }
    internal struct ace { }
    internal struct acf { }
    internal struct acj { }
    internal struct ack { }
    internal struct acn { }
    internal struct acq { }
    internal struct adg { }
    internal struct aeh { }
    internal struct aep { }
    internal struct afd { }
    internal struct agp { }
    internal struct cu { }
    internal struct dk { }
    internal struct eo { }
    internal struct ep { }
    internal struct eq { }
    internal struct et { }
    internal struct ev { }
    internal struct ex { }
    internal struct fb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct fd { }
    internal struct fe { }
    internal struct fk { }
    internal struct fm { }
    internal struct fp { }
    internal struct fv { }
    internal struct fw { }
    internal struct gd { }
    internal struct gi { }
    internal struct gl { }
    internal struct gm { }
    internal struct gn { }
    internal struct gq { }
    internal struct gt { }
    internal struct ia { }
    internal struct ic { }
    internal struct ie { }
    internal struct ig { }
    internal struct lv { }
    internal struct lw { }
    internal struct lx { }
    internal struct ly { }
    internal struct lz { }
    internal struct mb { }
    internal struct mc { }
    internal struct md { }
    internal struct mf { }
    internal struct mn { }
    internal struct mo { }
    internal struct mu { }
    internal struct nb { }
    internal struct nc { }
    internal struct nd { }
    internal struct ne { }
    internal struct nf { }
    internal struct ng { }
    internal struct nh { }
    internal struct ni { }
    internal struct nj { }
    internal struct nk { }
    internal struct nl { }
    internal struct nm { }
    internal struct nn { }
    internal struct nr { }
    internal struct ny { }
    internal struct oa { }
    internal struct od { }
    internal struct oe { }
    internal struct oh { }
    internal struct oi { }
    internal struct piecewise_construct_t { }
    internal struct po { }
    internal struct ps { }
    internal struct pt { }
    internal struct pu { }
    internal struct pv { }
    internal struct pw { }
    internal struct py { }
    internal struct qa { }
    internal struct qc { }
    internal struct qe { }
    internal struct qf { }
    internal struct qg { }
    internal struct qi { }
    internal struct qo { }
    internal struct qp { }
    internal struct qq { }
    internal struct qr { }
    internal struct qs { }
    internal struct qt { }
    internal struct qu { }
    internal struct qw { }
    internal struct qx { }
    internal struct qz { }
    internal struct ra { }
    internal struct random_access_iterator_tag { }
    internal struct rb { }
    internal struct rd { }
    internal struct re { }
    internal struct ri { }
    internal struct rj { }
    internal struct rl { }
    internal struct rm { }
    internal struct rv { }
    internal struct rw { }
    internal struct rx { }
    internal struct ry { }
    internal struct rz { }
    internal struct sa { }
    internal struct sb { }
    internal struct sc { }
    internal struct sd { }
    internal struct sk { }
    internal struct sm { }
    internal struct sn { }
    internal struct sq { }
    internal struct ss { }
    internal struct su { }
    internal struct sv { }
    internal struct sw { }
    internal struct sx { }
    internal struct tb { }
    internal struct tc { }
    internal struct tg { }
    internal struct th { }
    internal struct tk { }
    internal struct tn { }
    internal struct tp { }
    internal struct tq { }
    internal struct tt { }
    internal struct tu { }
    internal struct tv { }
    internal struct tw { }
    internal struct tx { }
    internal struct ty { }
    internal struct tz { }
    internal struct ua { }
    internal struct ub { }
    internal struct uc { }
    internal struct ud { }
    internal struct uk { }
    internal struct ul { }
    internal struct um { }
    internal struct un { }
    internal struct uo { }
    internal struct up { }
    internal struct ut { }
    internal struct uw { }
    internal struct ux { }
    internal struct uy { }
    internal struct ve { }
    internal struct vf { }
}

// The MSVC library's exported algorithm over 4-byte elements.
internal partial class Module1
{
    internal unsafe static void __std_reverse_trivially_swappable_4(void* first, void* last)
    {
        for (uint* left = (uint*)first, right = (uint*)last - 1; left < right; left++, right--)
        {
            uint value = *left;
            *left = *right;
            *right = value;
        }
    }
}
