// Stand-in for boost (units, multiprecision, optional, scope_exit, range and their details), whose
// types the QTFL module uses only through pointers and fixed offsets: each an empty unmanaged struct.

namespace boost
{
    internal struct ew { }
    internal struct hy { }
    internal struct ln { }
    internal struct lr { }
    internal struct lu { }
    internal struct none_t
    {
        internal struct init_tag { }
    }
}

namespace boost.detail
{
    internal struct do_not_construct_out_buffer_t { }
    internal struct do_not_construct_out_stream_t { }
}

namespace boost.math.policies
{
    internal struct aam { }
}

namespace boost.mpl
{
    internal struct gj { }
}

namespace boost.multiprecision
{
    internal struct aak { }
    internal struct aby { }
}

namespace boost.multiprecision.backends
{
    /// <summary>
    /// Empty here, unlike boost's cpp_dec_float, which holds its limbs, exponent, sign, class and
    /// precision; the functions in Module1 read and write those 56 bytes at the struct's address.
    /// </summary>
    internal struct abz
    {
        internal struct initializer { }
    }
    internal struct acb { }
}

namespace boost.multiprecision.default_ops
{
    internal struct agl { }
}

namespace boost.multiprecision.detail
{
    internal struct aal { }
    internal struct aan { }
    internal struct aav { }
    internal struct abx { }
    internal struct acc { }
    internal struct acd { }
    internal struct agq { }
    internal struct divide_immediates { }
    internal struct function { }
    internal struct multiply_immediates { }
}

namespace boost.optional_detail
{
    internal struct ma { }
    internal struct me { }
    internal struct mi { }
    internal struct mp { }
    internal struct nq { }
    internal struct tr { }
    internal struct ur { }
    internal struct us { }
    internal struct va { }
}

namespace boost.optional_ns
{
    internal struct in_place_init_if_t
    {
        internal struct init_tag { }
    }
    internal struct in_place_init_t
    {
        internal struct init_tag { }
    }
}

namespace boost.scope_exit.detail
{
    internal struct mj { }
    internal struct mk { }
    internal struct ml { }
    internal struct mm { }
}

namespace boost.units
{
    internal struct mg { }
    internal struct mh { }
    internal struct nv { }
    internal struct nz { }
    internal struct ob { }
    internal struct oc { }
    internal struct one { }
    internal struct rg { }
    internal struct vh { }
    internal struct vi { }
    internal struct vj { }
    internal struct vu { }
    internal struct vv { }
    internal struct wp { }
    internal struct wq { }
    internal struct wu { }
    internal struct wv { }
    internal struct wx { }
    internal struct wy { }
    internal struct wz { }
    internal struct yl { }
    internal struct yr { }
}

namespace g
{
    internal struct wo { }
}

namespace q.__l2
{
    internal struct boost_se_guard_t_26 { }
    internal struct boost_se_params_t_26 { }
}

namespace w.__l2
{
    internal struct boost_se_guard_t_28 { }
    internal struct boost_se_params_t_28 { }
}
