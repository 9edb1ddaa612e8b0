/*
 * Collects small helpers that treat native structures as raw memory. Most reinterpret a pointer as
 * another layout-compatible type, read or write fields at fixed byte offsets, or copy a value
 * between unit-typed wrappers. A few carry real logic: a node allocator with an overflow guard, a
 * recursive tree teardown, and begin/end pointer calculations over repeated protobuf fields.
 * Pointers are stored, compared and offset as 32-bit integers throughout, so every offset assumes
 * 4-byte pointers. The class part keeps no fields of its own; many helpers return their self or
 * result argument so calls can be chained.
 */
using System;
using System.Runtime.InteropServices;

#nullable disable
internal partial class Module1
{
  /// <summary>
  /// Moves three 4-byte words from _Right into self, then zeroes all three in _Right so only self
  /// refers to the transferred contents. Returns self; dzl below does the same without returning.
  /// </summary>
  internal static unsafe std.mn* hro(std.mn* self, std.mn* _Right)
  {
    *(int*) self = *(int*) _Right;
    *(int*) ((nint) self + 4) = *(int*) ((nint) _Right + 4);
    *(int*) ((nint) self + 8) = *(int*) ((nint) _Right + 8);
    *(int*) _Right = 0;
    *(int*) ((nint) _Right + 4) = 0;
    *(int*) ((nint) _Right + 8) = 0;
    return self;
  }

  internal static unsafe void dyh(std.fe* self, int _Off)
  {
  }

  /// <summary>
  /// Returns the same address viewed as another type; no memory is read, so the target type must
  /// share the leading layout of the source.
  /// </summary>
  internal static unsafe std.tq* dyi(std.tp* self) => (std.tq*) self;

  internal static unsafe std.tq* hxm(std.tp* self) => (std.tq*) self;

  internal static unsafe int* hwb(boost.optional_detail.tr* self) => (int*) self;

  internal static unsafe int* dyj(boost.optional_detail.tr* self) => (int*) self;

  internal static unsafe void* dyk(boost.optional_detail.tr* self) => self;

  internal static unsafe std.tt* dyl(std.uw* self) => (std.tt*) self;

  internal static unsafe std.tu* dym(std.uw* self) => (std.tu*) self;

  /// <summary>
  /// Yields the address of the pointer-sized slot at byte offset 8, where htq below yields the slot
  /// at offset 0.
  /// </summary>
  internal static unsafe CQTFLDDAResultData** hwd(std.qw* self) => (CQTFLDDAResultData**) ((nint) self + 8);

  internal static unsafe CQTFLDDAResultData** htq(std.qw* self) => (CQTFLDDAResultData**) self;

  internal static unsafe std.tx* dyn(std.ux* self) => (std.tx*) self;

  /// <summary>
  /// Same offset-8 versus offset-0 pairing as hwd and htq, for this container type.
  /// </summary>
  internal static unsafe std.tw** hwf(std.tv* self) => (std.tw**) ((nint) self + 8);

  internal static unsafe std.tw** hwg(std.tv* self) => (std.tw**) self;

  internal static unsafe std.uy* dyo(std.tv* self) => (std.uy*) self;

  internal static unsafe std.qz* hwh(std.qx* self) => (std.qz*) self;

  /// <summary>
  /// Returns a fixed element-count limit; the allocator argument is never read. dys, dyv and dyw
  /// follow the same pattern with their own constants.
  /// </summary>
  internal static unsafe uint dyp(std.nj* allocator) => 357913941;

  internal static unsafe std.tz* dyq(std.ty* self) => (std.tz*) self;

  internal static unsafe std.tz* hxr(std.ty* self) => (std.tz*) self;

  internal static unsafe std.ub* dyr(std.ua* self) => (std.ub*) self;

  internal static unsafe std.ub* hxs(std.ua* self) => (std.ub*) self;

  internal static unsafe uint dys(std.rd* allocator) => 268435455;

  internal static unsafe QTFL.er* dyt(boost.optional_detail.va* self) => (QTFL.er*) self;

  internal static unsafe std.ud* dyu(std.uc* self) => (std.ud*) self;

  internal static unsafe std.ud* hxt(std.uc* self) => (std.ud*) self;

  internal static unsafe std.ri* hwo(std.uc* self) => (std.ri*) self;

  internal static unsafe uint dyv(std.ri* allocator) => 134217727;

  internal static unsafe S_QTFL_SPEC_DATA** hwp(std.rj* self) => (S_QTFL_SPEC_DATA**) ((nint) self + 8);

  internal static unsafe uint dyw(std.oe* allocator) => 1073741823;

