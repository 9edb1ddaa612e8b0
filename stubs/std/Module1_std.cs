// Stand-in for the MSVC standard library's code that the QTFL module's global functions call:
// allocation, vector, string, wide string, map<wstring, int> and the algorithms, over the 32-bit
// layouts those functions use (addresses kept in 4 bytes): a vector holds the addresses of its first
// element, its end and its storage end; a string holds its text in place (16 bytes) or the address of
// its text, then its size and capacity; a map holds the address of its head node, then its size.
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    // ---- allocation

    internal unsafe static void* gyr(uint size)
    {
        // Large blocks come straight from AllocHGlobal. MSVC's allocator instead over-allocates
        // blocks of 4096 bytes and more so they align to 32 bytes, and keeps the raw address just
        // before the block.
        return (void*)Marshal.AllocHGlobal((IntPtr)size);
    }

    internal unsafe static void gtv(uint ptr)
    {
        delete((void*)ptr, 0u);
    }

    /// <summary>
    /// The byte count is the element count times the element size, with no overflow check. MSVC's
    /// allocator throws bad_array_new_length when that product would overflow.
    /// </summary>
    private unsafe static void* AllocateBytes(uint size)
    {
        if (size >= 4096u)
        {
            return gyr(size);
        }
        return size != 0 ? @new(size) : null;
    }

    private unsafe static void DeallocateBytes(int address, int size)
    {
        if (address != 0)
        {
            delete((void*)address, (uint)size);
        }
    }

    internal unsafe static std.md* dsl(std.qe* self, uint count)
    {
        return (std.md*)AllocateBytes(count * 8u);
    }

    internal unsafe static QTFL.BackgroundSpectrum.Setting* dul(std.nj* self, uint count)
    {
        return (QTFL.BackgroundSpectrum.Setting*)AllocateBytes(count * 12u);
    }

    internal unsafe static std.nn* dvg(std.rd* self, uint count)
    {
        return (std.nn*)AllocateBytes(count * 16u);
    }

    internal unsafe static S_QTFL_SPEC_DATA* dvv(std.ri* self, uint count)
    {
        return (S_QTFL_SPEC_DATA*)AllocateBytes(count * 32u);
    }

    internal unsafe static uint* dwt(std.oe* self, uint count)
    {
        return (uint*)AllocateBytes(count * 4u);
    }

    // ---- vector: the errors

    internal static void dgz() { throw new InvalidOperationException("vector too long"); }

    /// <summary>
    /// These throw .NET exceptions where the MSVC library throws std::length_error, or
    /// std::out_of_range for the subscript. C++ handlers that catch those types won't match them.
    /// </summary>
    internal static void dhk() { throw new InvalidOperationException("vector too long"); }

    internal static void dsh() { throw new InvalidOperationException("vector too long"); }

    internal static void duh() { throw new InvalidOperationException("vector too long"); }

    internal static void dvc() { throw new InvalidOperationException("vector too long"); }

    internal static void dvr() { throw new InvalidOperationException("vector too long"); }

    internal static void dwp() { throw new InvalidOperationException("vector too long"); }

    internal static void dle() { throw new IndexOutOfRangeException("invalid vector subscript"); }

    // ---- vector: storage

    // Makes room for one element at where (an address from the first element to the end) and returns
    // its address; the elements after it move up, bitwise.
    private unsafe static byte* VectorInsertSlot(void* vector, uint where, uint elementSize)
    {
        int* v = (int*)vector;
        uint offset = where - (uint)v[0];
        if (v[1] == v[2])
        {
            uint size = (uint)(v[1] - v[0]) / elementSize;
            uint capacity = (uint)(v[2] - v[0]) / elementSize;
            // There is no max_size check here. MSVC's vector throws length_error when the new size
            // would exceed max_size.
            VectorReallocate(vector, Math.Max(size + 1, capacity + capacity / 2), elementSize);
        }
        byte* slot = (byte*)v[0] + offset;
        uint tail = (uint)v[1] - (uint)slot;
        // Elements are shifted bitwise with memory copies. The library would run move constructors
        // and destructors for element types that have them.
        Buffer.MemoryCopy(slot, slot + elementSize, tail, tail);
        v[1] += (int)elementSize;
        return slot;
    }

    private unsafe static byte* VectorAppendSlot(void* vector, uint elementSize)
    {
        return VectorInsertSlot(vector, (uint)((int*)vector)[1], elementSize);
    }

    // Moves the elements, bitwise, to new storage of the given capacity.
    private unsafe static void VectorReallocate(void* vector, uint capacity, uint elementSize)
    {
        int* v = (int*)vector;
        uint bytes = (uint)(v[1] - v[0]);
        byte* storage = (byte*)AllocateBytes(capacity * elementSize);
        Buffer.MemoryCopy((void*)v[0], storage, bytes, bytes);
        DeallocateBytes(v[0], v[2] - v[0]);
        v[0] = (int)storage;
        v[1] = (int)(storage + bytes);
        v[2] = (int)(storage + capacity * elementSize);
    }

    // Frees the storage of a vector whose elements are destroyed.
    private unsafe static void VectorTidy(void* vector)
    {
        int* v = (int*)vector;
        DeallocateBytes(v[0], v[2] - v[0]);
        v[0] = 0;
        v[1] = 0;
        v[2] = 0;
    }

    internal unsafe static void dhe(std.lw* self, uint capacity)
    {
        VectorReallocate(self, capacity, 8u);
    }

    internal unsafe static void dho(std.lv* self, uint capacity)
    {
        VectorReallocate(self, capacity, 8u);
    }

    // ---- vector: construction and copies

    internal unsafe static void dfj(std.et* self, std.et* source)
    {
        int* to = (int*)self;
        int* from = (int*)source;
        uint bytes = (uint)(from[1] - from[0]);
        byte* storage = (byte*)AllocateBytes(bytes);
        Buffer.MemoryCopy((void*)from[0], storage, bytes, bytes);
        to[0] = (int)storage;
        to[1] = (int)(storage + bytes);
        to[2] = (int)(storage + bytes);
    }

    internal unsafe static void dfm(std.et* self, uint* scanNo)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        *(uint*)VectorAppendSlot(self, 4u) = *scanNo;
    }

    // A Setting's copy: each BlockParameter (24 bytes) copied whole.
    internal unsafe static void ddd(std.ic* self, std.ic* source)
    {
        int* from = (int*)source;
        uint bytes = (uint)(from[1] - from[0]);
        byte* storage = (byte*)AllocateBytes(bytes);
        for (uint offset = 0; offset < bytes; offset += 24u)
        {
            cxt((QTFL.BackgroundSpectrum.BlockParameter*)(storage + offset), (QTFL.BackgroundSpectrum.BlockParameter*)(from[0] + offset));
        }
        *(int*)self = (int)storage;
        *(int*)((nint)self + 4) = (int)(storage + bytes);
        *(int*)((nint)self + 8) = (int)(storage + bytes);
    }

    internal unsafe static void cwl(IOModuleQTFL.MassData* _Ptr, IOModuleQTFL.MassData* value)
    {
        Buffer.MemoryCopy(value, _Ptr, 36, 36);
    }

    internal unsafe static void cwl(long address, IOModuleQTFL.MassData* value)
    {
        cwl((IOModuleQTFL.MassData*)address, value);
    }

    internal unsafe static void fkt(IOModuleQTFL.MassData* self, uint flags)
    {
        if ((flags & 1u) != 0u)
        {
            delete(self, 36u);
        }
    }

    internal unsafe static double* ekk(double* _First, double* _Last, double* _Dest, std.pt* allocator)
    {
        return fhl(_First, _Last, _Dest);
    }

    internal unsafe static std.ly* ekm(std.ly* _First, std.ly* _Last, std.ly* _Dest, std.lz* allocator)
    {
        uint byteCount = (uint)((int)_Last - (int)_First);
        memmove(_Dest, _First, byteCount);
        return (std.ly*)((long)byteCount + (long)_Dest);
    }

    internal unsafe static std.md* exl(std.md* _First, std.md* _Last, std.md* _Dest, std.qe* allocator)
    {
        uint byteCount = (uint)((int)_Last - (int)_First);
        memmove(_Dest, _First, byteCount);
        return (std.md*)((long)byteCount + (long)_Dest);
    }

    // ---- vector: push_back and emplace

    internal unsafe static void cye(std.lw* self, double* value)
    {
        *(double*)VectorAppendSlot(self, 8u) = *value;
    }

    internal unsafe static void czv(std.ex* self, IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY* value)
    {
        Buffer.MemoryCopy(value, VectorAppendSlot(self, 28u), 28, 28);
    }

    internal unsafe static void daf(std.mn* self, std.md* value)
    {
        *(long*)VectorAppendSlot(self, 8u) = *(long*)value;
    }

    internal unsafe static void dbf(std.mu* self, int* value)
    {
        *(int*)VectorAppendSlot(self, 4u) = *value;
    }

    internal unsafe static void dbr(std.nd* self, CQTFLMassChromData** value)
    {
        *(int*)VectorAppendSlot(self, 4u) = *(int*)value;
    }

    internal unsafe static void dch(std.ng* self, short* value)
    {
        *(short*)VectorAppendSlot(self, 2u) = *value;
    }

    internal unsafe static void dex(std.ev* self, S_QTFL_MASS_MIC_LIST* value)
    {
        *(long*)VectorAppendSlot(self, 8u) = *(long*)value;
    }

    internal unsafe static void dda(std.ic* self, QTFL.BackgroundSpectrum.BlockParameter* value)
    {
        cxt((QTFL.BackgroundSpectrum.BlockParameter*)VectorAppendSlot(self, 24u), value);
    }

    internal unsafe static std.ly* eef(std.lv* self, uint where, int* first, int* second)
    {
        byte* slot = VectorInsertSlot(self, where, 8u);
        *(int*)slot = *first;
        *(int*)(slot + 4) = *second;
        return (std.ly*)slot;
    }

    internal unsafe static IOModuleQTFL.MassData* eeo(std.mb* self, uint where, IOModuleQTFL.MassData* value)
    {
        IOModuleQTFL.MassData* slot = (IOModuleQTFL.MassData*)VectorInsertSlot(self, where, 36u);
        cwl(slot, value);
        return slot;
    }

    internal unsafe static std.nf* efo(std.ne* self, uint where, std.nf* value)
    {
        return ekv((std.nf*)VectorInsertSlot(self, where, 16u), value);
    }

    internal unsafe static QTFL.BackgroundSpectrum.Setting* eav(std.ie* self, QTFL.BackgroundSpectrum.Setting* where, QTFL.BackgroundSpectrum.Setting* value)
    {
        QTFL.BackgroundSpectrum.Setting* slot = (QTFL.BackgroundSpectrum.Setting*)VectorInsertSlot(self, (uint)where, 12u);
        ddd((std.ic*)slot, (std.ic*)value);
        return slot;
    }

    // ---- vector: destruction

    internal unsafe static void dha(std.lw* self) { VectorTidy(self); }

    internal unsafe static void dhl(std.lv* self) { VectorTidy(self); }

    internal unsafe static void djs(std.ex* self) { VectorTidy(self); }

    internal unsafe static void djw(std.mn* self) { VectorTidy(self); }

    internal unsafe static void dkr(std.mu* self) { VectorTidy(self); }

    internal unsafe static void dkv(std.nb* self) { VectorTidy(self); }

    internal unsafe static void dkw(std.nc* self) { VectorTidy(self); }

    internal unsafe static void dky(std.nd* self) { VectorTidy(self); }

    internal unsafe static void dlb(std.ne* self) { VectorTidy(self); }

    internal unsafe static void dlf(std.ng* self) { VectorTidy(self); }

    internal unsafe static void dnu(std.ny* self) { VectorTidy(self); }

    internal unsafe static void dol(std.et* self) { VectorTidy(self); }

    internal unsafe static void dia(std.mb* self)
    {
        for (int element = *(int*)self; element != *(int*)((nint)self + 4); element += 36)
        {
            fkt((IOModuleQTFL.MassData*)element, 0u);
        }
        VectorTidy(self);
    }

    internal unsafe static void dli(std.nh* self)
    {
        for (int element = *(int*)self; element != *(int*)((nint)self + 4); element += 24)
        {
            WideStringTidy((std.eo*)element);
        }
        VectorTidy(self);
    }

    internal unsafe static void dlz(std.ic* self)
    {
        dma(self, (QTFL.BackgroundSpectrum.BlockParameter*)*(int*)self, (QTFL.BackgroundSpectrum.BlockParameter*)*(int*)((nint)self + 4));
        VectorTidy(self);
    }

    internal unsafe static void dlp(std.ie* self)
    {
        for (int element = *(int*)self; element != *(int*)((nint)self + 4); element += 12)
        {
            dlz((std.ic*)element);
        }
        VectorTidy(self);
    }

    internal unsafe static void crn(CQTFLSpectrumCondition* self)
    {
        dlp((std.ie*)((byte*)self + 20));
        dol((std.et*)((byte*)self + 8));
    }

    // ---- string

    private unsafe static sbyte* StringData(std.ep* str)
    {
        return *(uint*)((byte*)str + 20) >= 16u ? (sbyte*)*(int*)str : (sbyte*)str;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool etc(std.ep* left, std.ep* right)
    {
        return fbo(StringData(left), *(uint*)((byte*)left + 16), StringData(right), *(uint*)((byte*)right + 16));
    }

    // The first position at or after position where what stands, uint.MaxValue if none.
    internal unsafe static uint dgm(std.ep* self, sbyte* what, uint position)
    {
        uint length = 0;
        while (what[length] != 0)
        {
            length++;
        }
        uint size = *(uint*)((byte*)self + 16);
        for (uint at = position; at <= size && length <= size - at; at++)
        {
            if (fbo(StringData(self) + at, length, what, length))
            {
                return at;
            }
        }
        return uint.MaxValue;
    }

    // Replaces count characters at position with withLength characters of with.
    internal unsafe static std.ep* dgq(std.ep* self, uint position, uint count, sbyte* with, uint withLength)
    {
        // Nothing here checks that position is within the string, and count is not cut down to the
        // characters after position. std::string::replace throws out_of_range in the first case
        // and clamps count in the second. A source that lies inside this string's own text isn't
        // handled either: after a memmove, with may already point at moved characters.
        uint size = *(uint*)((byte*)self + 16);
        uint capacity = *(uint*)((byte*)self + 20);
        uint newSize = size - count + withLength;
        sbyte* data = StringData(self);
        if (newSize > capacity)
        {
            uint newCapacity = Math.Max(newSize, 16u);
            sbyte* text = (sbyte*)@new(newCapacity + 1);
            Buffer.MemoryCopy(data, text, position, position);
            Buffer.MemoryCopy(data + position + count, text + position + withLength, size - position - count, size - position - count);
            if (capacity >= 16u)
            {
                delete(data, capacity + 1);
            }
            *(int*)self = (int)text;
            *(uint*)((byte*)self + 20) = newCapacity;
            data = text;
        }
        else
        {
            memmove(data + position + withLength, data + position + count, size - position - count);
        }
        Buffer.MemoryCopy(with, data + position, withLength, withLength);
        data[newSize] = 0;
        *(uint*)((byte*)self + 16) = newSize;
        return self;
    }

    // A wide string holds 8 characters in place.
    private unsafe static ushort* WideData(std.eo* str)
    {
        return *(uint*)((byte*)str + 20) >= 8u ? (ushort*)*(int*)str : (ushort*)str;
    }

    private unsafe static void WideStringCopy(std.eo* self, std.eo* source)
    {
        uint size = *(uint*)((byte*)source + 16);
        uint capacity = Math.Max(size, 7u);
        ushort* text = capacity >= 8u ? (ushort*)@new((capacity + 1) * 2) : (ushort*)self;
        Buffer.MemoryCopy(WideData(source), text, size * 2, size * 2);
        text[size] = 0;
        if (capacity >= 8u)
        {
            *(int*)self = (int)text;
        }
        *(uint*)((byte*)self + 16) = size;
        *(uint*)((byte*)self + 20) = capacity;
    }

    private unsafe static void WideStringTidy(std.eo* self)
    {
        uint capacity = *(uint*)((byte*)self + 20);
        if (capacity >= 8u)
        {
            delete((void*)*(int*)self, (capacity + 1) * 2);
        }
        *(ushort*)self = 0;
        *(uint*)((byte*)self + 16) = 0;
        *(uint*)((byte*)self + 20) = 7;
    }

    internal unsafe static int eta(std.eo* left, std.eo* right)
    {
        uint leftSize = *(uint*)((byte*)left + 16);
        uint rightSize = *(uint*)((byte*)right + 16);
        int order = fda(WideData(left), WideData(right), Math.Min(leftSize, rightSize));
        return order != 0 ? order : leftSize.CompareTo(rightSize);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool etb(std.eo* left, ushort* right)
    {
        uint length = 0;
        while (right[length] != 0)
        {
            length++;
        }
        return fbn(WideData(left), *(uint*)((byte*)left + 16), right, length);
    }

    // ---- map<wstring, 4-byte value>: nodes of left, parent, right, colour (0 red, 1 black), nil flag,
    // then the key at 16 and the value at 40.

    private unsafe static byte* Link(byte* node, int offset)
    {
        return (byte*)*(int*)(node + offset);
    }

    private unsafe static void SetLink(byte* node, int offset, byte* target)
    {
        *(int*)(node + offset) = (int)target;
    }

    internal unsafe static int dzs(std.sc* self)
    {
        byte* head = (byte*)ead((std.vf*)self, 1u);
        SetLink(head, 0, head);
        SetLink(head, 4, head);
        SetLink(head, 8, head);
        head[12] = 1;
        head[13] = 1;
        return (int)head;
    }

    internal unsafe static void ekg(std.vf* self, std.rz* node)
    {
        delete(node, 44u);
    }

    internal unsafe static void ekg(std.vf* self, int node)
    {
        ekg(self, (std.rz*)node);
    }

    internal unsafe static void ekx(std.oh* value, uint flags)
    {
        WideStringTidy((std.eo*)value);
    }

    // find: the node holding the key, or the head.
    internal unsafe static int ejc(std.oi* self, std.eo* key)
    {
        byte* head = (byte*)*(int*)self;
        byte* found = head;
        for (byte* node = Link(head, 4); node[13] == 0;)
        {
            if (eta((std.eo*)(node + 16), key) < 0)
            {
                node = Link(node, 8);
            }
            else
            {
                found = node;
                node = Link(node, 0);
            }
        }
        return found != head && eta(key, (std.eo*)(found + 16)) >= 0 ? (int)found : (int)head;
    }

    // A red node linked to the head, holding a copy of the key and a zero value.
    internal unsafe static std.rz* fqe(std.sc* self, std.piecewise_construct_t* tag, std.ace* key, std.acf* value)
    {
        byte* node = (byte*)ead((std.vf*)self, 1u);
        byte* head = (byte*)*(int*)self;
        SetLink(node, 0, head);
        SetLink(node, 4, head);
        SetLink(node, 8, head);
        node[12] = 0;
        node[13] = 0;
        WideStringCopy((std.eo*)(node + 16), (std.eo*)*(int*)key);
        *(int*)(node + 40) = 0;
        return (std.rz*)node;
    }

    // Inserts the node where its key sorts (the hint aside) and rebalances; where the key is there
    // already the node is freed. The result is the node that holds the key.
    internal unsafe static std.sb* fqf(std.oi* self, std.sb* result, std.fk _Where, std.oh* value, std.rz* newNode)
    {
        byte* head = (byte*)*(int*)self;
        byte* node = (byte*)newNode;
        byte* parent = head;
        int side = 0;
        for (byte* cursor = Link(head, 4); cursor[13] == 0; cursor = Link(cursor, side))
        {
            int order = eta((std.eo*)value, (std.eo*)(cursor + 16));
            if (order == 0)
            {
                ekx(value, 0u);
                ekg((std.vf*)self, newNode);
                *(int*)result = (int)cursor;
                return result;
            }
            parent = cursor;
            side = order < 0 ? 0 : 8;
        }
        SetLink(node, 4, parent);
        *(int*)((nint)self + 4) += 1;
        if (parent == head)
        {
            SetLink(head, 0, node);
            SetLink(head, 4, node);
            SetLink(head, 8, node);
        }
        else
        {
            SetLink(parent, side, node);
            if (parent == Link(head, side))
            {
                SetLink(head, side, node);
            }
        }
        for (byte* x = node; Link(x, 4)[12] == 0;)
        {
            byte* up = Link(x, 4);
            byte* grand = Link(up, 4);
            int upSide = up == Link(grand, 0) ? 0 : 8;
            byte* uncle = Link(grand, 8 - upSide);
            if (uncle[12] == 0)
            {
                up[12] = 1;
                uncle[12] = 1;
                grand[12] = 0;
                x = grand;
                continue;
            }
            if (x == Link(up, 8 - upSide))
            {
                x = up;
                TreeRotate(head, x, 8 - upSide);
                up = Link(x, 4);
            }
            up[12] = 1;
            grand[12] = 0;
            TreeRotate(head, grand, upSide);
        }
        Link(head, 4)[12] = 1;
        *(int*)result = (int)node;
        return result;
    }

    // Lifts the child on the given side (0 left, 8 right) into where's place.
    private unsafe static void TreeRotate(byte* head, byte* where, int side)
    {
        byte* child = Link(where, side);
        byte* moved = Link(child, 8 - side);
        SetLink(where, side, moved);
        if (moved[13] == 0)
        {
            SetLink(moved, 4, where);
        }
        byte* parent = Link(where, 4);
        SetLink(child, 4, parent);
        if (where == Link(head, 4))
        {
            SetLink(head, 4, child);
        }
        else
        {
            SetLink(parent, where == Link(parent, 0) ? 0 : 8, child);
        }
        SetLink(child, 8 - side, where);
        SetLink(where, 4, child);
    }

    // ---- algorithms

    // unique: the end of the run of first elements that differ from the one before.
    internal unsafe static void exh(std.fd* result, std.fd _First, std.fd _Last, std.fw _Pred)
    {
        short* kept = (short*)*(int*)&_First;
        short* last = (short*)*(int*)&_Last;
        if (kept != last)
        {
            for (short* next = kept + 1; next != last; next++)
            {
                if (!ffk(&_Pred, kept, next))
                {
                    *++kept = *next;
                }
            }
            kept++;
        }
        *(int*)result = (int)kept;
    }

    // The median of three, into mid.
    internal unsafe static void gbn(short* _First, short* _Mid, short* _Last, std.fv _Pred)
    {
        if (fvk(&_Pred, _Mid, _First))
        {
            fvl(_Mid, _First);
        }
        if (fvk(&_Pred, _Last, _Mid))
        {
            fvl(_Last, _Mid);
            if (fvk(&_Pred, _Mid, _First))
            {
                fvl(_Mid, _First);
            }
        }
    }

    internal unsafe static void gbq(short* _First, int _Hole, int _Top, short* _Val, std.fv _Pred)
    {
        for (int index = (_Hole - 1) >> 1; _Top < _Hole && fvk(&_Pred, _First + index, _Val); index = (_Hole - 1) >> 1)
        {
            _First[_Hole] = _First[index];
            _Hole = index;
        }
        _First[_Hole] = *_Val;
    }
}
