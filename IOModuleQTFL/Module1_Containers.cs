/*
 * Provides low-level helpers for native containers and value wrappers reached through raw
 * pointers, with each pointer stored and read as a 32-bit int. Most containers here are three
 * words: the first element at offset 0, one past the last element at offset 4, and one past the
 * allocated end at offset 8. The reserve-style methods fill all three words together, the size
 * methods subtract offset 0 from offset 4, and the room checks compare offset 8 with offset 4.
 * Optional wrappers keep a set flag in byte 0 and the value at offset 4. Node helpers find a
 * node's value 16 bytes past the node address, and the allocation helpers choose between gyr and
 * @new by byte size.
 */
using System;
using System.Runtime.InteropServices;

partial class Module1
{
    /// <summary>
    /// All three words are cleared first, so a zero capacity returns false and leaves a valid empty
    /// container that owns no buffer. Counts above 536870911 call dsh first; that is the largest
    /// count whose size at 8 bytes each still fits in 32 bits (536870911 * 8 = 4294967288).
    /// Otherwise dsl supplies the buffer, first and last both point at its start, and end lies 8
    /// bytes per element past it, e.g. capacity 10 at 0x1000 gives end 0x1050.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool djx(std.mn* self, uint _Newcapacity)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        if (_Newcapacity == 0)
        {
            return false;
        }
        else if (536870911u < _Newcapacity)
        {
            dsh();
        }
        std.md* _Newvec = dsl((std.qe*)self, _Newcapacity);
        *(int*)self = (int)_Newvec;
        *(int*)((nint)self + 4) = (int)_Newvec;
        *(int*)((nint)self + 8) = (int)((int)_Newcapacity * 8 + (nint)_Newvec);
        return true;
    }
    /// <summary>
    /// True while the end-of-storage word differs from the one-past-last word, i.e. the buffer
    /// still has unused slots; a full container, or one never allocated where both words are zero,
    /// gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool djy(std.mn* self)
    {
        return *(int*)((nint)self + 8) != *(int*)((nint)self + 4);
    }
    /// <summary>
    /// Two iterators are equal when their stored element addresses match; the owning container
    /// plays no part in the comparison.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool djz(std.fe* self, std.fe* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }
    /// <summary>
    /// Steps the iterator back by _Off elements of 2 bytes each by adding _Off * -2 to the stored
    /// address, e.g. _Off 3 moves it 6 bytes back; a negative _Off moves it forward instead.
    /// </summary>
    internal static unsafe std.fe* dka(std.fe* self, int _Off)
    {
        *(int*)self = *(int*)self + _Off * -2;
        return self;
    }
    /// <summary>
    /// Only _Parg is recorded; _Pvector is accepted but not stored, so the iterator keeps no link
    /// to its container.
    /// </summary>
    internal static unsafe std.fe* dkb(std.fe* self, short* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }
    /// <summary>
    /// Builds the other iterator type the same way as dkb, keeping only the element address.
    /// </summary>
    internal static unsafe std.fd* dkc(std.fd* self, short* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }
    /// <summary>
    /// Returns the address of the one-past-last word at offset 4, so callers can read or move it in
    /// place; htg gives the same address.
    /// </summary>
    internal static unsafe short** dkd(std.qq* self)
    {
        return (short**)((nint)self + 4);
    }
    internal static unsafe short** htg(std.qq* self)
    {
        return (short**)((nint)self + 4);
    }
    /// <summary>
    /// Returns the address of the first-element word at offset 0, which is the container's own
    /// address; hth is identical.
    /// </summary>
    internal static unsafe short** dke(std.qq* self)
    {
        return (short**)self;
    }
    internal static unsafe short** hth(std.qq* self)
    {
        return (short**)self;
    }
    /// <summary>
    /// Reinterprets the container address as another type with no offset, so both views share the
    /// same three words.
    /// </summary>
    internal static unsafe std.qr* dkf(std.qq* self)
    {
        return (std.qr*)self;
    }
    internal static unsafe std.qr* hti(std.qq* self)
    {
        return (std.qr*)self;
    }
    internal static unsafe std.qs* dkg(std.qq* self)
    {
        return (std.qs*)self;
    }
    /// <summary>
    /// Nulls first, last and end, giving an empty container that owns no buffer, on which the size
    /// and room checks see zero and false.
    /// </summary>
    internal static unsafe std.qq* dkh(std.qq* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }
    /// <summary>
    /// Returns the address of the one-past-last word at offset 4 of this three-word layout; htk is
    /// the same.
    /// </summary>
    internal static unsafe int** dki(std.qt* self)
    {
        return (int**)((nint)self + 4);
    }
    internal static unsafe int** htk(std.qt* self)
    {
        return (int**)((nint)self + 4);
    }
    internal static unsafe int** dkj(std.qt* self)
    {
        return (int**)self;
    }
    internal static unsafe std.qu* dkk(std.qt* self)
    {
        return (std.qu*)self;
    }
    /// <summary>
    /// Zeroes all three words so the container starts empty with no buffer.
    /// </summary>
    internal static unsafe std.qt* dkl(std.qt* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }
    /// <summary>
    /// Returns the address of the value slot at offset 4 without checking the flag byte, so a
    /// caller that reads it on an empty optional gets whatever bytes are there.
    /// </summary>
    internal static unsafe int* dkm(boost.optional_detail.mp* self)
    {
        return (int*)((nint)self + 4);
    }
    /// <summary>
    /// Marks the optional empty by clearing the flag byte; the value word at offset 4 is left
    /// unchanged.
    /// </summary>
    internal static unsafe void dkn(boost.optional_detail.mp* self)
    {
        if (*(byte*)self != 0)
        {
            *(sbyte*)self = 0;
        }
    }
    /// <summary>
    /// Assigns from another optional: self is marked empty first, and only when rhs has its flag
    /// set is the value copied and the flag raised, so an empty rhs leaves self empty.
    /// </summary>
    internal static unsafe boost.optional_detail.mp* dko(boost.optional_detail.mp* self, boost.optional_detail.mp* rhs)
    {
        *(sbyte*)self = 0;
        if (*(byte*)rhs != 0)
        {
            *(int*)((nint)self + 4) = *(int*)((nint)rhs + 4);
            *(sbyte*)self = 1;
        }
        return self;
    }
    /// <summary>
    /// Stores *val at offset 4 and then sets the flag, so self ends up holding exactly that value
    /// whatever it held before; htp below does the same.
    /// </summary>
    internal static unsafe boost.optional_detail.mp* dko(boost.optional_detail.mp* self, int* val)
    {
        *(sbyte*)self = 0;
        *(int*)((nint)self + 4) = *val;
        *(sbyte*)self = 1;
        return self;
    }
    internal static unsafe boost.optional_detail.mp* htp(boost.optional_detail.mp* self, int* val)
    {
        *(sbyte*)self = 0;
        *(int*)((nint)self + 4) = *val;
        *(sbyte*)self = 1;
        return self;
    }
    /// <summary>
    /// Assigning none only clears the flag byte.
    /// </summary>
    internal static unsafe boost.optional_detail.mp* dko(boost.optional_detail.mp* self, boost.none_t none)
    {
        *(sbyte*)self = 0;
        return self;
    }
    /// <summary>
    /// True when the flag byte is zero, meaning the optional holds no value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dkp(boost.ln* self)
    {
        return *(byte*)self == 0;
    }
    /// <summary>
    /// Returns the address of the value slot at offset 4 without checking the flag.
    /// </summary>
    internal static unsafe int* hrp(boost.ln* self)
    {
        return (int*)((nint)self + 4);
    }
    internal static unsafe void dkq(std.mu* self, int* first, int* last)
    {
    }
    /// <summary>
    /// Performs the same spare-capacity check as djy: true while the end and last words differ.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dks(std.mu* self)
    {
        return *(int*)((nint)self + 8) != *(int*)((nint)self + 4);
    }
    internal static unsafe CQTFLDDAResultData** dkt(std.qw* self)
    {
        return (CQTFLDDAResultData**)self;
    }
    /// <summary>
    /// Zeroes first, last and end for an empty container.
    /// </summary>
    internal static unsafe std.qw* dku(std.qw* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }
    internal static unsafe void dkx(std.nd* self, CQTFLMassChromData** first, CQTFLMassChromData** last)
    {
    }
    /// <summary>
    /// Performs the spare-capacity check on the end and last words, as in djy.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dkz(std.nd* self)
    {
        return *(int*)((nint)self + 8) != *(int*)((nint)self + 4);
    }
    internal static unsafe void dla(std.ne* self, std.nf* first, std.nf* last)
    {
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dlc(std.ne* self)
    {
        return *(int*)((nint)self + 8) != *(int*)((nint)self + 4);
    }
    internal static unsafe void dld(std.ng* self, short* first, short* last)
    {
    }
    internal static unsafe void dlg(std.ng* self, short* _First, short* _Last)
    {
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dlh(std.ng* self)
    {
        return *(int*)((nint)self + 8) != *(int*)((nint)self + 4);
    }
    internal static unsafe std.nj* dlj(std.qx* self)
    {
        return (std.nj*)self;
    }
    internal static unsafe std.nj* dlk(std.nj* self, std.nj* _Al)
    {
        return self;
    }
    /// <summary>
    /// Returns the address of the end-of-storage word at offset 8; hrt gives offset 4 (last) and
    /// dlm and htt give offset 0 (first).
    /// </summary>
    internal static unsafe QTFL.BackgroundSpectrum.Setting** dll(std.ni* self)
    {
        return (QTFL.BackgroundSpectrum.Setting**)((nint)self + 8);
    }
    internal static unsafe QTFL.BackgroundSpectrum.Setting** hrt(std.ni* self)
    {
        return (QTFL.BackgroundSpectrum.Setting**)((nint)self + 4);
    }
    internal static unsafe QTFL.BackgroundSpectrum.Setting** dlm(std.ni* self)
    {
        return (QTFL.BackgroundSpectrum.Setting**)self;
    }
    internal static unsafe QTFL.BackgroundSpectrum.Setting** htt(std.ni* self)
    {
        return (QTFL.BackgroundSpectrum.Setting**)self;
    }
    internal static unsafe std.qz* dln(std.ni* self)
    {
        return (std.qz*)self;
    }
    internal static unsafe std.nj* hru(std.ni* self)
    {
        return (std.nj*)self;
    }
    /// <summary>
    /// Zeroes the three pointer words for an empty container.
    /// </summary>
    internal static unsafe std.ni* dlo(std.ni* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }
    /// <summary>
    /// Follows the same reserve steps as djx for 12-byte elements. A zero capacity returns false
    /// with an empty container, and counts above 357913941, the largest whose 12-byte size fits in
    /// 32 bits, call duh first. Otherwise end lies 12 bytes per element past the buffer from dul,
    /// e.g. capacity 4 gives end = start + 48.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dlq(std.ie* self, uint _Newcapacity)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        if (_Newcapacity == 0)
        {
            return false;
        }
        else if (357913941u < _Newcapacity)
        {
            duh();
        }
        QTFL.BackgroundSpectrum.Setting* _Newvec = dul((std.nj*)self, _Newcapacity);
        *(int*)self = (int)_Newvec;
        *(int*)((nint)self + 4) = (int)_Newvec;
        *(int*)((nint)self + 8) = (int)((int)_Newcapacity * 12 + (nint)_Newvec);
        return true;
    }
    /// <summary>
    /// Counts elements as the byte span from first to last divided by 12, e.g. first 0x2000 and
    /// last 0x2024 give 36 / 12 = 3; an empty or zeroed container gives 0.
    /// </summary>
    internal static unsafe uint dlr(std.ie* self)
    {
        return (uint)((*(int*)((nint)self + 4) - *(int*)self) / 12);
    }
    /// <summary>
    /// Reads the word at offset 4 and passes it to gtv only when it is non-zero, so an object that
    /// holds nothing there is left alone.
    /// </summary>
    internal static unsafe void dls(std.po* self)
    {
        uint _Ptr = (uint)(*(int*)((nint)self + 4));
        if (_Ptr != 0)
        {
            gtv(_Ptr);
        }
    }
    /// <summary>
    /// Returns the address of the one-past-last word at offset 4; htv gives the same address, and
    /// dlu and htw return offset 0.
    /// </summary>
    internal static unsafe QTFL.BackgroundSpectrum.BlockParameter** dlt(std.ra* self)
    {
        return (QTFL.BackgroundSpectrum.BlockParameter**)((nint)self + 4);
    }
    internal static unsafe QTFL.BackgroundSpectrum.BlockParameter** htv(std.ra* self)
    {
        return (QTFL.BackgroundSpectrum.BlockParameter**)((nint)self + 4);
    }
    internal static unsafe QTFL.BackgroundSpectrum.BlockParameter** dlu(std.ra* self)
    {
        return (QTFL.BackgroundSpectrum.BlockParameter**)self;
    }
    internal static unsafe QTFL.BackgroundSpectrum.BlockParameter** htw(std.ra* self)
    {
        return (QTFL.BackgroundSpectrum.BlockParameter**)self;
    }
    internal static unsafe std.rb* dlv(std.ra* self)
    {
        return (std.rb*)self;
    }
    internal static unsafe void dlw(std.ra* self)
    {
    }
    /// <summary>
    /// Zeroes first, last and end for an empty container.
    /// </summary>
    internal static unsafe std.ra* dlx(std.ra* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }
    internal static unsafe void dly(std.ic* self, QTFL.BackgroundSpectrum.BlockParameter* first, QTFL.BackgroundSpectrum.BlockParameter* last)
    {
    }
    /// <summary>
    /// Visits each 24-byte element from _First up to, but not including, _Last and runs dol on it
    /// viewed as std.et. Equal pointers visit nothing, and _Last must be reachable from _First in
    /// 24-byte steps or the loop never meets it.
    /// </summary>
    internal static unsafe void dma(std.ic* self, QTFL.BackgroundSpectrum.BlockParameter* _First, QTFL.BackgroundSpectrum.BlockParameter* _Last)
    {
        for (QTFL.BackgroundSpectrum.BlockParameter* _Ptr = _First; _Ptr != _Last; _Ptr = (QTFL.BackgroundSpectrum.BlockParameter*)((nint)_Ptr + 24))
        {
            dol((std.et*)_Ptr);
        }
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dmb(std.ic* self)
    {
        return *(int*)((nint)self + 8) != *(int*)((nint)self + 4);
    }
    /// <summary>
    /// Swaps both words of two object-pointer and reference-count-pointer pairs, exchanging what
    /// each side holds without calling anything on either pointer.
    /// </summary>
    internal static unsafe void dmc(std.nk* self, std.nk* _Other)
    {
        Mass.MassCorrection.Cache* _Temp1 = (Mass.MassCorrection.Cache*)*(int*)self;
        *(int*)self = *(int*)_Other;
        *(int*)_Other = (int)_Temp1;
        std._Ref_count_base* _Temp0 = (std._Ref_count_base*)*(int*)((nint)self + 4);
        *(int*)((nint)self + 4) = *(int*)((nint)_Other + 4);
        *(int*)((nint)_Other + 4) = (int)_Temp0;
    }
    internal static unsafe void dmd(std.nl* self, TupleCorrectionParams* first, TupleCorrectionParams* last)
    {
    }
    internal static unsafe void dmf(std.nl* self, TupleCorrectionParams* _First, TupleCorrectionParams* _Last)
    {
    }
    /// <summary>
    /// Performs the spare-capacity check on the end and last words.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dmg(std.nl* self)
    {
        return *(int*)((nint)self + 8) != *(int*)((nint)self + 4);
    }
    internal static unsafe void dmh(std.nm* self, PairTofCalibrationTableElement* first, PairTofCalibrationTableElement* last)
    {
    }
    internal static unsafe void dmj(std.nm* self, PairTofCalibrationTableElement* _First, PairTofCalibrationTableElement* _Last)
    {
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dmk(std.nm* self)
    {
        return *(int*)((nint)self + 8) != *(int*)((nint)self + 4);
    }
    internal static unsafe std.rd* dml(std.rd* self, std.rd* _Al)
    {
        return self;
    }
    /// <summary>
    /// Returns the address of the one-past-last word at offset 4; hty matches it, and dmn and htz
    /// return offset 0.
    /// </summary>
    internal static unsafe std.nn** dmm(std.re* self)
    {
        return (std.nn**)((nint)self + 4);
    }
    internal static unsafe std.nn** hty(std.re* self)
    {
        return (std.nn**)((nint)self + 4);
    }
    internal static unsafe std.nn** dmn(std.re* self)
    {
        return (std.nn**)self;
    }
    internal static unsafe std.nn** htz(std.re* self)
    {
        return (std.nn**)self;
    }
    internal static unsafe std.rd* dmo(std.re* self)
    {
        return (std.rd*)self;
    }
    internal static unsafe std.rd* hua(std.re* self)
    {
        return (std.rd*)self;
    }
    internal static unsafe void dmp(std.re* self, std.rd* _Al)
    {
    }
    /// <summary>
    /// Zeroes first, last and end for an empty container.
    /// </summary>
    internal static unsafe std.re* dmq(std.re* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }
    internal static unsafe void dmr(std.ia* self, std.nn* first, std.nn* last)
    {
    }
    /// <summary>
    /// Follows the reserve steps of djx for 16-byte elements. Zero capacity returns false, counts
    /// above 268435455 (268435455 * 16 = 4294967280) call dvc first, and otherwise end lies 16
    /// bytes per element past the buffer from dvg, e.g. capacity 2 gives start + 32.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dmt(std.ia* self, uint _Newcapacity)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        if (_Newcapacity == 0)
        {
            return false;
        }
        else if (268435455u < _Newcapacity)
        {
            dvc();
        }
        std.nn* _Newvec = dvg((std.rd*)self, _Newcapacity);
        *(int*)self = (int)_Newvec;
        *(int*)((nint)self + 4) = (int)_Newvec;
        *(int*)((nint)self + 8) = (int)((int)_Newcapacity * 16 + (nint)_Newvec);
        return true;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dmu(std.ia* self)
    {
        return *(int*)((nint)self + 8) != *(int*)((nint)self + 4);
    }
    /// <summary>
    /// Shifting right by 4 divides the byte span by the 16-byte element size, e.g. a span of 64
    /// bytes gives 4 elements.
    /// </summary>
    internal static unsafe uint dmv(std.ia* self)
    {
        return (uint)(*(int*)((nint)self + 4) - *(int*)self >> 4);
    }
    /// <summary>
    /// Move-constructs: the three words are taken from _Right and then _Right is zeroed, so only
    /// self owns the buffer and _Right reads as empty afterwards; dmx does the same.
    /// </summary>
    internal static unsafe void dmw(std.ia* self, std.ia* _Right, std.cu tag)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)((nint)self + 8) = *(int*)((nint)_Right + 8);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        *(int*)((nint)_Right + 8) = 0;
    }
    internal static unsafe void dmx(std.ia* self, std.ia* _Right, std.cu tag)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)((nint)self + 8) = *(int*)((nint)_Right + 8);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        *(int*)((nint)_Right + 8) = 0;
    }
    /// <summary>
    /// Marks the optional empty by clearing its flag byte when it is set.
    /// </summary>
    internal static unsafe void dmy(boost.optional_detail.nq* self)
    {
        if (*(byte*)self != 0)
        {
            *(sbyte*)self = 0;
        }
    }
    internal static unsafe boost.optional_detail.nq* dmz(boost.optional_detail.nq* self, boost.none_t none)
    {
        *(sbyte*)self = 0;
        return self;
    }
    /// <summary>
    /// Copies the single 32-bit value from source; the overload below sets it to zero.
    /// </summary>
    internal static unsafe boost.units.rg* dna(boost.units.rg* self, boost.units.rg* source)
    {
        *(int*)self = *(int*)source;
        return self;
    }
    internal static unsafe boost.units.rg* dna(boost.units.rg* self)
    {
        *(int*)self = 0;
        return self;
    }
    internal static unsafe std.ri* dnb(std.ri* self, std.ri* _Al)
    {
        return self;
    }
    internal static unsafe S_QTFL_SPEC_DATA** dnc(std.rj* self)
    {
        return (S_QTFL_SPEC_DATA**)((nint)self + 4);
    }
    internal static unsafe S_QTFL_SPEC_DATA** hub(std.rj* self)
    {
        return (S_QTFL_SPEC_DATA**)((nint)self + 4);
    }
    internal static unsafe S_QTFL_SPEC_DATA** dnd(std.rj* self)
    {
        return (S_QTFL_SPEC_DATA**)self;
    }
    internal static unsafe S_QTFL_SPEC_DATA** huc(std.rj* self)
    {
        return (S_QTFL_SPEC_DATA**)self;
    }
    internal static unsafe std.ri* dne(std.rj* self)
    {
        return (std.ri*)self;
    }
    /// <summary>
    /// Stores only the element address; _Pvector is not kept.
    /// </summary>
    internal static unsafe std.fb* dnf(std.fb* self, uint* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }
    internal static unsafe std.od* dng(std.od* self, uint* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }
    internal static unsafe std.oe* dnh(std.oe* self, std.oe* _Al)
    {
        return self;
    }
    /// <summary>
    /// Returns the address of the one-past-last word at offset 4; hue matches it, and dnj and huf
    /// return offset 0.
    /// </summary>
    internal static unsafe uint** dni(std.rl* self)
    {
        return (uint**)((nint)self + 4);
    }
    internal static unsafe uint** hue(std.rl* self)
    {
        return (uint**)((nint)self + 4);
    }
    internal static unsafe uint** dnj(std.rl* self)
    {
        return (uint**)self;
    }
    internal static unsafe uint** huf(std.rl* self)
    {
        return (uint**)self;
    }
    internal static unsafe std.rm* dnk(std.rl* self)
    {
        return (std.rm*)self;
    }
    internal static unsafe std.rm* hug(std.rl* self)
    {
        return (std.rm*)self;
    }
    internal static unsafe std.oe* dnl(std.rl* self)
    {
        return (std.oe*)self;
    }
    internal static unsafe std.oe* huh(std.rl* self)
    {
        return (std.oe*)self;
    }
    internal static unsafe void dnm(std.rl* self, std.oe* _Al)
    {
    }
    internal static unsafe std.rl* dnn(std.rl* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }
    /// <summary>
    /// Follows the reserve steps of djx for 32-byte elements. Zero capacity returns false, counts
    /// above 134217727 (134217727 * 32 = 4294967264) call dvr first, and otherwise end lies 32
    /// bytes per element past the buffer from dvv, e.g. capacity 3 gives start + 96.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dnp(std.nr* self, uint _Newcapacity)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        if (_Newcapacity == 0)
        {
            return false;
        }
        else if (134217727u < _Newcapacity)
        {
            dvr();
        }
        S_QTFL_SPEC_DATA* _Newvec = dvv((std.ri*)self, _Newcapacity);
        *(int*)self = (int)_Newvec;
        *(int*)((nint)self + 4) = (int)_Newvec;
        *(int*)((nint)self + 8) = (int)((int)_Newcapacity * 32 + (nint)_Newvec);
        return true;
    }
    /// <summary>
    /// Copies the 8-byte value from source; the overload below sets it to zero.
    /// </summary>
    internal static unsafe boost.units.nv* dnq(boost.units.nv* self, boost.units.nv* source)
    {
        *(long*)self = *(long*)source;
        return self;
    }
    internal static unsafe boost.units.nv* dnq(boost.units.nv* self)
    {
        *(long*)self = 0L;
        return self;
    }
    /// <summary>
    /// Returns the address of the one-past-last word at offset 4, while dnt returns the
    /// first-element word at offset 0.
    /// </summary>
    internal static unsafe CQTFLMassChromData.S_QTFL_MASS_CHROMDATA** dns(std.rv* self)
    {
        return (CQTFLMassChromData.S_QTFL_MASS_CHROMDATA**)((nint)self + 4);
    }
    internal static unsafe CQTFLMassChromData.S_QTFL_MASS_CHROMDATA** dnt(std.rv* self)
    {
        return (CQTFLMassChromData.S_QTFL_MASS_CHROMDATA**)self;
    }
    internal static unsafe boost.units.nz* dnv(boost.units.nz* self, boost.units.nz* source)
    {
        *(int*)self = *(int*)source;
        return self;
    }
    /// <summary>
    /// Two iterators are equal when their stored element addresses match.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dnw(std.oa* self, std.oa* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }
    internal static unsafe std.oa* dnx(std.oa* self, S_QTFL_MASS_MIC_LIST* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }
    internal static unsafe S_QTFL_MASS_MIC_LIST** dny(std.rw* self)
    {
        return (S_QTFL_MASS_MIC_LIST**)((nint)self + 4);
    }
    internal static unsafe S_QTFL_MASS_MIC_LIST** huk(std.rw* self)
    {
        return (S_QTFL_MASS_MIC_LIST**)((nint)self + 4);
    }
    internal static unsafe S_QTFL_MASS_MIC_LIST** dnz(std.rw* self)
    {
        return (S_QTFL_MASS_MIC_LIST**)self;
    }
    internal static unsafe std.rx* doa(std.rw* self)
    {
        return (std.rx*)self;
    }
    internal static unsafe std.ry* dob(std.rw* self)
    {
        return (std.ry*)self;
    }
    /// <summary>
    /// Zeroes first, last and end for an empty container.
    /// </summary>
    internal static unsafe std.rw* doc(std.rw* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }
    internal static unsafe void dod(std.ev* self, S_QTFL_MASS_MIC_LIST* first, S_QTFL_MASS_MIC_LIST* last)
    {
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dof(std.ev* self)
    {
        return *(int*)((nint)self + 8) != *(int*)((nint)self + 4);
    }
    /// <summary>
    /// Copies the single 32-bit value; the doh overloads below copy it or set it to zero.
    /// </summary>
    internal static unsafe boost.units.ob* dog(boost.units.ob* self, boost.units.ob* source)
    {
        *(int*)self = *(int*)source;
        return self;
    }
    internal static unsafe boost.units.ob* doh(boost.units.ob* self, boost.units.ob* source)
    {
        *(int*)self = *(int*)source;
        return self;
    }
    internal static unsafe boost.units.ob* doh(boost.units.ob* self)
    {
        *(int*)self = 0;
        return self;
    }
    /// <summary>
    /// Copies the 8-byte value; the doj overloads below copy it or set it to zero.
    /// </summary>
    internal static unsafe boost.units.oc* doi(boost.units.oc* self, boost.units.oc* source)
    {
        *(long*)self = *(long*)source;
        return self;
    }
    internal static unsafe boost.units.oc* doj(boost.units.oc* self, boost.units.oc* source)
    {
        *(long*)self = *(long*)source;
        return self;
    }
    internal static unsafe boost.units.oc* doj(boost.units.oc* self)
    {
        *(long*)self = 0L;
        return self;
    }
    internal static unsafe void dok(std.et* self, uint* first, uint* last)
    {
    }
    /// <summary>
    /// Follows the reserve steps of djx for 4-byte elements. Zero capacity returns false, counts
    /// above 1073741823 (1073741823 * 4 = 4294967292) call dwp first, and otherwise end lies 4
    /// bytes per element past the buffer from dwt, e.g. capacity 5 gives start + 20.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dom(std.et* self, uint _Newcapacity)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        if (_Newcapacity == 0)
        {
            return false;
        }
        else if (1073741823u < _Newcapacity)
        {
            dwp();
        }
        uint* _Newvec = dwt((std.oe*)self, _Newcapacity);
        *(int*)self = (int)_Newvec;
        *(int*)((nint)self + 4) = (int)_Newvec;
        *(int*)((nint)self + 8) = (int)((int)_Newcapacity * 4 + (nint)_Newvec);
        return true;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool doo(std.et* self)
    {
        return *(int*)((nint)self + 8) != *(int*)((nint)self + 4);
    }
    /// <summary>
    /// True when the held interface pointer differs from pT; only the addresses are compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dop(ATL.of* self, IStream* pT)
    {
        return *(int*)self != (nint)pT;
    }
    /// <summary>
    /// Exchanges the held interface pointers between self and other by moving the words, without
    /// calling anything on either interface.
    /// </summary>
    internal static unsafe void doq(ATL.of* self, ATL.of* other)
    {
        IStream* _temp = (IStream*)*(int*)self;
        *(int*)self = *(int*)other;
        *(int*)other = (int)_temp;
    }
    /// <summary>
    /// Follows the stored node pointer and returns the address 16 bytes into that node, the same
    /// value offset that dou and doy use.
    /// </summary>
    internal static unsafe std.oh* dos(std.fk* self)
    {
        return (std.oh*)(*(int*)self + 16);
    }
    /// <summary>
    /// Stores only the node pointer; _Plist is not recorded.
    /// </summary>
    internal static unsafe std.fk* dot(std.fk* self, std.rz* _Pnode, std.sa* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }
    internal static unsafe std.oh* dou(std.sb* self)
    {
        return (std.oh*)(*(int*)self + 16);
    }
    internal static unsafe std.sa* dov(std.sc* self)
    {
        return (std.sa*)self;
    }
    internal static unsafe std.sd* dow(std.sc* self)
    {
        return (std.sd*)self;
    }
    /// <summary>
    /// Passes the object together with the node pointer held in its first word to ekg.
    /// </summary>
    internal static unsafe void dox(std.sc* self)
    {
        ekg((std.vf*)self, *(int*)self);
    }
    internal static unsafe std.eo* doy(std.oi* self, std.rz* _Pnode)
    {
        return (std.eo*)((nint)_Pnode + 16);
    }
    /// <summary>
    /// Writes the node that ejc finds for _Keyval into the caller-supplied result and returns
    /// result.
    /// </summary>
    internal static unsafe std.fk* dpa(std.oi* self, std.fk* result, std.eo* _Keyval)
    {
        *(int*)result = (int)ejc(self, _Keyval);
        return result;
    }
    /// <summary>
    /// Zeroes both words before storing the pointer from dzs in the first word, so dzs always works
    /// on a cleared object; _Parg is not used.
    /// </summary>
    internal static unsafe std.oi* dpb(std.oi* self, std.sd* _Parg)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)self = (int)dzs((std.sc*)self);
        return self;
    }
    /// <summary>
    /// Acts as the ordering predicate: _Left comes before _Right only when eta returns a negative
    /// value, so equal keys give false in both directions.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dpc(std.sd* self, std.eo* _Left, std.eo* _Right)
    {
        return eta(_Left, _Right) < 0;
    }
    internal static unsafe std.sk* dpd(std.sk* self, std.sk* _Al)
    {
        return self;
    }
    internal static unsafe sbyte* dpe(std.gt* self)
    {
        return (sbyte*)*(int*)self;
    }
    internal static unsafe void dpg(std.sm* self, std.sn* _Al)
    {
    }
    /// <summary>
    /// When the 32-bit word at offset 20 is at least 16, the characters are at the address stored
    /// in the first word; otherwise they start at self itself. For example, a word of 15 returns
    /// self, and a word of 31 returns the stored pointer.
    /// </summary>
    internal static unsafe std.gt* dpi(std.ep* self, std.gt* result)
    {
        sbyte* _Ptr = (sbyte*)self;
        if (16u <= (uint)(*(int*)((nint)self + 20)))
        {
            _Ptr = (sbyte*)*(int*)self;
        }
        *(int*)result = (int)_Ptr;
        return result;
    }
    internal static unsafe std.oh* dpk(std.oh* _Val)
    {
        return _Val;
    }
    internal static unsafe std.pt* dpl(std.sq* self)
    {
        return (std.pt*)self;
    }
    /// <summary>
    /// Returns a fixed maximum element count, the same limit of 536870911 that dpu and djx apply to
    /// 8-byte elements.
    /// </summary>
    internal static unsafe uint dpm(std.pt* allocator)
    {
        return 536870911u;
    }
    /// <summary>
    /// Returns the address of the end-of-storage word at offset 8; hur matches it, hsa gives offset
    /// 4 and hsb gives offset 0.
    /// </summary>
    internal static unsafe double** dpn(std.ps* self)
    {
        return (double**)((nint)self + 8);
    }
    internal static unsafe double** hur(std.ps* self)
    {
        return (double**)((nint)self + 8);
    }
    internal static unsafe double** hsa(std.ps* self)
    {
        return (double**)((nint)self + 4);
    }
    internal static unsafe double** hsb(std.ps* self)
    {
        return (double**)self;
    }
    internal static unsafe std.ss* dpo(std.ps* self)
    {
        return (std.ss*)self;
    }
    internal static unsafe std.pt* hsc(std.ps* self)
    {
        return (std.pt*)self;
    }
    internal static unsafe void dpp(std.ps* self)
    {
    }
    internal static unsafe void dpr(std.lw* self, double* _First, double* _Last)
    {
    }
    /// <summary>
    /// Delegates the copy of [_First, _Last) to _Dest to ekk, passing self as the allocator view.
    /// </summary>
    internal static unsafe void dps(std.lw* self, double* _First, double* _Last, double* _Dest)
    {
        ekk(_First, _Last, _Dest, (std.pt*)self);
    }
    /// <summary>
    /// Shifting right by 3 divides the byte span by 8, the size of a double, e.g. a span of 40
    /// bytes gives 5 elements.
    /// </summary>
    internal static unsafe uint dpt(std.lw* self)
    {
        return (uint)(*(int*)((nint)self + 4) - *(int*)self >> 3);
    }
    internal static unsafe double* dpu(std.pt* self, uint _Count)
    {
        uint _Size = _Count << 3;
        void* _Ptr;
        if (536870911u < _Count)
        {
            _Size = uint.MaxValue;
            _Ptr = gyr(_Size);
        }
        else if (_Size >= 4096u)
        {
            _Ptr = gyr(_Size);
        }
        else if (_Size != 0)
        {
            _Ptr = @new(_Size);
        }
        else
        {
            _Ptr = null;
        }
        return (double*)_Ptr;
    }
    internal static unsafe std.pv* dpw(std.pu* self)
    {
        return (std.pv*)self;
    }
    /// <summary>
    /// Returns the same fixed maximum count as dpm.
    /// </summary>
    internal static unsafe uint dpx(std.lz* allocator)
    {
        return 536870911u;
    }
    /// <summary>
    /// Returns the address of the word at offset 8 of this layout.
    /// </summary>
    internal static unsafe std.ly** hse(std.lx* self)
    {
        return (std.ly**)((nint)self + 8);
    }
    internal static unsafe std.pv* hsg(std.lx* self)
    {
        return (std.pv*)self;
    }
    internal static unsafe std.lz* hrn(std.lx* self)
    {
        return (std.lz*)self;
    }
    internal static unsafe void dpy(std.lx* self)
    {
    }
    internal static unsafe void dqa(std.lv* self, std.ly* _First, std.ly* _Last)
    {
    }
    /// <summary>
    /// Delegates the copy of [_First, _Last) to _Dest to ekm, passing self as the allocator view.
    /// </summary>
    internal static unsafe void dqb(std.lv* self, std.ly* _First, std.ly* _Last, std.ly* _Dest)
    {
        ekm(_First, _Last, _Dest, (std.lz*)self);
    }
    internal static unsafe std.ly* dqc(std.lz* self, uint _Count)
    {
        uint _Size = _Count << 3;
        void* _Ptr;
        if (536870911u < _Count)
        {
            _Size = uint.MaxValue;
            _Ptr = gyr(_Size);
        }
        else if (_Size >= 4096u)
        {
            _Ptr = gyr(_Size);
        }
        else if (_Size != 0)
        {
            _Ptr = @new(_Size);
        }
        else
        {
            _Ptr = null;
        }
        return (std.ly*)_Ptr;
    }
    internal static unsafe std.py* dqe(std.su* self)
    {
        return (std.py*)self;
    }
    /// <summary>
    /// Returns the address of the end-of-storage word at offset 8; huv gives the same address.
    /// </summary>
    internal static unsafe CQTFLMassChromData*** dqf(std.pw* self)
    {
        return (CQTFLMassChromData***)((nint)self + 8);
    }
    internal static unsafe CQTFLMassChromData*** huv(std.pw* self)
    {
        return (CQTFLMassChromData***)((nint)self + 8);
    }
    /// <summary>
    /// Reinterprets the container address with no offset; huw does the same.
    /// </summary>
    internal static unsafe std.sv* dqg(std.pw* self)
    {
        return (std.sv*)self;
    }
    internal static unsafe std.sv* huw(std.pw* self)
    {
        return (std.sv*)self;
    }
    internal static unsafe void dqh(std.pw* self)
    {
    }
}