  internal static unsafe std.uk* dyx(std.ve* self) => (std.uk*) self;

  internal static unsafe std.ul* dyy(std.ve* self) => (std.ul*) self;

  internal static unsafe CQTFLMassChromData.S_QTFL_MASS_CHROMDATA** hwu(std.rv* self) => (CQTFLMassChromData.S_QTFL_MASS_CHROMDATA**) ((nint) self + 8);

  internal static unsafe std.uk* hwv(std.rv* self) => (std.uk*) self;

  internal static unsafe std.rx* hww(std.um* self) => (std.rx*) self;

  internal static unsafe std.uo* hwz(std.un* self) => (std.uo*) self;

  internal static unsafe std.sa* hxb(std.uo* self) => (std.sa*) self;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool dyz(std.fk* self, std.fk* _Right) => *(int*) self != *(int*) _Right;

  /// <summary>
  /// Stores only the node address; the list pointer is accepted but not recorded.
  /// </summary>
  internal static unsafe std.sb* dzb(std.sb* self, std.rz* _Pnode, std.sa* _Plist)
  {
    *(int*) self = (int) _Pnode;
    return self;
  }

  /// <summary>
  /// Dereferences the first word to reach a block of node-pointer slots; dzq and dzr index into the
  /// same block.
  /// </summary>
  internal static unsafe std.rz** dzc(std.sa* self) => *(std.rz***) self;

  internal static unsafe std.vf* dzd(std.sc* self) => (std.vf*) self;

  /// <summary>
  /// Replaces the first word with whatever dzs computes from this same object.
  /// </summary>
  internal static unsafe void dze(std.sc* self) => *(int*) self = (int) dzs(self);

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool dzg(std.fm* self, std.fm* _Right) => *(int*) self == *(int*) _Right;

  internal static unsafe std.fm* dzh(std.fm* self, sbyte* _Parg, std._Container_base0* _Pstring)
  {
    *(int*) self = (int) _Parg;
    return self;
  }

  /// <summary>
  /// Advances the stored 32-bit address by _Off units of one byte, so an offset of 3 moves it three
  /// bytes.
  /// </summary>
  internal static unsafe std.gt* dzi(std.gt* self, int _Off)
  {
    *(int*) self = *(int*) self + _Off;
    return self;
  }

  internal static unsafe std.ss* hxc(std.sq* self) => (std.ss*) self;

  internal static unsafe short* dzj(boost.optional_detail.ur* self) => (short*) self;

  internal static unsafe short* hxw(boost.optional_detail.ur* self) => (short*) self;

  internal static unsafe std.sx* hxg(std.sw* self) => (std.sx*) self;

  internal static unsafe std.mn* dzk(boost.optional_detail.us* self) => (std.mn*) self;

  internal static unsafe std.tc* hxi(std.tb* self) => (std.tc*) self;

  internal static unsafe std.th* hxj(std.tg* self) => (std.th*) self;

  internal static unsafe std.tk* hvu(std.qp* self) => (std.tk*) self;

  internal static unsafe void dzl(std.mn* self, std.mn* _Right, std.cu tag)
  {
    *(int*) self = *(int*) _Right;
    *(int*) ((nint) self + 4) = *(int*) ((nint) _Right + 4);
    *(int*) ((nint) self + 8) = *(int*) ((nint) _Right + 8);
    *(int*) _Right = 0;
    *(int*) ((nint) _Right + 4) = 0;
    *(int*) ((nint) _Right + 8) = 0;
  }

  internal static unsafe int* hxn(boost.optional_detail.tr* self) => (int*) self;

  internal static unsafe void* hxo(boost.optional_detail.tr* self) => self;

  internal static unsafe std.tt* hwe(std.qw* self) => (std.tt*) self;

  internal static unsafe std.uy* dzm(std.ux* self) => (std.uy*) self;

  internal static unsafe std.uy* hxq(std.tv* self) => (std.uy*) self;

  internal static unsafe QTFL.er* dzn(boost.optional_detail.va* self) => (QTFL.er*) self;

  internal static unsafe std.uk* hxu(std.ve* self) => (std.uk*) self;

  internal static unsafe std.vf* dzo(std.uo* self) => (std.vf*) self;

  /// <summary>
  /// Runs dwz on the same address viewed as another type, then hands back self for chaining.
  /// </summary>
  internal static unsafe std.fk* dza(std.fk* self)
  {
    dwz((std.up*) self);
    return self;
  }

