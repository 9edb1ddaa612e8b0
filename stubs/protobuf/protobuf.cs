// Stand-in for the protobuf runtime, whose types the QTFL module uses only through pointers and
// fixed offsets: each an empty unmanaged struct.

namespace google.protobuf
{
    internal struct Arena { }
    internal struct GlobalCleaner { }
    internal struct kr { }
    internal struct kv
    {
        internal struct Rep { }
    }
    internal struct lk { }
    internal struct ll { }
    internal struct lm { }
    internal struct vw { }
    internal struct vy { }
    internal struct vz { }
    internal struct wh { }
    internal struct wi { }
}

namespace google.protobuf.@internal
{
    internal struct ArenaStringPtr { }
    internal struct RepeatedPtrFieldBase { }
    internal struct mq { }
    internal struct mr { }
    internal struct ms { }
}
