/*
 * Provides static helpers that read, write and build fields of native structures by raw byte
 * offset from a self pointer. Most members reinterpret one fixed offset. Element getters pass the
 * repeated field at offset 8 of the owner, with an index, to a shared per-type accessor. Several
 * getters create a sub-object on first use: they allocate it, construct it, store the pointer in
 * the owner's slot and return that same pointer on later calls. Pointer slots sit 4 bytes apart
 * and container elements are 12 bytes, so these offsets fit only a layout with 4-byte pointers.
 * One text routine measures two zero-terminated byte strings and repeats a dgm/dgq cycle over
 * result.
 */
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Returns self unchanged; nothing is written, so the pointee keeps whatever bytes it already
    /// had.
    /// </summary>
    internal static boost.units.one* cop(boost.units.one* self)
    {
        return self;
    }

    /// <summary>
    /// Returns result as given without reading left or right.
    /// </summary>
    internal static boost.units.one* coq(boost.units.one* result, boost.units.one* left, boost.units.one* right)
    {
        return result;
    }

    /// <summary>
    /// Same shape as coq: result comes back as passed, and neither operand is read.
    /// </summary>
    internal static boost.units.one* cor(boost.units.one* result, boost.units.one* left, boost.units.one* right)
    {
        return result;
    }

    /// <summary>
    /// Yields the constant 1 whatever value points to; value is never dereferenced, so a null
    /// argument does not fault here.
    /// </summary>
    internal static double cos(boost.units.one* value)
    {
        return 1;
    }

    internal static double cot()
    {
        return .1;
    }

    internal static double cou()
    {
        return 10;
    }

    /// <summary>
    /// Measures both zero-terminated inputs by scanning for the 0 byte. It then asks dgm for a
    /// position in result and calls dgq at that position, repeating until dgm yields uint.MaxValue.
    /// Both inputs must be terminated, or the scans run past their buffers.
    /// </summary>
    internal static void coy(std.ep* result, sbyte* what, sbyte* with)
    {
        sbyte* end = what;
        while (*end != 0)
        {
            end++;
        }
        // The pointer difference counts bytes before the terminator; for "abc" the scan stops at
        // offset 3, so whatLength is 3.
        uint whatLength = (uint)(end - what);

        end = with;
        while (*end != 0)
        {
            end++;
        }
        uint withLength = (uint)(end - with);

        // The first search starts at 0; if it already yields uint.MaxValue, the loop body never
        // runs.
        uint position = dgm(result, what, 0u);

        while (position != uint.MaxValue)
        {
            dgq(result, position, whatLength, with, withLength);
            // The next search starts withLength bytes after the hit: with a hit at 2 and
            // withLength 2, it begins at 4. When with is empty, the search restarts at the same
            // position.
            position = dgm(result, what, withLength + position);
        }
    }

    internal static boost.detail.do_not_construct_out_stream_t* cpt(
        boost.detail.do_not_construct_out_stream_t* self,
        boost.detail.do_not_construct_out_buffer_t* buffer)
    {
        return self;
    }

    /// <summary>
    /// Stores use_centroid in byte 0 and use_profile in byte 1 of self, one byte each, matching the
    /// U1 marshalling, and returns self.
    /// </summary>
    internal static SpectrumDataType* cpw(
        SpectrumDataType* self,
        [MarshalAs(UnmanagedType.U1)] bool use_centroid,
        [MarshalAs(UnmanagedType.U1)] bool use_profile)
    {
        *(bool*)self = use_centroid;
        *(bool*)((byte*)self + 1) = use_profile;
        return self;
    }

    /// <summary>
    /// Sets both flag bytes, 0 and 1, to 1.
    /// </summary>
    internal static SpectrumDataType* CreateSpectrumDataType(
        SpectrumDataType* a)
    {
        *(sbyte*)a = 1;
        *(sbyte*)((byte*)a + 1) = 1;
        return a;
    }

    /// <summary>
    /// Sets byte 0 to 1 and byte 1 to 0, the layout cpw writes for use_centroid true and
    /// use_profile false.
    /// </summary>
    internal static SpectrumDataType* CreateCentroidDataType(
        SpectrumDataType* a)
    {
        *(sbyte*)a = 1;
        *(sbyte*)((byte*)a + 1) = 0;
        return a;
    }

    internal static void cpz(
        CQTFLMassMICTable* self,
        S_QTFL_MASS_MIC_LIST* list)
    {
        // Hands dex the member at offset 0. cqa does the same for the member at offset 12, and cqb
        // and cqc return those two addresses.
        dex((std.ev*)self, list);
    }

    internal static void cqa(
        CQTFLMassMICTable* self,
        S_QTFL_MASS_MIC_LIST* list)
    {
        dex((std.ev*)((byte*)self + 12), list);
    }

    internal static std.ev* cqb(CQTFLMassMICTable* self)
    {
        return (std.ev*)self;
    }

    internal static std.ev* cqc(CQTFLMassMICTable* self)
    {
        return (std.ev*)((byte*)self + 12);
    }

    /// <summary>
    /// Passes self to dnu, reinterpreted as the std.ny at offset 0.
    /// </summary>
    internal static void cqd(CQTFLMassChromData* self)
    {
        dnu((std.ny*)self);
    }

    internal static uint cqe(CQTFLMassChromData* self)
    {
        // Divides the difference of the ints at offsets 4 and 0 by 12, counting 12-byte elements:
        // 1000 and 1036 give 3. Equal words give 0.
        return (uint)((*(int*)((byte*)self + 4) - *(int*)self) / 12);
    }

    /// <summary>
    /// Writes the int at offset 12 to min and the int at offset 16 to max; both out pointers must
    /// be writable.
    /// </summary>
    internal static void cqf(
        CQTFLMassChromData* self,
        int* min,
        int* max)
    {
        *min = *(int*)((byte*)self + 12);
        *max = *(int*)((byte*)self + 16);
    }

    /// <summary>
    /// Returns self untouched and ignores tag; cqh and cqi follow the same pattern.
    /// </summary>
    internal static boost.none_t* cqg(
        boost.none_t* self, boost.none_t.init_tag tag)
    {
        return self;
    }

    internal static boost.optional_ns.in_place_init_t* cqh(
        boost.optional_ns.in_place_init_t* self,
        boost.optional_ns.in_place_init_t.init_tag tag)
    {
        return self;
    }

    internal static boost.optional_ns.in_place_init_if_t* cqi(
        boost.optional_ns.in_place_init_if_t* self,
        boost.optional_ns.in_place_init_if_t.init_tag tag)
    {
        return self;
    }

    internal static CMassSpectrumState.ID cqj(
        CMassSpectrumState* self)
    {
        // Reinterprets the first int of self as an ID value with no range check.
        return (CMassSpectrumState.ID)(*(int*)self);
    }

    internal static uint cql(CQTFLMassSpecData* self)
    {
        // Shifts the difference of the ints at 108 and 104 right by 5, that is divides by 32,
        // counting 32-byte elements: 2000 and 2096 give 3. cqm does the same for the pair at 120
        // and 124.
        return (uint)((*(int*)((byte*)self + 108) -
                       *(int*)((byte*)self + 104)) >> 5);
    }

    internal static uint cqm(CQTFLMassSpecData* self)
    {
        return (uint)((*(int*)((byte*)self + 124) -
                       *(int*)((byte*)self + 120)) >> 5);
    }

    /// <summary>
    /// Clears the first byte when it is nonzero; a zero byte is left unwritten.
    /// </summary>
    internal static void cqn(boost.hy* self)
    {
        if (*(byte*)self != 0)
        {
            *(sbyte*)self = 0;
        }
    }

    /// <summary>
    /// Copies 8 bytes from mz to offset 0 and 8 bytes from tof to offset 8, giving a 16-byte pair.
    /// </summary>
    internal static PairTofCalibrationTableElement* cqp(
        PairTofCalibrationTableElement* self, QTFL.er* mz, QTFL.ib* tof)
    {
        *(long*)self = *(long*)mz;
        *(long*)((byte*)self + 8) = *(long*)tof;
        return self;
    }

    /// <summary>
    /// Places the four doubles in argument order at offsets 0, 8, 16 and 24.
    /// </summary>
    internal static TupleCorrectionParams* cqq(
        TupleCorrectionParams* self,
        double init_massshift,
        double time_constant,
        double angular_frequency,
        double _topology)
    {
        *(double*)self = init_massshift;
        *(double*)((byte*)self + 8) = time_constant;
        *(double*)((byte*)self + 16) = angular_frequency;
        *(double*)((byte*)self + 24) = _topology;
        return self;
    }

    internal static SpectrumScanNo* cqr(
        SpectrumScanNo* self, std.et* multi_scanNo)
    {
        // Hands dfj self, reinterpreted as the std.et at its start, together with multi_scanNo;
        // the overload taking a SpectrumScanNo source does the same.
        dfj((std.et*)self, multi_scanNo);
        return self;
    }

    internal static std.et* cqt(SpectrumScanNo* self)
    {
        return (std.et*)self;
    }

    internal static QTFL.BackgroundSpectrum.BlockParameter* cqu(
        QTFL.BackgroundSpectrum.BlockParameter* self, uint* scanNo)
    {
        // Passes scanNo to dfm on the std.et at offset 0; the weight sits apart at offset 16,
        // written by cqw.
        dfm((std.et*)self, scanNo);
        return self;
    }

    internal static QTFL.BackgroundSpectrum.BlockParameter* cqv(
        QTFL.BackgroundSpectrum.BlockParameter* self,
        std.et* scanNoList)
    {
        dfj((std.et*)self, scanNoList);
        return self;
    }

    /// <summary>
    /// Stores weight at offset 16. The scan list occupies the start of self, as cqx shows by
    /// returning self.
    /// </summary>
    internal static QTFL.BackgroundSpectrum.BlockParameter* cqw(
        QTFL.BackgroundSpectrum.BlockParameter* self, double weight)
    {
        *(double*)((byte*)self + 16) = weight;
        return self;
    }

    internal static std.et* cqx(QTFL.BackgroundSpectrum.BlockParameter* self)
    {
        return (std.et*)self;
    }

    internal static QTFL.BackgroundSpectrum.Setting* cqy(
        QTFL.BackgroundSpectrum.Setting* self)
    {
        // Runs cxp on self and returns self, so the call can start a chain.
        cxp(self);
        return self;
    }

    internal static QTFL.BackgroundSpectrum.Setting* cqz(
        QTFL.BackgroundSpectrum.Setting* self, QTFL.BackgroundSpectrum.BlockParameter* param)
    {
        // Adds param through dda only when its first two int words differ; when they are equal,
        // self is returned unchanged. crg applies the same test to a Setting.
        if (*(int*)param != *(int*)((byte*)param + 4))
        {
            dda((std.ic*)self, param);
        }

        return self;
    }

    internal static std.ic* cra(QTFL.BackgroundSpectrum.Setting* self)
    {
        // Returns self as std.ic, the same address that dda receives from cqz.
        return (std.ic*)self;
    }

    internal static CQTFLSpectrumCondition* crc(
        CQTFLSpectrumCondition* self)
    {
        *(sbyte*)((byte*)self + 1) = 0;
        return self;
    }

    internal static CQTFLSpectrumCondition* crd(
        CQTFLSpectrumCondition* self)
    {
        *(sbyte*)((byte*)self + 32) = 1;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool cre(CQTFLSpectrumCondition* self)
    {
        return *(byte*)((byte*)self + 32) != 0;
    }

    internal static SpectrumScanNo* crf(
        CQTFLSpectrumCondition* self)
    {
        // The scan-number object sits at offset 8 of the condition.
        return (SpectrumScanNo*)((byte*)self + 8);
    }

    internal static CQTFLSpectrumCondition* crg(CQTFLSpectrumCondition* self,
                                                QTFL.BackgroundSpectrum.Setting* backgroundSetting)
    {
        // Appends backgroundSetting to the container at offset 20 through crh; it is skipped when
        // the setting's first two int words are equal.
        if (*(int*)backgroundSetting != *(int*)((byte*)backgroundSetting + 4))
        {
            crh((std.ie*)((byte*)self + 20), backgroundSetting);
        }

        return self;
    }

    internal static void crh(
        std.ie* self,
        QTFL.BackgroundSpectrum.Setting* value)
    {
        // The word at offset 4 is the next free slot and the word at offset 8 is the limit. While
        // they differ, ddd builds a copy in place and offset 4 advances by one 12-byte element.
        // Otherwise eav takes the same slot and value.
        var availablePosition = *(QTFL.BackgroundSpectrum.Setting**)((byte*)self + 4);
        if (*(QTFL.BackgroundSpectrum.Setting**)((byte*)self + 8) != availablePosition)
        {
            ddd((std.ic*)availablePosition, (std.ic*)value);
            *(int*)((byte*)self + 4) += 12;
        }
        else
        {
            eav(self, availablePosition, value);
        }
    }

    internal static void cri(
        std.ie* self,
        QTFL.BackgroundSpectrum.Setting* value)
    {
        // Takes the same in-place path as crh but never compares with offset 8, so the caller must
        // already know that 12 more bytes fit.
        var availablePosition = *(QTFL.BackgroundSpectrum.Setting**)((byte*)self + 4);
        ddd((std.ic*)availablePosition, (std.ic*)value);
        *(int*)((byte*)self + 4) += 12;
    }

    internal static SpectrumScanNo* cqr(SpectrumScanNo* self, SpectrumScanNo* source)
    {
        dfj((std.et*)self, (std.et*)source);
        return self;
    }

    internal static void crj(SpectrumScanNo* self)
    {
        dol((std.et*)self);
    }

    /// <summary>
    /// Copies three 8-byte words and then the single byte at offset 24, 25 bytes in all; bytes
    /// after offset 24 are not copied.
    /// </summary>
    internal static QTFL.IntegrationConversionParams* crl(
        QTFL.IntegrationConversionParams* self, QTFL.IntegrationConversionParams* source)
    {
        *(long*)self = *(long*)source;
        *(long*)((byte*)self + 8) = *(long*)((byte*)source + 8);
        *(long*)((byte*)self + 16) = *(long*)((byte*)source + 16);
        *(byte*)((byte*)self + 24) = *(byte*)((byte*)source + 24);
        return self;
    }

    /// <summary>
    /// Copies the first 16 bytes of source as two 8-byte words.
    /// </summary>
    internal static std.ig* cro(std.ig* self, std.ig* source)
    {
        *(long*)self = *(long*)source;
        *(long*)((byte*)self + 8) = *(long*)((byte*)source + 8);
        return self;
    }

    internal static void crr()
    {
        // Registers crt with _atexit_m so that hqc runs at exit; crs calls hqc directly instead.
        _atexit_m(&crt);
    }

    internal static void crs(google.protobuf.GlobalCleaner* self)
    {
        hqc();
    }

    internal static void crt()
    {
        hqc();
    }

    internal static uint cru(uint n)
    {
        // Rounds n up to a multiple of 8 by adding 7 and clearing the low three bits: 13 gives 16,
        // 16 stays 16, 0 stays 0. In the default unchecked context, values above 0xFFFFFFF8 wrap
        // to 0.
        return (n + 7u) & ~7u;
    }

    internal static void crv(google.protobuf.Arena* self, type_info* allocated_type, uint n)
    {
        // Calls hqb only when the int at offset 72 is nonzero; otherwise nothing happens.
        if (*(int*)((byte*)self + 72) != 0)
        {
            hqb(self, allocated_type, n);
        }
    }

    internal static std.ep* crw(google.protobuf.@internal.ArenaStringPtr* self)
    {
        // Returns the pointer held in the first word of self, without a null check.
        return *(std.ep**)self;
    }

    internal static int crx(google.protobuf.@internal.RepeatedPtrFieldBase* self)
    {
        // Reads the int at offset 4 of the base. csw, cty, cue, cuj and cux read offset 12 of an
        // owner whose base sits at offset 8, which is the same word.
        return *(int*)((byte*)self + 4);
    }

    internal static void** cry(google.protobuf.@internal.RepeatedPtrFieldBase* self)
    {
        // The word at offset 12 points to a block whose elements start 4 bytes in. A null block
        // yields null, not address 4, so callers must check before indexing.
        var rep = *(byte**)((byte*)self + 12);
        return rep != null ? (void**)(rep + 4) : null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool crz(Mass.DDAFilterParameter* self)
    {
        // Fields read here: doubles at 8, 16, 32 and 40; ints at 24, 28, 48, 56 and 60; flag bytes
        // at 52 to 55; a 64-bit value at 64. A flag counts as true for any nonzero byte.
        return *(byte*)((byte*)self + 52) != 0;
    }

    internal static Mass.PrecursorMassType csa(Mass.DDAFilterParameter* self)
    {
        return (Mass.PrecursorMassType)(*(int*)((byte*)self + 24));
    }

    internal static double csb(Mass.DDAFilterParameter* self)
    {
        return *(double*)((byte*)self + 8);
    }

    internal static double csc(Mass.DDAFilterParameter* self)
    {
        return *(double*)((byte*)self + 16);
    }

    internal static double csd(Mass.DDAFilterParameter* self)
    {
        return *(double*)((byte*)self + 32);
    }

    internal static double cse(Mass.DDAFilterParameter* self)
    {
        return *(double*)((byte*)self + 40);
    }

    internal static uint csf(Mass.DDAFilterParameter* self)
    {
        // Reinterprets the signed int at 28 as uint, so -1 comes back as 4294967295.
        return (uint)(*(int*)((byte*)self + 28));
    }

    internal static uint csg(Mass.DDAFilterParameter* self)
    {
        return (uint)(*(int*)((byte*)self + 48));
    }

    internal static int csh(Mass.DDAFilterParameter* self)
    {
        return *(int*)((byte*)self + 56);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool csi(Mass.DDAFilterParameter* self)
    {
        return *(byte*)((byte*)self + 53) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool csj(Mass.DDAFilterParameter* self)
    {
        return *(byte*)((byte*)self + 54) != 0;
    }

    internal static ulong csk(Mass.DDAFilterParameter* self)
    {
        return (ulong)(*(long*)((byte*)self + 64));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool csl(Mass.DDAFilterParameter* self)
    {
        return *(byte*)((byte*)self + 55) != 0;
    }

    internal static Mass.SpectrumPatternList csm(Mass.DDAFilterParameter* self)
    {
        return (Mass.SpectrumPatternList)(*(int*)((byte*)self + 60));
    }

    internal static QTFL.ChannelNo* csn(QTFL.ChannelNo* self, short* chNo)
    {
        // Copies *chNo into self, then overwrites it with 0 when it lies outside 0 to 6: 3 stays
        // 3, while 7 and -1 both become 0. A stored channel therefore always lies in that range.
        var value = *chNo;
        *(short*)self = value;

        if ((6 < value) || (value < 0))
        {
            *(short*)self = 0;
        }

        return self;
    }

    /// <summary>
    /// Has nothing to release; the 2-byte value needs no cleanup.
    /// </summary>
    internal static void cso(QTFL.ChannelNo* self)
    {
    }

    internal static short csp(QTFL.ChannelNo* self)
    {
        return *(short*)self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool csq(QTFL.ChannelNo* self, QTFL.ChannelNo* objChannelNo)
    {
        // Equality compares only the two stored short values.
        return *(short*)self == *(short*)objChannelNo;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool csr(QTFL.ChannelNo* self, short num)
    {
        // Returns true when the stored value differs from num.
        return *(short*)self != num;
    }

    internal static QTFL.EventParam* csu(
        QTFL.EventParam* self, QTFL.EventParam* from)
    {
        // Delegates the copy to hpr and returns self for chaining.
        hpr(self, from);
        return self;
    }

    internal static int csw(QTFL.EventArray* self)
    {
        return *(int*)((byte*)self + 12);
    }

    internal static QTFL.EventParam* csx(QTFL.EventArray* self, int index)
    {
        // Forwards the field at offset 8 and index to evh; any index check rests with evh.
        return evh((google.protobuf.@internal.RepeatedPtrFieldBase*)((byte*)self + 8), index);
    }

    internal static google.protobuf.lk* csy(QTFL.EventArray* self)
    {
        return (google.protobuf.lk*)((byte*)self + 8);
    }

    internal static uint csz(QTFL.EventParam* self)
    {
        // EventParam fields read here: ints at 8, 40, 44, 48, 52 and 104; pointers at 24 and 28;
        // 64-bit values at 56 to 80; a flag byte at 92.
        return (uint)(*(int*)((byte*)self + 40));
    }

    internal static std.ep* cta(QTFL.EventParam* self)
    {
        return *(std.ep**)((byte*)self + 24);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ctb(QTFL.EventParam* self)
    {
        return *(byte*)((byte*)self + 92) != 0;
    }

    internal static QTFL.ACQ_MODE_QTFL ctc(QTFL.EventParam* self)
    {
        return (QTFL.ACQ_MODE_QTFL)(*(int*)((byte*)self + 44));
    }

    internal static uint ctd(QTFL.EventParam* self)
    {
        return (uint)(*(int*)((byte*)self + 48));
    }

    internal static uint cte(QTFL.EventParam* self)
    {
        return (uint)(*(int*)((byte*)self + 52));
    }

    internal static long ctf(QTFL.EventParam* self)
    {
        return *(long*)((byte*)self + 56);
    }

    internal static long ctg(QTFL.EventParam* self)
    {
        return *(long*)((byte*)self + 64);
    }

    internal static long cth(QTFL.EventParam* self)
    {
        return *(long*)((byte*)self + 72);
    }

    internal static long cti(QTFL.EventParam* self)
    {
        return *(long*)((byte*)self + 80);
    }

    internal static std.ep* ctj(QTFL.EventParam* self)
    {
        return *(std.ep**)((byte*)self + 28);
    }

    internal static uint ctk(QTFL.EventParam* self)
    {
        return (uint)(*(int*)((byte*)self + 104));
    }

    internal static int ctl(QTFL.EventParam* self)
    {
        return *(int*)((byte*)self + 8);
    }

    internal static int ctn(QTFL.SegmentArray* self)
    {
        return *(int*)((byte*)self + 12);
    }

    internal static QTFL.SegmentParam* cto(QTFL.SegmentArray* self, int index)
    {
        return evj((google.protobuf.@internal.RepeatedPtrFieldBase*)((byte*)self + 8), index);
    }

    internal static QTFL.SegmentParam* ctp(QTFL.SegmentArray* self)
    {
        // Always asks evk for index 0, the first element of the field at offset 8.
        return evk((google.protobuf.@internal.RepeatedPtrFieldBase*)((byte*)self + 8), 0);
    }

    /// <summary>
    /// Stores value as an int, keeping its bit pattern; ctr does the same at offset 28.
    /// </summary>
    internal static void ctq(QTFL.SegmentParam* self, uint value)
    {
        *(int*)((byte*)self + 24) = (int)value;
    }

    internal static void ctr(QTFL.SegmentParam* self, uint value)
    {
        *(int*)((byte*)self + 28) = (int)value;
    }

    internal static int cts(QTFL.SegmentParam* self)
    {
        return *(int*)((byte*)self + 8);
    }

    internal static uint ctt(QTFL.SegmentParam* self, int index)
    {
        // eaz yields a pointer into the field at offset 8, and the int found there is returned as
        // uint.
        return (uint)(*(int*)eaz((google.protobuf.kv*)((byte*)self + 8), index));
    }

    internal static google.protobuf.kv* ctv(QTFL.SegmentParam* self)
    {
        return (google.protobuf.kv*)((byte*)self + 8);
    }

    internal static uint ctw(QTFL.IDTable_ID* self)
    {
        return (uint)(*(int*)((byte*)self + 8));
    }

    internal static uint ctx(QTFL.IDTable_ID* self)
    {
        return (uint)(*(int*)((byte*)self + 12));
    }

    internal static int cty(QTFL.IDTable* self)
    {
        return *(int*)((byte*)self + 12);
    }

    internal static QTFL.IDTable_ID* ctz(QTFL.IDTable* self, int index)
    {
        return evl((google.protobuf.@internal.RepeatedPtrFieldBase*)((byte*)self + 8), index);
    }

    internal static uint cua(QTFL.IDTable_Ch_ID* self)
    {
        return (uint)(*(int*)((byte*)self + 12));
    }

    internal static QTFL.IDTable_Ch_inEvent* cud(QTFL.IDTable_Ch_ID* self)
    {
        // Creates the sub-object on demand. While the slot is null, 28 bytes are allocated and hpj
        // constructs them, and the result is stored so later calls return the same object without
        // allocating.
        var slot = (QTFL.IDTable_Ch_inEvent**)((byte*)self + 8);
        if (*slot == null)
        {
            // If @new returns null, hpj is skipped and null is stored, so the slot stays empty and
            // the next call tries again.
            var memory = (QTFL.IDTable_Ch_inEvent*)@new(28u);
            QTFL.IDTable_Ch_inEvent* inEvent = null;
            bool constructed = false;
            try
            {
                if (memory != null)
                {
                    inEvent = hpj(memory);
                }
                // Set only after hpj returns. If hpj throws, the finally block frees the 28 bytes,
                // and the exception skips the store to the slot.
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(memory, 28u);
                }
            }
            *slot = inEvent;
        }

        return *slot;
    }

    internal static int cue(QTFL.IDTable_Ch* self)
    {
        return *(int*)((byte*)self + 12);
    }

    internal static QTFL.IDTable_Ch_ID* cuf(QTFL.IDTable_Ch* self, int index)
    {
        return evm((google.protobuf.@internal.RepeatedPtrFieldBase*)((byte*)self + 8), index);
    }

    internal static google.protobuf.ll* cug(QTFL.IDTable_Ch* self)
    {
        return (google.protobuf.ll*)((byte*)self + 8);
    }

    internal static std.ep* cuh(QTFL.IDTable_Ch_inEvent_ID* self)
    {
        return *(std.ep**)((byte*)self + 8);
    }

    internal static uint cui(QTFL.IDTable_Ch_inEvent_ID* self)
    {
        return (uint)(*(int*)((byte*)self + 12));
    }

    internal static int cuj(QTFL.IDTable_Ch_inEvent* self)
    {
        return *(int*)((byte*)self + 12);
    }

    internal static QTFL.IDTable_Ch_inEvent_ID* cuk(QTFL.IDTable_Ch_inEvent* self,
                                                    int index)
    {
        return evo((google.protobuf.@internal.RepeatedPtrFieldBase*)((byte*)self + 8), index);
    }

    internal static QTFL.IDTable_Ch_inEvent_ID* cul(QTFL.IDTable_Ch_inEvent* self,
                                                    int index)
    {
        // Same indexing as cuk, but routed to evp instead of evo.
        return evp((google.protobuf.@internal.RepeatedPtrFieldBase*)((byte*)self + 8), index);
    }

    internal static google.protobuf.lm* cum(QTFL.DDAConfig* self)
    {
        return (google.protobuf.lm*)((byte*)self + 8);
    }

    internal static long cun(QTFL.IncludeIon* self)
    {
        return *(long*)((byte*)self + 16);
    }

    internal static long cuo(QTFL.QTFLParameters* self)
    {
        return *(long*)((byte*)self + 64);
    }

    internal static QTFL.IDTable* cup(QTFL.QTFLParameters* self)
    {
        // Creates the IDTable at slot offset 8 with hpm, using cud's allocate, construct and
        // free-on-throw pattern; cuq, cur and cus do the same for slots 12, 24 and 28.
        var slot = (QTFL.IDTable**)((byte*)self + 8);
        if (*slot == null)
        {
            var memory = (QTFL.IDTable*)@new(28u);
            QTFL.IDTable* iDtable = null;
            bool constructed = false;
            try
            {
                if (memory != null)
                {
                    iDtable = hpm(memory);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(memory, 28u);
                }
            }
            *slot = iDtable;
        }

        return *slot;
    }

    internal static QTFL.IDTable_Ch* cuq(QTFL.QTFLParameters* self)
    {
        var slot = (QTFL.IDTable_Ch**)((byte*)self + 12);
        if (*slot == null)
        {
            var memory = (QTFL.IDTable_Ch*)@new(28u);
            QTFL.IDTable_Ch* iDtable_Ch = null;
            bool constructed = false;
            try
            {
                if (memory != null)
                {
                    iDtable_Ch = hpk(memory);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(memory, 28u);
                }
            }
            *slot = iDtable_Ch;
        }

        return *slot;
    }

    internal static QTFL.SegmentArray* cur(QTFL.QTFLParameters* self)
    {
        var slot = (QTFL.SegmentArray**)((byte*)self + 24);
        if (*slot == null)
        {
            var memory = (QTFL.SegmentArray*)@new(28u);
            QTFL.SegmentArray* segmentArray = null;
            bool constructed = false;
            try
            {
                if (memory != null)
                {
                    segmentArray = hpp(memory);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(memory, 28u);
                }
            }
            *slot = segmentArray;
        }

        return *slot;
    }

    internal static QTFL.EventArray* cus(QTFL.QTFLParameters* self)
    {
        var slot = (QTFL.EventArray**)((byte*)self + 28);
        if (*slot == null)
        {
            var memory = (QTFL.EventArray*)@new(28u);
            QTFL.EventArray* eventArray = null;
            bool constructed = false;
            try
            {
                if (memory != null)
                {
                    eventArray = hps(memory);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(memory, 28u);
                }
            }
            *slot = eventArray;
        }

        return *slot;
    }

    internal static long cut(QTFL.Tuning.TofCalibrationTable_Entry* self)
    {
        // Entry fields read here: a pointer at 8, an enum int at 12, and 64-bit values at 16 and
        // 24.
        return *(long*)((byte*)self + 16);
    }

    internal static long cuu(QTFL.Tuning.TofCalibrationTable_Entry* self)
    {
        return *(long*)((byte*)self + 24);
    }

    internal static std.ep* cuv(QTFL.Tuning.TofCalibrationTable_Entry* self)
    {
        return *(std.ep**)((byte*)self + 8);
    }

    internal static QTFL.Tuning.MzTableFlag cuw(QTFL.Tuning.TofCalibrationTable_Entry* self)
    {
        return (QTFL.Tuning.MzTableFlag)(*(int*)((byte*)self + 12));
    }

    internal static int cux(QTFL.Tuning.TofCalibrationTable* self)
    {
        return *(int*)((byte*)self + 12);
    }

    internal static QTFL.Tuning.TofCalibrationTable_Entry* cuy(
        QTFL.Tuning.TofCalibrationTable* self, int index)
    {
        return evr((google.protobuf.@internal.RepeatedPtrFieldBase*)((byte*)self + 8), index);
    }

    internal static QTFL.Tuning.TofCalibrationTable* cuz(
        QTFL.Tuning.TofCalibrationTableSet* self, int index)
    {
        // cuz and cva index two separate fields of the set, at offsets 8 and 24, through the same
        // evs accessor.
        return evs((google.protobuf.@internal.RepeatedPtrFieldBase*)((byte*)self + 8), index);
    }

    internal static QTFL.Tuning.TofCalibrationTable* cva(
        QTFL.Tuning.TofCalibrationTableSet* self, int index)
    {
        return evs((google.protobuf.@internal.RepeatedPtrFieldBase*)((byte*)self + 24), index);
    }

    internal static int cvb(QTFL.Tuning.RingingReductionFilter* self)
    {
        return *(int*)((byte*)self + 8);
    }

    internal static int cvc(QTFL.Tuning.RingingReductionFilter* self, int index)
    {
        // Reads through eax the int at index in the field at offset 8; cvb returns the int at that
        // same offset 8.
        return *eax((google.protobuf.kr*)((byte*)self + 8), index);
    }

    internal static QTFL.Tuning.RingingReductionFilter* cvd(QTFL.Tuning.RingingReductionParameter* self)
    {
        var slot = (QTFL.Tuning.RingingReductionFilter**)((byte*)self + 8);
        if (*slot == null)
        {
            var memory = (QTFL.Tuning.RingingReductionFilter*)@new(28u);
            QTFL.Tuning.RingingReductionFilter* filter = null;
            bool constructed = false;
            try
            {
                if (memory != null)
                {
                    filter = hpe(memory);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(memory, 28u);
                }
            }
            *slot = filter;
        }

        return *slot;
    }

    internal static QTFL.Tuning.RingingReductionParameter* cve(QTFL.Tuning.RingingReductionParameterSet* self)
    {
        // cve and cvf create 16-byte objects with hpd in two independent slots, offsets 8 and 12;
        // filling one leaves the other null.
        var slot = (QTFL.Tuning.RingingReductionParameter**)((byte*)self + 8);
        if (*slot == null)
        {
            var memory = (QTFL.Tuning.RingingReductionParameter*)@new(16u);
            QTFL.Tuning.RingingReductionParameter* rrp = null;
            bool constructed = false;
            try
            {
                if (memory != null)
                {
                    rrp = hpd(memory);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(memory, 16u);
                }
            }
            *slot = rrp;
        }
        return *slot;
    }

    internal static QTFL.Tuning.RingingReductionParameter* cvf(QTFL.Tuning.RingingReductionParameterSet* self)
    {
        var slot = (QTFL.Tuning.RingingReductionParameter**)((byte*)self + 12);
        if (*slot == null)
        {
            var memory = (QTFL.Tuning.RingingReductionParameter*)@new(16u);
            QTFL.Tuning.RingingReductionParameter* rrp = null;
            bool constructed = false;
            try
            {
                if (memory != null)
                {
                    rrp = hpd(memory);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(memory, 16u);
                }
            }
            *slot = rrp;
        }
        return *slot;
    }

    internal static uint cvg(QTFL.Tuning.ProfileDecimationParameter* self)
    {
        // Five uint getters over ints at offsets 8 to 24; a negative int comes back as a large
        // unsigned value.
        return (uint)(*(int*)((byte*)self + 12));
    }

    internal static uint cvh(QTFL.Tuning.ProfileDecimationParameter* self)
    {
        return (uint)(*(int*)((byte*)self + 16));
    }

    internal static uint cvi(QTFL.Tuning.ProfileDecimationParameter* self)
    {
        return (uint)(*(int*)((byte*)self + 20));
    }

    internal static uint cvj(QTFL.Tuning.ProfileDecimationParameter* self)
    {
        return (uint)(*(int*)((byte*)self + 24));
    }

    internal static uint cvk(QTFL.Tuning.ProfileDecimationParameter* self)
    {
        return (uint)(*(int*)((byte*)self + 8));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool cvl(QTFL.Tuning.DigitizerSetting* self)
    {
        // The flag bytes at 20 to 23 and at 36 read as true for any nonzero value, not only 1.
        return *(byte*)((byte*)self + 20) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool cvm(QTFL.Tuning.DigitizerSetting* self)
    {
        return *(byte*)((byte*)self + 21) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool cvn(QTFL.Tuning.DigitizerSetting* self)
    {
        return *(byte*)((byte*)self + 22) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool cvo(QTFL.Tuning.DigitizerSetting* self)
    {
        return *(byte*)((byte*)self + 23) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool cvp(QTFL.Tuning.DigitizerSetting* self)
    {
        return *(byte*)((byte*)self + 36) != 0;
    }

    internal static QTFL.Tuning.RingingReductionParameterSet* cvq(QTFL.Tuning.DigitizerSetting* self)
    {
        // Creates the 20-byte parameter set with hpc in slot 8, freeing the memory if hpc throws
        // as cud does; the pointer stays stored in self for later calls.
        var slot = (QTFL.Tuning.RingingReductionParameterSet**)((byte*)self + 8);
        if (*slot == null)
        {
            var memory = (QTFL.Tuning.RingingReductionParameterSet*)@new(20u);
            QTFL.Tuning.RingingReductionParameterSet* ringingReductionParameter = null;
            bool constructed = false;
            try
            {
                if (memory != null)
                {
                    ringingReductionParameter = hpc(memory);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(memory, 20u);
                }
            }
            *slot = ringingReductionParameter;
        }

        return *slot;
    }
}