  /// <summary>
  /// With 4-byte pointers, adding 2 slots moves 8 bytes past the block start; dzr adds 1 slot, 4
  /// bytes.
  /// </summary>
  internal static unsafe std.rz** dzq(std.sa* self) => *(std.rz***) self + 2;

  internal static unsafe std.rz** dzr(std.sa* self) => *(std.rz***) self + 1;

  /// <summary>
  /// Tears down a linked node structure: recursion follows the link at offset 8, while the loop
  /// walks the link at offset 0, so recursion depth tracks only one branch direction.
  /// </summary>
  internal static unsafe void dzt(std.oi* self, std.rz* _Rootnode)
  {
    std.rz* next = _Rootnode;
    // A nonzero byte at offset 13 marks a terminal node; reaching one ends the walk without
    // freeing it.
    if ((int) *(sbyte*) ((nint) _Rootnode + 13) != 0)
      return;
    do
    {
      // The subtree behind offset 8 is fully released before this node is touched.
      dzt(self, *(std.rz**) ((nint) next + 8));
      // The next link is read before the node is released, because it cannot be read afterwards.
      next = *(std.rz**) next;
      // The value stored from offset 16 is handled by ekx first, then ekg releases the node
      // itself.
      ekx((std.oh*) ((nint) _Rootnode + 16), 0U);
      ekg((std.vf*) self, _Rootnode);
      _Rootnode = next;
    }
    while ((int) *(sbyte*) ((nint) next + 13) == 0);
  }

  internal static unsafe void dzu(std.fm* self, std.fm* _Right)
  {
  }

  internal static unsafe std.fm* dzv(std.fm* self, int _Off)
  {
    *(int*) self = *(int*) self + _Off;
    return self;
  }

  internal static unsafe void* hxf(boost.optional_detail.ur* self) => self;

  internal static unsafe void dzw(std.qf* self, std.qf* _Right)
  {
  }

  internal static unsafe std.tk* hxl(std.ut* self) => (std.tk*) self;

  internal static unsafe std.tt* hxp(std.uw* self) => (std.tt*) self;

  internal static unsafe std.uy* hxx(std.ux* self) => (std.uy*) self;

  internal static unsafe void* dzx(boost.optional_detail.va* self) => (void*) self;

  /// <summary>
  /// Allocates raw storage for _Count nodes of 44 bytes each and returns it untyped as a node
  /// pointer.
  /// </summary>
  internal static unsafe std.rz* ead(std.vf* self, uint _Count)
  {
    uint size = _Count * 44U;
    // 97612893 * 44 = 4294967292 still fits in 32 bits, but 97612894 * 44 would wrap, so larger
    // counts are caught here.
    if (97612893U < _Count)
    {
      // An overflowing count requests the largest possible size from gyr instead of a wrapped,
      // too-small size.
      size = uint.MaxValue;
    }
    else if (size < 4096U)
    {
      void* memory;
      // A zero count yields null without calling @new; for example 10 nodes request 440 bytes
      // here, while 100 nodes (4400 bytes) fall through to gyr.
      if (size != 0U)
        memory = (void*) @new(size);
      else
        memory = (void*) null;
      return (std.rz*) memory;
    }
    return (std.rz*) gyr(size);
  }

  /// <summary>
  /// Copies the 8-byte quantity unchanged; the tag argument only picks the overload and is never
  /// read. The following unit copies keep the same rule for their 4- or 8-byte sizes.
  /// </summary>
  internal static unsafe QTFL.er* eah(
    QTFL.er* self,
    boost.units.oc* source,
    void* tag)
  {
    *(long*) self = *(long*) source;
    return self;
  }

  internal static unsafe QTFL.es* eai(QTFL.es* self, boost.units.ob* source, void* tag)
  {
    *(int*) self = *(int*) source;
    return self;
  }

  internal static unsafe QTFL.es* eaj(QTFL.es* self, boost.units.ob* source)
  {
    *(int*) self = *(int*) source;
    return self;
  }

  internal static unsafe QTFL.ls* eak(
    QTFL.ls* self,
    boost.units.nz* source,
    void* tag)
  {
    *(int*) self = *(int*) source;
    return self;
  }

  internal static unsafe QTFL.ib* eal(QTFL.ib* self, boost.units.nv* source, void* tag)
  {
    *(long*) self = *(long*) source;
    return self;
  }

  /// <summary>
  /// Copies an 8-byte first field and the double at offset 8, 16 bytes in all.
  /// </summary>
  internal static unsafe QTFL.RawTofSpectrumPoint* eam(QTFL.RawTofSpectrumPoint* self, QTFL.RawTofSpectrumPoint* source)
  {
    *(long*) self = *(long*) source;
    *(double*) ((nint) self + 8) = *(double*) ((nint) source + 8);
    return self;
  }

  internal static unsafe boost.units.nv* ean(boost.units.nv* self, long* lhs, boost.units.vh* tag)
  {
    *(long*) self = *lhs;
    return self;
  }

  /// <summary>
  /// Places the 4-byte first value at offset 0 and the 8-byte second value at offset 8, leaving
  /// bytes 4 to 7 untouched.
  /// </summary>
  internal static unsafe std.nn* eao(std.nn* self, uint* _Val1, QTFL.ib* _Val2)
  {
    *(int*) self = *(int*) _Val1;
    *(long*) ((nint) self + 8) = *(long*) _Val2;
    return self;
  }

  internal static unsafe boost.units.vi* eap(boost.units.vi* self, uint* lhs, boost.units.vj* tag)
  {
    *(int*) self = *(int*) lhs;
    return self;
  }

  /// <summary>
  /// Clears both 8-byte halves of the 16-byte object.
  /// </summary>
  internal static unsafe std.ig* ear(std.ig* self)
  {
    *(long*) self = 0L;
    *(long*) ((nint) self + 8) = 0L;
    return self;
  }

  internal static unsafe QTFL.BackgroundSpectrum.Setting* eas(QTFL.BackgroundSpectrum.Setting* _Arg) => _Arg;

  internal static unsafe QTFL.BackgroundSpectrum.Setting* eat(QTFL.BackgroundSpectrum.Setting* _Ptr) => _Ptr;

  /// <summary>
  /// Construction in place is handed to ddd; the allocator is not used.
  /// </summary>
  internal static unsafe void eau(
    std.nj* allocator,
    QTFL.BackgroundSpectrum.Setting* _Ptr,
    QTFL.BackgroundSpectrum.Setting* value)
  {
    ddd((std.ic*) _Ptr, (std.ic*) value);
  }

  /// <summary>
  /// The element count is read from offset 0 of this field object.
  /// </summary>
  internal static unsafe int eaw(google.protobuf.kr* self) => *(int*) self;

  /// <summary>
  /// Element address = base pointer read from offset 8, plus a 4-byte header, plus index * 4; index
  /// 2 gives base + 12. No bounds check is made.
  /// </summary>
  internal static unsafe int* eax(google.protobuf.kr* self, int index) => (int*) ((nint) index * 4 + (nint) (*(int*) ((nint) self + 8)) + 4);

  internal static unsafe int eay(google.protobuf.kv* self) => *(int*) self;

  internal static unsafe uint* eaz(google.protobuf.kv* self, int index) => (uint*) ((nint) index * 4 + (nint) (*(int*) ((nint) self + 8)) + 4);

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ebb(std.ep* _Left, std.ep* _Right) => etc(_Left, _Right);

  internal static unsafe boost.units.vu* ebc(boost.units.vu* self, uint* lhs, boost.units.vv* tag)
  {
    *(int*) self = *(int*) lhs;
    return self;
  }

  /// <summary>
  /// The 32-bit source is read as unsigned, so 0xFFFFFFFF becomes 4294967295, not -1.
  /// </summary>
  internal static unsafe QTFL.er* ebd(QTFL.er* self, boost.units.vu* source, void* tag)
  {
    *(ulong*) self = (uint) *(int*) source;
    return self;
  }

  /// <summary>
  /// In these repeated-pointer fields the current size sits at offset 4.
  /// </summary>
  internal static unsafe int ebe(google.protobuf.lk* self) => *(int*) ((nint) self + 4);

  internal static unsafe QTFL.EventParam* ebf(google.protobuf.lk* self, int index) => evh((google.protobuf.@internal.RepeatedPtrFieldBase*) self, index);

  /// <summary>
  /// Computes the begin position of the element array from the storage block pointer held at offset
  /// 12.
  /// </summary>
  internal static unsafe google.protobuf.@internal.ms* ebg(google.protobuf.lk* self, google.protobuf.@internal.ms* result)
  {
    uint rep = (uint) *(int*) ((nint) self + 12);
    // Null storage gives a null begin; otherwise elements start 4 bytes into the block, after its
    // header.
    void** elements = rep == 0U ? (void**) null : (void**) (rep + 4U);
    *(int*) result = (int) elements;
    return result;
  }

  /// <summary>
  /// End position = begin + size * 4; with size 3 and storage at 0x1000, begin is 0x1004 and end is
  /// 0x1010. Empty storage gives null + size * 4.
  /// </summary>
  internal static unsafe google.protobuf.@internal.ms* ebh(google.protobuf.lk* self, google.protobuf.@internal.ms* result)
  {
    uint rep = (uint) *(int*) ((nint) self + 12);
    void** elements = rep == 0U ? (void**) null : (void**) (rep + 4U);
    *(int*) result = *(int*) ((nint) self + 4) * 4 + (int) elements;
    return result;
  }

  internal static unsafe int ebi(google.protobuf.vw* self) => *(int*) ((nint) self + 4);

  internal static unsafe QTFL.SegmentParam* ebj(google.protobuf.vw* self, int index) => evj((google.protobuf.@internal.RepeatedPtrFieldBase*) self, index);

  /// <summary>
  /// Always fetches element 0 through evk, with no check that the field is non-empty.
  /// </summary>
  internal static unsafe QTFL.SegmentParam* ebk(google.protobuf.vw* self) => evk((google.protobuf.@internal.RepeatedPtrFieldBase*) self, 0);

  internal static unsafe int ebl(google.protobuf.vy* self) => *(int*) ((nint) self + 4);

  internal static unsafe QTFL.IDTable_ID* ebm(google.protobuf.vy* self, int index) => evl((google.protobuf.@internal.RepeatedPtrFieldBase*) self, index);

  internal static unsafe int ebn(google.protobuf.ll* self) => *(int*) ((nint) self + 4);

  internal static unsafe QTFL.IDTable_Ch_ID* ebo(google.protobuf.ll* self, int index) => evm((google.protobuf.@internal.RepeatedPtrFieldBase*) self, index);

  /// <summary>
  /// Same begin rule as ebg, applied to this field type.
  /// </summary>
  internal static unsafe google.protobuf.@internal.mr* ebp(google.protobuf.ll* self, google.protobuf.@internal.mr* result)
  {
    uint rep = (uint) *(int*) ((nint) self + 12);
    void** elements = rep == 0U ? (void**) null : (void**) (rep + 4U);
    *(int*) result = (int) elements;
    return result;
  }

  /// <summary>
  /// Same end rule as ebh: begin plus four bytes per element.
  /// </summary>
  internal static unsafe google.protobuf.@internal.mr* ebq(google.protobuf.ll* self, google.protobuf.@internal.mr* result)
  {
    uint rep = (uint) *(int*) ((nint) self + 12);
    void** elements = rep == 0U ? (void**) null : (void**) (rep + 4U);
    *(int*) result = *(int*) ((nint) self + 4) * 4 + (int) elements;
    return result;
  }

  internal static unsafe int ebr(google.protobuf.vz* self) => *(int*) ((nint) self + 4);

  internal static unsafe QTFL.IDTable_Ch_inEvent_ID* ebs(google.protobuf.vz* self, int index) => evo((google.protobuf.@internal.RepeatedPtrFieldBase*) self, index);

  internal static unsafe QTFL.IDTable_Ch_inEvent_ID* ebt(google.protobuf.vz* self, int index) => evp((google.protobuf.@internal.RepeatedPtrFieldBase*) self, index);

  internal static unsafe int ebu(google.protobuf.lm* self) => *(int*) ((nint) self + 4);

  /// <summary>
  /// Same begin rule as ebg, for this field type.
  /// </summary>
  internal static unsafe google.protobuf.@internal.mq* ebv(google.protobuf.lm* self, google.protobuf.@internal.mq* result)
  {
    uint rep = (uint) *(int*) ((nint) self + 12);
    void** elements = rep == 0U ? (void**) null : (void**) (rep + 4U);
    *(int*) result = (int) elements;
    return result;
  }

  /// <summary>
  /// Same end rule as ebh, for this field type.
  /// </summary>
  internal static unsafe google.protobuf.@internal.mq* ebw(google.protobuf.lm* self, google.protobuf.@internal.mq* result)
  {
    uint rep = (uint) *(int*) ((nint) self + 12);
    void** elements = rep == 0U ? (void**) null : (void**) (rep + 4U);
    *(int*) result = *(int*) ((nint) self + 4) * 4 + (int) elements;
    return result;
  }

  internal static unsafe int ebx(google.protobuf.wh* self) => *(int*) ((nint) self + 4);

  internal static unsafe QTFL.Tuning.TofCalibrationTable_Entry* eby(google.protobuf.wh* self, int index) => evr((google.protobuf.@internal.RepeatedPtrFieldBase*) self, index);

  internal static unsafe QTFL.Tuning.TofCalibrationTable* ebz(google.protobuf.wi* self, int index) => evs((google.protobuf.@internal.RepeatedPtrFieldBase*) self, index);

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool ecb(short value) => value > (short) 0;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ech(std.eo* _Left, ushort* _Right) => etb(_Left, _Right);

  internal static unsafe boost.units.oc* eci(boost.units.oc* self, long* lhs, boost.units.vv* tag)
  {
    *(long*) self = *lhs;
    return self;
  }

  /// <summary>
  /// Returns the constant 256 for any generator; the argument is not read.
  /// </summary>
  internal static unsafe uint ecj(g.wo* rng) => 256;

  /// <summary>
  /// Clears both words before fvf runs, so fvf starts from an empty pair.
  /// </summary>
  internal static unsafe std.nk* eck(std.nk* self, Mass.MassCorrection.Cache* _Px)
  {
    *(int*) self = 0;
    *(int*) ((nint) self + 4) = 0;
    std.dk tag = default(std.dk);
    fvf(self, _Px, tag);
    return self;
  }

  internal static unsafe Mass.MassCorrection.Cache* ecl(std.nk* self) => *(Mass.MassCorrection.Cache**) self;

  internal static unsafe boost.units.ob* ecm(boost.units.ob* self, int* lhs, boost.units.wp* tag)
  {
    *(int*) self = *lhs;
    return self;
  }

  internal static unsafe boost.units.wq* eco(boost.units.wq* self, int* lhs, boost.units.vv* tag)
  {
    *(int*) self = *lhs;
    return self;
  }

  /// <summary>
  /// Sign-extends the 32-bit value, so -1 stays -1 in the 64-bit result.
  /// </summary>
  internal static unsafe QTFL.er* ecp(QTFL.er* self, boost.units.wq* source, void* tag)
  {
    *(long*) self = (long) *(int*) source;
    return self;
  }

  /// <summary>
  /// Returns the pointer to the larger value; on a tie the left pointer is kept. eda below is
  /// identical.
  /// </summary>
  internal static unsafe int* ecr(int* _Left, int* _Right) => *_Left < *_Right ? _Right : _Left;

  internal static unsafe std.eq* ecs(std.eq* self, long* _Val1, long* _Val2)
  {
    *(long*) self = *_Val1;
    *(long*) ((nint) self + 8) = *_Val2;
    return self;
  }

  internal static unsafe std.eq* ect(std.eq* self, long* _Val1, long* _Val2)
  {
    *(long*) self = *_Val1;
    *(long*) ((nint) self + 8) = *_Val2;
    return self;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ecu(sbyte* _Left, std.ep* _Right) => !etc(_Right, _Left);

  /// <summary>
  /// Converts the 64-bit integer to double; values beyond 2^53 may lose low bits.
  /// </summary>
  internal static unsafe QTFL.wr* ecv(QTFL.wr* self, boost.units.oc* source, void* tag)
  {
    *(double*) self = (double) *(long*) source;
    return self;
  }

  internal static unsafe QTFL.wr* ecw(QTFL.wr* self, boost.units.mh* source, void* tag)
  {
    *(double*) self = *(double*) source;
    return self;
  }

  internal static unsafe QTFL.ws* ecy(QTFL.ws* self, boost.units.ob* source, void* tag)
  {
    *(double*) self = (double) *(int*) source;
    return self;
  }

  internal static unsafe int* eda(int* _Left, int* _Right) => *_Left < *_Right ? _Right : _Left;

  internal static unsafe boost.units.wu* edc(boost.units.wu* self, int* lhs, boost.units.wp* tag)
  {
    *(int*) self = *lhs;
    return self;
  }

  internal static unsafe QTFL.es* edd(QTFL.es* self, boost.units.wu* source, void* tag)
  {
    *(int*) self = *(int*) source;
    return self;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ede(boost.units.wv* val1, boost.units.wv* val2) => *(int*) val1 > *(int*) val2;

  /// <summary>
  /// Subtracts in place and returns self; there is no overflow check.
  /// </summary>
  internal static unsafe boost.units.wv* edf(boost.units.wv* self, boost.units.wv* source)
  {
    *(int*) self -= *(int*) source;
    return self;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool edg(boost.units.wv* val1, boost.units.wv* val2) => *(int*) val1 >= *(int*) val2;

  /// <summary>
  /// Writes lhs + rhs into self; self may alias either operand, because both are read before the
  /// write.
  /// </summary>
  internal static unsafe boost.units.wv* edh(boost.units.wv* self, boost.units.wv* lhs, boost.units.wv* rhs)
  {
    *(int*) self = *(int*) lhs + *(int*) rhs;
    return self;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool edi(boost.units.wv* val1, boost.units.wv* val2) => *(int*) val1 <= *(int*) val2;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool edk(boost.units.wx* val1, boost.units.wx* val2) => *(int*) val1 == *(int*) val2;

  internal static unsafe boost.units.nz* edl(boost.units.nz* self, int* lhs, boost.units.wy* tag)
  {
    *(int*) self = *lhs;
    return self;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool edm(boost.units.ob* val1, boost.units.ob* val2) => *(int*) val1 < *(int*) val2;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool edn(boost.units.ob* val1, boost.units.ob* val2) => *(int*) val1 > *(int*) val2;

  /// <summary>
  /// The conversion is done by ecn, which writes into the caller-supplied result.
  /// </summary>
  internal static unsafe QTFL.er* edo(QTFL.es* self, QTFL.er* result)
  {
    ecn(result, (boost.units.ob*) self);
    return result;
  }

  internal static unsafe std.nf* edp(std.nf* self, QTFL.er* _Val1, QTFL.er* _Val2)
  {
    *(long*) self = *(long*) _Val1;
    *(long*) ((nint) self + 8) = *(long*) _Val2;
    return self;
  }

  /// <summary>
  /// Returns the pointer to the smaller value; when equal, _Right &gt;= _Left holds and the left
  /// pointer is kept.
  /// </summary>
  internal static unsafe int* edq(int* _Left, int* _Right) => *_Right >= *_Left ? _Left : _Right;

  internal static unsafe boost.units.mh* edr(boost.units.mh* self, double* lhs, boost.units.vv* tag)
  {
    *(double*) self = *lhs;
    return self;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool eds(boost.ew* x, boost.none_t tag) => *(byte*) x != 0;

  /// <summary>
  /// The short goes at offset 0 and the int at offset 4, leaving bytes 2 and 3 untouched.
  /// </summary>
  internal static unsafe std.md* edt(std.md* self, short* _Val1, int* _Val2)
  {
    *(short*) self = *_Val1;
    *(int*) ((nint) self + 4) = *_Val2;
    return self;
  }

  internal static unsafe boost.units.wz* edu(boost.units.wz* self, double* lhs, boost.units.wy* tag)
  {
    *(double*) self = *lhs;
    return self;
  }

  internal static unsafe QTFL.xa* edv(QTFL.xa* self, boost.units.wz* source, void* tag)
  {
    *(double*) self = *(double*) source;
    return self;
  }

  /// <summary>
  /// Byte 0 is a presence flag and the short lives at offset 2.
  /// </summary>
  internal static unsafe boost.lu* edy(boost.lu* self, short* val)
  {
    // Both branches store the value; the second also raises the flag, so after the call the object
    // always holds val. edz below behaves the same.
    if (*(bool*) self)
    {
      *(short*) ((nint) self + 2) = *val;
    }
    else
    {
      *(short*) ((nint) self + 2) = *val;
      *(bool*) self = true;
    }
    return self;
  }

  internal static unsafe boost.lu* edz(boost.lu* self, short* val)
  {
    if (*(bool*) self)
    {
      *(short*) ((nint) self + 2) = *val;
    }
    else
    {
      *(short*) ((nint) self + 2) = *val;
      *(bool*) self = true;
    }
    return self;
  }

  /// <summary>
  /// Forwards the range to exh with a default tag value chosen for overload selection.
  /// </summary>
  internal static unsafe std.fd* eeb(std.fd* self, std.fd _First, std.fd _Last)
  {
    std.fw tag = default(std.fw);
    exh(self, _First, _Last, tag);
    return self;
  }

  internal static unsafe int* eec(int* _Arg) => _Arg;

  internal static unsafe std.ly* eed(std.ly* _Ptr) => _Ptr;

  /// <summary>
  /// Constructs a two-int pair in place at _Ptr, first at offset 0 and second at offset 4.
  /// </summary>
  internal static unsafe void eee(std.lz* allocator, std.ly* _Ptr, int* first, int* second)
  {
    *(int*) _Ptr = *first;
    *(int*) ((nint) _Ptr + 4) = *second;
  }

  internal static unsafe std.nf* eeg(std.nf* self, QTFL.er* _Val1, QTFL.er* _Val2)
  {
    *(long*) self = *(long*) _Val1;
    *(long*) ((nint) self + 8) = *(long*) _Val2;
    return self;
  }

  internal static unsafe double* eeh(double* _Arg) => _Arg;

  internal static unsafe double* eei(double* _Ptr) => _Ptr;

  /// <summary>
  /// Assigns the double through the pointer; the allocator is ignored. efe, efv and efy do the same
  /// for their element types.
  /// </summary>
  internal static unsafe void eej(std.pt* allocator, double* _Ptr, double* value) => *_Ptr = *value;

  internal static unsafe IOModuleQTFL.MassData* eel(IOModuleQTFL.MassData* _Arg) => _Arg;

  internal static unsafe IOModuleQTFL.MassData* eem(IOModuleQTFL.MassData* _Ptr) => _Ptr;

  /// <summary>
  /// Copying the element is left to cwl.
  /// </summary>
  internal static unsafe void een(std.qa* allocator, IOModuleQTFL.MassData* _Ptr, IOModuleQTFL.MassData* value) => cwl(_Ptr, value);

  internal static unsafe IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY* eep(IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY* _Arg) => _Arg;

  internal static unsafe IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY* eeq(IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY* _Ptr) => _Ptr;

  internal static unsafe std.mn* eet(std.mn* t) => t;

  internal static unsafe std.qg* eeu(std.qg* _Val) => _Val;

  internal static unsafe std.md* eev(std.md* _Arg) => _Arg;

  internal static unsafe std.md* eew(std.md* _Ptr) => _Ptr;

  /// <summary>
  /// Starts the container with all three words zero; the allocator argument is not stored.
  /// </summary>
  internal static unsafe std.qf* eez(std.qf* self, std.qe* _Al)
  {
    *(int*) self = 0;
    *(int*) ((nint) self + 4) = 0;
    *(int*) ((nint) self + 8) = 0;
    return self;
  }

  /// <summary>
  /// Forwards the relocation to exl, passing self reinterpreted as its allocator type.
  /// </summary>
  internal static unsafe std.md* efa(std.mn* self, std.md* _First, std.md* _Last, std.md* _Dest) => exl(_First, _Last, _Dest, (std.qe*) self);

  internal static unsafe int* efb(int* t) => t;

  internal static unsafe int* efc(int* _Arg) => _Arg;

  internal static unsafe int* efd(int* _Ptr) => _Ptr;

  internal static unsafe void efe(std.qu* allocator, int* _Ptr, int* value) => *_Ptr = *value;

  internal static unsafe CQTFLMassChromData** efg(CQTFLMassChromData** _Arg) => _Arg;

  internal static unsafe CQTFLMassChromData** efh(CQTFLMassChromData** _Ptr) => _Ptr;

  /// <summary>
  /// Copies a single pointer value from value into _Ptr.
  /// </summary>
  internal static unsafe void efi(std.py* allocator, CQTFLMassChromData** _Ptr, CQTFLMassChromData** value) => *(CQTFLMassChromData***) _Ptr = *(CQTFLMassChromData***) value;

  internal static unsafe std.nf* efk(std.nf* _Arg) => _Arg;

  internal static unsafe std.nf* efl(std.nf* _Arg) => _Arg;

  internal static unsafe std.nf* efm(std.nf* _Ptr) => _Ptr;

  /// <summary>
  /// Copies the 16-byte pair as two 8-byte halves.
  /// </summary>
  internal static unsafe void efn(std.qi* allocator, std.nf* _Ptr, std.nf* value)
  {
    *(long*) _Ptr = *(long*) value;
    *(long*) ((nint) _Ptr + 8) = *(long*) ((nint) value + 8);
  }

  internal static unsafe std.qr* efp(std.qr* _Val) => _Val;

  internal static unsafe std.qr* efq(std.qr* _Val) => _Val;

  /// <summary>
  /// Copies the bytes between _First and _Last to _Dest with memmove, so overlapping ranges are
  /// handled.
  /// </summary>
  internal static unsafe short* efr(short* _First, short* _Last, short* _Dest)
  {
    // The span is measured in bytes, not elements; three shorts give 6.
    uint num = (uint) ((int) _Last - (int) _First);
    memmove((void*) _Dest, (void*) _First, num);
    // Returns the address just past the last copied element, _Dest plus the byte count.
    return (short*) ((int) num + (int) _Dest);
  }

  internal static unsafe short* efs(short* _Arg) => _Arg;

  internal static unsafe short* eft(short* _Arg) => _Arg;

  internal static unsafe short* efu(short* _Ptr) => _Ptr;

  internal static unsafe void efv(std.qs* allocator, short* _Ptr, short* value) => *_Ptr = *value;

  internal static unsafe short* efx(short* _Arg) => _Arg;

  internal static unsafe void efy(std.qs* allocator, short* _Ptr, short* value) => *_Ptr = *value;
}
