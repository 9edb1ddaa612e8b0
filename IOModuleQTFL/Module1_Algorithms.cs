/*
 * Low-level helpers that work on raw unmanaged memory with 32-bit address arithmetic. Copy helpers
 * move a byte range with memmove and return the end of what was written, and count helpers turn an
 * address difference into an element count by dividing by a fixed element size. Comparison helpers
 * check equality or order element by element, and small initializers write pointers or zeros into
 * consecutive 4-byte slots of a caller-supplied block and return it. Paired helpers share those
 * slot layouts, so a block filled by one is read back by another, and the methods keep no fields
 * of their own.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

internal partial class Module1
{
	internal static unsafe uint* fbl(uint* _First, uint* _Last, uint* _Dest, std.oe* _Al)
	{
		// The byte count is the plain difference of the two addresses, so _Last must not lie
		// before _First. For example, _First at 0x1000 and _Last at 0x100C give 12 bytes, which is
		// three uint elements.
		uint byteCount = (uint)((int)_Last - (int)_First);
		memmove(_Dest, _First, byteCount);
		// Returns one past the last written element: with _Dest at 0x2000 and 12 bytes copied, the
		// result is 0x200C, where the caller can keep writing. _Al is not read.
		return (uint*)((long)byteCount + (long)_Dest);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool fbn(ushort* _Left, uint _Left_size, ushort* _Right, uint _Right_size)
	{
		// The size check runs first, so fda only ever reads _Left_size elements from each side.
		// fda returns 0 only when no element differs, so two empty ranges compare equal.
		return _Left_size == _Right_size && fda(_Left, _Right, _Left_size) == 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool fbo(sbyte* _Left, uint _Left_size, sbyte* _Right, uint _Right_size)
	{
		// Different lengths are unequal without reading any bytes.
		if (_Left_size != _Right_size)
		{
			return false;
		}
		// Stops at the first differing signed byte. With both sizes zero the loop never runs and
		// the result is true.
		for (uint index = 0; index < _Left_size; index++)
		{
			if (_Left[index] != _Right[index])
			{
				return false;
			}
		}
		return true;
	}

	internal static unsafe sbyte* fbp(g.wo* r)
	{
		return (sbyte*)r;
	}

	internal static unsafe sbyte* fbq(g.wo* r)
	{
		// Points 256 bytes past the start of the block that fbp returns as is, giving two separate
		// regions of the same block.
		return (sbyte*)((long)r + 256L);
	}

	internal static unsafe std.ly* fbu(std.aap* a)
	{
		// Copies the slot at offset 4 into the slot at offset 0 and returns that value. After fbw
		// has filled both slots with the same _Dest, this leaves offset 0 equal to offset 4 again.
		int current = *(int*)((long)a + 4L);
		*(int*)a = current;
		return (std.ly*)current;
	}

	internal static unsafe void fbv(std.aap* a)
	{
	}

	/// <summary>
	/// Fills a 12-byte block: _Dest goes into both offset 0 and offset 4, and _Al_ into offset 8.
	/// fbu later reads offset 4 back into offset 0, so both helpers rely on this layout.
	/// </summary>
	internal static unsafe std.aap* fbw(std.aap* a, std.ly* _Dest, std.lz* _Al_)
	{
		*(int*)a = (int)_Dest;
		*(int*)((long)a + 4L) = (int)_Dest;
		*(int*)((long)a + 8L) = (int)_Al_;
		return a;
	}

	internal static unsafe uint* fbx(std.aaq* a)
	{
		// Same slot copy as fbu, for the std.aaq layout that fbz fills.
		int current = *(int*)((long)a + 4L);
		*(int*)a = current;
		return (uint*)current;
	}

	internal static unsafe void fby(std.aaq* a)
	{
	}

	/// <summary>
	/// Same three-slot layout as fbw: _Dest at offsets 0 and 4, _Al_ at offset 8.
	/// </summary>
	internal static unsafe std.aaq* fbz(std.aaq* a, uint* _Dest, std.oe* _Al_)
	{
		*(int*)a = (int)_Dest;
		*(int*)((long)a + 4L) = (int)_Dest;
		*(int*)((long)a + 8L) = (int)_Al_;
		return a;
	}

	/// <summary>
	/// Stores a1 at offset 0 and a2 at offset 4. fep later reads only the offset-4 slot, so a2 is
	/// the value it passes on.
	/// </summary>
	internal static unsafe boost.multiprecision.detail.aan* fcd(boost.multiprecision.detail.aan* a, boost.multiprecision.detail.aav* a1, boost.multiprecision.aak* a2)
	{
		*(int*)a = (int)a1;
		*(int*)((long)a + 4L) = (int)a2;
		return a;
	}

	/// <summary>
	/// Same two-slot layout as fcd. fdy reads back only a2, from offset 4.
	/// </summary>
	internal static unsafe boost.multiprecision.detail.aal* fce(boost.multiprecision.detail.aal* a, boost.multiprecision.detail.abx* a1, boost.multiprecision.aak* a2)
	{
		*(int*)a = (int)a1;
		*(int*)((long)a + 4L) = (int)a2;
		return a;
	}

	internal static unsafe double* fcf(boost.units.wz* a)
	{
		return (double*)a;
	}

	/// <summary>
	/// Copies the int that val points to into the first 4 bytes of a.
	/// </summary>
	internal static unsafe boost.units.wx* fcg(boost.units.wx* a, int* val)
	{
		*(int*)a = *val;
		return a;
	}

	[SpecialName]
	internal static unsafe boost.units.wx* fch(boost.units.wx* a, boost.units.wx* source)
	{
		*(int*)a = (int)(*(int*)source);
		return a;
	}

	internal static unsafe int* fci(boost.units.wu* a)
	{
		return (int*)a;
	}

	[SpecialName]
	internal static unsafe boost.units.wv* etk(boost.units.wv* a, boost.units.wv* source)
	{
		*(int*)a = *(int*)source;
		return a;
	}

	internal static unsafe double* fcj(boost.units.mg* a)
	{
		return (double*)a;
	}

	internal static unsafe double* fck(boost.units.mh* a)
	{
		return (double*)a;
	}

	internal static unsafe boost.units.mh* fcl(boost.units.mh* a, boost.units.mh* source)
	{
		*(double*)a = *(double*)source;
		return a;
	}

	internal static unsafe int* fcm(boost.units.wq* a)
	{
		return (int*)a;
	}

	internal static unsafe short* fcn(std.fd* a)
	{
		// Reads the address stored in the first 4-byte slot of a and returns it as a short
		// pointer; it does not return a itself.
		return (short*)(*(int*)a);
	}

	internal static unsafe uint* fco(boost.units.vu* a)
	{
		return (uint*)a;
	}

	internal static unsafe void fcp(google.protobuf.kv* a, google.protobuf.kv.Rep* rep, int size)
	{
		// A null rep is ignored. A non-null rep is freed only when its first int is zero; any
		// other value leaves it in place.
		if (rep != null)
		{
			if (*(int*)rep == 0)
			{
				// The freed size is one leading int plus size 4-byte elements: size 10 gives
				// 10*4+4 = 44 bytes. Parameter a is not used.
				delete((void*)rep, (uint)(size * 4 + 4));
			}
		}
	}

	internal static unsafe uint* fcr(boost.units.vi* a)
	{
		return (uint*)a;
	}

	internal static unsafe boost.units.rg* fcs(boost.units.rg* a, uint* val)
	{
		*(int*)a = *(int*)val;
		return a;
	}

	/// <summary>
	/// Zeroes three consecutive 4-byte slots, 12 bytes in all.
	/// </summary>
	internal static unsafe std.ud* fct(std.ud* a)
	{
		*(int*)a = 0;
		*(int*)((long)a + 4L) = 0;
		*(int*)((long)a + 8L) = 0;
		return a;
	}

	internal static unsafe boost.units.nz* fcu(boost.units.nz* a, boost.units.nz* source)
	{
		*(int*)a = *(int*)source;
		return a;
	}

	/// <summary>
	/// Zeroes two 4-byte slots, 8 bytes in all.
	/// </summary>
	internal static unsafe std.sa* fcv(std.sa* a)
	{
		*(int*)a = 0;
		*(int*)((long)a + 4L) = 0;
		return a;
	}

	internal static unsafe std.vf* fcw(std.vf* a)
	{
		return a;
	}

	internal static unsafe std.sd* hup(std.sc* a)
	{
		return (std.sd*)a;
	}

	internal static unsafe std.sb* dpa(std.oi* a, std.sb* b, std.eo* _Keyval)
	{
		*(int*)b = ejc(a, _Keyval);
		return b;
	}

	internal static unsafe boost.multiprecision.aby* fcy(boost.multiprecision.aby* a)
	{
		fde((boost.multiprecision.backends.acb*)a);
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool etc(std.ep* a, sbyte* _Ptr)
	{
		// Walks to the terminating zero byte, so length counts only the bytes before the first
		// zero in _Ptr.
		sbyte* end = _Ptr;
		while (*end != 0)
		{
			end = end + 1;
		}
		int length = (int)((int)end - (int)_Ptr);
		sbyte* data = (sbyte*)a;
		// The characters are stored inline at the start of a unless the value at offset 20 is 16
		// or more; in that case offset 0 holds the address of the characters instead.
		if (16u <= *(uint*)((long)a + 20L))
		{
			data = (sbyte*)(*(int*)a);
		}
		uint size = *(uint*)((long)a + 16L);
		// The stored size at offset 16 must equal the C-string length. For example, a stored "abc"
		// of size 3 against "abc" then goes on to the byte loop, while a stored value with an
		// embedded zero byte never matches because strlen stops early.
		if ((int)size != length)
		{
			return false;
		}
		for (uint index = 0; index < size; index++)
		{
			if (data[index] != _Ptr[index])
			{
				return false;
			}
		}
		return true;
	}

	internal static unsafe int fda(ushort* _First1, ushort* _First2, uint _Count)
	{
		// Lexicographic comparison of unsigned 16-bit elements. The result is decided at the first
		// position that differs; if no position differs within _Count, the result is 0.
		for (uint index = 0; index < _Count; index++)
		{
			if (_First1[index] != _First2[index])
			{
				// The comparison is unsigned, so 0xFFFF orders after 0x0001 and gives 1, where a
				// signed comparison would give -1.
				return _First1[index] < _First2[index] ? -1 : 1;
			}
		}
		return 0;
	}

	internal static unsafe void fdc(std.aar* a)
	{
	}

	/// <summary>
	/// Same copy as fcg; the extra int parameter is not read and only separates this overload.
	/// </summary>
	internal static unsafe boost.units.wx* fch(boost.units.wx* a, int* val, int __unnamed001)
	{
		*(int*)a = *val;
		return a;
	}

	internal static unsafe boost.units.rg* dna(boost.units.rg* a, uint* val, int __unnamed001)
	{
		*(int*)a = *(int*)val;
		return a;
	}

	internal static unsafe std.sd* hxa(std.un* a)
	{
		return (std.sd*)a;
	}

	internal static unsafe QTFL.SegmentParam* fdg(QTFL.SegmentParam* prototype, google.protobuf.Arena* arena)
	{
		// prototype is not read; the result depends only on what gca returns for arena.
		return gca(arena);
	}

	internal static unsafe std.ly* fdk(std.ly* _Arg)
	{
		return _Arg;
	}

	internal static unsafe double fdn(boost.units.vj* A_0, boost.units.vh* A_1)
	{
		// Both arguments are ignored; the value comes entirely from fmn.
		return fmn();
	}

	internal static unsafe boost.multiprecision.detail.acc* fdq(boost.multiprecision.detail.acc* c, boost.multiprecision.aby* a, boost.multiprecision.aby* b)
	{
		*(int*)c = (int)a;
		*(int*)((long)c + 4L) = (int)b;
		return c;
	}

	internal static unsafe boost.multiprecision.aby* fdr(boost.multiprecision.aby* a, boost.multiprecision.detail.acc* e)
	{
		// Passes the offset-0 and offset-4 slots that fdq stored, in that order.
		ghk((boost.multiprecision.backends.acb*)a, *(int*)e, *(int*)((long)e + 4L));
		return a;
	}

	internal static unsafe double fds(boost.units.vh* A_0, boost.units.vj* A_1)
	{
		return fml();
	}

	/// <summary>
	/// Two-slot packing consumed by fdu, in the same way fdq is consumed by fdr.
	/// </summary>
	internal static unsafe boost.multiprecision.detail.acd* fdt(boost.multiprecision.detail.acd* c, boost.multiprecision.aby* a, boost.multiprecision.aby* b)
	{
		*(int*)c = (int)a;
		*(int*)((long)c + 4L) = (int)b;
		return c;
	}

	internal static unsafe boost.multiprecision.aby* fdu(boost.multiprecision.aby* a, boost.multiprecision.detail.acd* e)
	{
		ghl((boost.multiprecision.backends.acb*)a, *(int*)e, *(int*)((long)e + 4L));
		return a;
	}

	internal static unsafe boost.multiprecision.aby* fdv(boost.multiprecision.aby* a, long* v, void* __unnamed001)
	{
		// The 64-bit value is passed by value along with a constant 0; __unnamed001 is not read.
		fod((boost.multiprecision.backends.acb*)a, *v, 0);
		return a;
	}

	internal static unsafe boost.multiprecision.aby* fdw(boost.multiprecision.aby* val, boost.multiprecision.aby* lo, boost.multiprecision.aby* hi)
	{
		std.gi tag = default(std.gi);
		// A default-constructed tag only selects which fpa overload is called; it carries no data.
		return fpa(val, lo, hi, tag);
	}

	internal static unsafe boost.multiprecision.aak* fdx(boost.multiprecision.aak* a, boost.multiprecision.aby* val, void* __unnamed001)
	{
		foe((boost.multiprecision.backends.abz*)a, (boost.multiprecision.backends.acb*)val, 0);
		return a;
	}

	internal static unsafe boost.multiprecision.aak* fdy(boost.multiprecision.aak* a, boost.multiprecision.detail.aal* e)
	{
		// Reads only the offset-4 slot of e, which fce filled with its a2 argument; the first slot
		// is ignored.
		gla((boost.multiprecision.backends.abz*)a, *(int*)((long)e + 4L));
		return a;
	}

	internal static unsafe void fdz(boost.multiprecision.aak* a, long* result)
	{
		*result = ftz((boost.multiprecision.backends.abz*)a);
	}

	internal static unsafe QTFL.EventParam* fea(void* element)
	{
		return (QTFL.EventParam*)element;
	}

	internal static unsafe QTFL.EventParam* feb(QTFL.EventParam** f)
	{
		// Dereferences the pointer-to-pointer, reading a 4-byte address.
		return (QTFL.EventParam*)(*(int*)f);
	}

	internal static unsafe QTFL.SegmentParam* fec(void* element)
	{
		return (QTFL.SegmentParam*)element;
	}

	internal static unsafe QTFL.IDTable_ID* fed(void* element)
	{
		return (QTFL.IDTable_ID*)element;
	}

	internal static unsafe QTFL.IDTable_Ch_ID* fee(void* element)
	{
		return (QTFL.IDTable_Ch_ID*)element;
	}

	internal static unsafe QTFL.IDTable_Ch_ID* fef(QTFL.IDTable_Ch_ID** f)
	{
		return (QTFL.IDTable_Ch_ID*)(*(int*)f);
	}

	internal static unsafe QTFL.IDTable_Ch_inEvent_ID* feg(void* element)
	{
		return (QTFL.IDTable_Ch_inEvent_ID*)element;
	}

	internal static unsafe QTFL.IncludeIon* feh(QTFL.IncludeIon** f)
	{
		return (QTFL.IncludeIon*)(*(int*)f);
	}

	internal static unsafe QTFL.Tuning.TofCalibrationTable_Entry* fei(void* element)
	{
		return (QTFL.Tuning.TofCalibrationTable_Entry*)element;
	}

	internal static unsafe QTFL.Tuning.TofCalibrationTable* fej(void* element)
	{
		return (QTFL.Tuning.TofCalibrationTable*)element;
	}

	/// <summary>
	/// A default-constructed tag picks the fpd overload, and v and pol are passed through
	/// unchanged.
	/// </summary>
	internal static unsafe double fek(double* v, boost.math.policies.aam* pol)
	{
		boost.mpl.gj tag = default(boost.mpl.gj);
		return fpd(v, pol, tag);
	}

	internal static unsafe double fem(boost.units.vv* A_0, boost.units.wp* A_1)
	{
		return fmj();
	}

	internal static unsafe double fen(boost.units.wp* A_0, boost.units.vv* A_1)
	{
		return fmi();
	}

	internal static unsafe boost.multiprecision.aby* feo(boost.multiprecision.aby* a, int* v, void* __unnamed001)
	{
		// The int is widened as it passes to fod, with the same trailing constant 0 as in fdv.
		fod((boost.multiprecision.backends.acb*)a, *v, 0);
		return a;
	}

	internal static unsafe boost.multiprecision.aak* fep(boost.multiprecision.aak* a, boost.multiprecision.detail.aan* e)
	{
		// Like fdy, this uses only the offset-4 slot, which fcd filled with its a2 argument.
		gkz((boost.multiprecision.backends.abz*)a, *(int*)((long)e + 4L));
		return a;
	}

	internal static unsafe void feq(boost.multiprecision.aak* a, int* result)
	{
		fph(result, (boost.multiprecision.backends.abz*)a);
	}

	internal static unsafe int fer(sbyte* _First, sbyte* _Last)
	{
		// Byte distance equals element count for 1-byte elements: 0x1000 to 0x1005 gives 5.
		return (int)((int)_Last - (int)_First);
	}

	internal static unsafe void fes(std.nk* a, Mass.MassCorrection.Cache* _Px, std._Ref_count_base* _Rx)
	{
		*(int*)a = (int)_Px;
		*(int*)((long)a + 4L) = (int)_Rx;
	}

	internal static unsafe long* fet(long* v)
	{
		return v;
	}

	internal static unsafe double feu(double* v)
	{
		return *v;
	}

	internal static unsafe boost.multiprecision.aak* fev(boost.multiprecision.aak* val, boost.multiprecision.aak* lo, boost.multiprecision.aak* hi, std.gd p)
	{
		// Lower bound first: lo is returned only when fwx(val, lo) is false and fzs orders val
		// before lo. Because this test runs first, a val below lo still returns lo even when lo
		// lies above hi.
		if (!fwx(val, lo) && fzs((boost.multiprecision.backends.abz*)val, (boost.multiprecision.backends.abz*)lo) < 0)
		{
			return lo;
		}
		// Upper bound: hi is returned when fwx(hi, val) is false and fzs orders hi before val.
		// Otherwise val is returned unchanged, so a val already between the bounds passes through.
		if (!fwx(hi, val) && fzs((boost.multiprecision.backends.abz*)hi, (boost.multiprecision.backends.abz*)val) < 0)
		{
			return hi;
		}
		return val;
	}

	internal static unsafe void few(boost.multiprecision.aak* a, double* result)
	{
		fpk(result, (boost.multiprecision.backends.abz*)a);
	}

	internal static unsafe double fez(boost.units.wp* A_0, boost.units.yl* A_1)
	{
		return fme();
	}

	internal static unsafe double ffa(boost.units.yl* A_0, boost.units.wp* A_1)
	{
		return fmd();
	}

	internal static unsafe double ffb(boost.units.yl* A_0, boost.units.yr* A_1)
	{
		return fmc();
	}

	internal static unsafe double ffc(boost.units.yr* A_0, boost.units.yl* A_1)
	{
		return fmb();
	}

	internal static unsafe void ffe(boost.multiprecision.aak* a, uint* result)
	{
		fpl(result, (boost.multiprecision.backends.abz*)a);
	}

	internal static unsafe ulong fff(uint* v)
	{
		// Reinterprets the bits as unsigned before widening, so 0xFFFFFFFF becomes 4294967295
		// rather than -1.
		return (uint)(*(int*)v);
	}

	internal static unsafe long ffg(int* v)
	{
		// Sign-extends, so -1 stays -1 as a long, unlike the zero-extension in fff.
		return *v;
	}

	internal static unsafe void ffh(std.fd* _First, std.fd* _Last)
	{
	}

	internal static std.fv ffi(std.fv _Val)
	{
		return _Val;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ffk(std.fw* a, short* _Left, short* _Right)
	{
		// Compares the two 16-bit values for equality only; a is not read.
		return (byte)(*_Left == *_Right ? 1 : 0) != 0;
	}

	internal static unsafe void ffl(std.fd* _It, short** _UIt)
	{
		*(int*)_It = (int)(*(int*)_UIt);
	}

	internal static unsafe std.md* ffm(std.md* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe int ffn(std.md** _First, std.md** _Last, std.random_access_iterator_tag __unnamed002)
	{
		// Element size 8: a 24-byte gap gives 3. The shift rounds toward negative infinity, so the
		// range must be ordered.
		return (*(int*)_Last - *(int*)_First) >> 3;
	}

	internal static unsafe std.md* ffo(std.md* _Src, int __unnamed001)
	{
		return _Src;
	}

	internal static unsafe void ffr(std.md** _It, std.md* _UIt)
	{
		*(int*)_It = (int)_UIt;
	}

	internal static unsafe short* ffs(short* _First, short* _Last, short* _Dest)
	{
		uint byteCount = (uint)((int)_Last - (int)_First);
		memmove(_Dest, _First, byteCount);
		return (short*)((long)byteCount + (long)_Dest);
	}

	internal static unsafe QTFL.BackgroundSpectrum.Setting* fft(QTFL.BackgroundSpectrum.Setting* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe int ffu(QTFL.BackgroundSpectrum.Setting** _First, QTFL.BackgroundSpectrum.Setting** _Last, std.random_access_iterator_tag __unnamed002)
	{
		// Element size 12, using division: a 36-byte gap gives 3. Division truncates toward zero,
		// unlike the shift-based counts.
		return (*(int*)_Last - *(int*)_First) / 12;
	}

	internal static unsafe QTFL.BackgroundSpectrum.Setting* ffv(QTFL.BackgroundSpectrum.Setting* _Src, int __unnamed001)
	{
		return _Src;
	}

	internal static unsafe void ffy(QTFL.BackgroundSpectrum.Setting** _It, QTFL.BackgroundSpectrum.Setting* _UIt)
	{
		*(int*)_It = (int)_UIt;
	}

	internal static unsafe std.nn* ffz(std.nn* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe int fga(std.nn** _First, std.nn** _Last, std.random_access_iterator_tag __unnamed002)
	{
		// Element size 16: a 48-byte gap gives 3.
		return (*(int*)_Last - *(int*)_First) >> 4;
	}

	internal static unsafe std.nn* fgb(std.nn* _Src, int __unnamed001)
	{
		return _Src;
	}

	internal static unsafe void fge(std.nn** _It, std.nn* _UIt)
	{
		*(int*)_It = (int)_UIt;
	}

	internal static unsafe S_QTFL_SPEC_DATA* fgf(S_QTFL_SPEC_DATA* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe int fgg(S_QTFL_SPEC_DATA** _First, S_QTFL_SPEC_DATA** _Last, std.random_access_iterator_tag __unnamed002)
	{
		// Element size 32: a 96-byte gap gives 3.
		return (*(int*)_Last - *(int*)_First) >> 5;
	}

	internal static unsafe S_QTFL_SPEC_DATA* fgh(S_QTFL_SPEC_DATA* _Src, int __unnamed001)
	{
		return _Src;
	}

	internal static unsafe void fgk(S_QTFL_SPEC_DATA** _It, S_QTFL_SPEC_DATA* _UIt)
	{
		*(int*)_It = (int)_UIt;
	}

	internal static unsafe void fgl(uint** A_0, uint** A_1, std.dk A_2)
	{
	}

	internal static unsafe int fgm(uint* _First, uint* _Last)
	{
		// Subtraction binds tighter than the shift, so the byte difference is shifted: 12 bytes
		// give 3 uint elements.
		return (int)((int)_Last - (int)_First >> 2);
	}

	internal static unsafe uint* fgn(uint* _First, int _Off)
	{
		// The offset is scaled by 4 bytes per element: _Off 3 gives 12 bytes, and a negative _Off
		// moves backward.
		return (uint*)((long)((int)_First) + (long)_Off*4L);
	}

	internal static unsafe uint* fgo(uint* _First, uint* _Last, uint* _Dest)
	{
		uint byteCount = (uint)((int)_Last - (int)_First);
		memmove(_Dest, _First, byteCount);
		return (uint*)((long)byteCount + (long)_Dest);
	}

	internal static unsafe uint* fgp(uint* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std._Really_trivial_ptr_iterator_tag* fgq(std._Really_trivial_ptr_iterator_tag* a, uint** A_0, uint** A_1)
	{
		return a;
	}

	internal static unsafe uint* fgr(uint* _First, uint* _Last, uint* _Dest, std._Trivially_copyable_ptr_iterator_tag __unnamed003)
	{
		// Copies backward into space that ends at _Dest: the block lands just before _Dest, and
		// its start is returned.
		uint byteCount = (uint)((int)_Last - (int)_First);
		// memmove returns its destination, so with _Dest at 0x2010 and 8 bytes copied the bytes go
		// to 0x2008 through 0x200F and 0x2008 is returned, ready for the next backward copy.
		return (uint*)memmove((void*)((int)_Dest - (int)byteCount), (void*)_First, byteCount);
	}

	internal static unsafe int fgs(uint** _First, uint** _Last, std.random_access_iterator_tag __unnamed002)
	{
		return (*(int*)_Last - *(int*)_First) >> 2;
	}

	internal static unsafe uint* fgt(uint* _Src, int __unnamed001)
	{
		return _Src;
	}

	internal static unsafe std._Really_trivial_ptr_iterator_tag* fgu(std._Really_trivial_ptr_iterator_tag* a, uint** A_0, uint** A_1)
	{
		return a;
	}

	internal static unsafe uint* fgv(uint* _First, uint* _Last, uint* _Dest, std.oe* __unnamed003, std._Really_trivial_ptr_iterator_tag __unnamed004, std.cu __unnamed005)
	{
		// Same forward copy as fgo; the three trailing parameters are not read and only separate
		// this overload.
		uint byteCount = (uint)((int)_Last - (int)_First);
		memmove(_Dest, _First, byteCount);
		return (uint*)((long)byteCount + (long)_Dest);
	}

	internal static unsafe void fgw(uint** _It, uint* _UIt)
	{
		*(int*)_It = (int)_UIt;
	}

	internal static unsafe std.eo* fgx(std.eo* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.ace* fgy(std.ace* a, std.eo* b)
	{
		*(int*)a = (int)b;
		return a;
	}

	internal static unsafe std.acf* fgz(std.acf* a)
	{
		return a;
	}

	internal static unsafe std.sb* fha(std.oi* a, std.sb* b, std.fk _Where, std.piecewise_construct_t* c, std.ace* d, std.acf* e)
	{
		// fqe produces a node from c, d and e before anything is linked.
		std.rz* _Wherenode = fqe((std.sc*)a, c, d, e);

		// fqf receives the address 16 bytes into the node along with the node itself, and writes
		// its result through b.
		fqf(a, b, _Where, (std.oh*)((long)_Wherenode+16L), _Wherenode);
		return b;
	}

	internal static unsafe void fhd(std.rb* __unnamed000, QTFL.BackgroundSpectrum.BlockParameter* _Ptr)
	{
		// Forwards _Ptr, cast to another pointer type, to dol; the first parameter is not read.
		dol((std.et*)_Ptr);
	}

	internal static unsafe void fhf(std.qa* __unnamed000, IOModuleQTFL.MassData* _Ptr)
	{
		// Forwards _Ptr to fkt with a constant 0; the first parameter is not read.
		fkt(_Ptr, 0u);
	}

	internal static unsafe CQTFLDDAResultData* fhg(CQTFLDDAResultData* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe std.eo* fhi(std.eo* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe void fhk(std.nj* __unnamed000, QTFL.BackgroundSpectrum.Setting* _Ptr)
	{
		// Forwards _Ptr, cast, to dlz; the first parameter is not read.
		dlz((std.ic*)_Ptr);
	}

	internal static unsafe double* fhl(double* _First, double* _Last, double* _Dest)
	{
		// Byte-range copy for doubles: 3 elements span 24 bytes, and the result is _Dest + 24.
		uint byteCount = (uint)((int)_Last - (int)_First);
		memmove(_Dest, _First, byteCount);
		return (double*)((long)byteCount + (long)_Dest);
	}

	internal static unsafe IOModuleQTFL.MassData* fhn(IOModuleQTFL.MassData* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe int fho(IOModuleQTFL.MassData** _First, IOModuleQTFL.MassData** _Last, std.random_access_iterator_tag __unnamed002)
	{
		// Element size 36, by division: a 72-byte gap gives 2.
		return (*(int*)_Last - *(int*)_First)/36;
	}

	internal static unsafe IOModuleQTFL.MassData* fhp(IOModuleQTFL.MassData* _Src, int __unnamed001)
	{
		return _Src;
	}

	internal static unsafe void fhs(IOModuleQTFL.MassData** _It, IOModuleQTFL.MassData* _UIt)
	{
		*(int*)_It = (int)_UIt;
	}

	internal static unsafe IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY* fht(IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe int fhu(IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY** _First, IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY** _Last, std.random_access_iterator_tag __unnamed002)
	{
		// Element size 28, by division: an 84-byte gap gives 3.
		return (*(int*)_Last - *(int*)_First)/28;
	}

	internal static unsafe IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY* fhv(IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY* _Src, int __unnamed001)
	{
		return _Src;
	}

	internal static unsafe std._Really_trivial_ptr_iterator_tag* fhw(std._Really_trivial_ptr_iterator_tag* a, IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY** A_0, IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY** A_1)
	{
		return a;
	}

	internal static unsafe IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY* fhx(IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY* _First, IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY* _Last, IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY* _Dest, std.qc* __unnamed003, std._Really_trivial_ptr_iterator_tag __unnamed004, std.cu __unnamed005)
	{
		// The byte count is taken from the addresses, so the 28-byte element size does not have to
		// be known here.
		uint byteCount = (uint)((int)_Last - (int)_First);
		memmove(_Dest, _First, byteCount);
		return (IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY*)((long)byteCount + (long)_Dest);
	}

	internal static unsafe void fhy(IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY** _It, IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY* _UIt)
	{
		*(int*)_It = (int)_UIt;
	}

	internal static unsafe int* fib(int* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe int fic(int** _First, int** _Last, std.random_access_iterator_tag __unnamed002)
	{
		// As in fgm, the difference is shifted, not _First alone: 16 bytes give 4 ints.
		return *(int*)_Last - *(int*)_First >> 2;
	}

	internal static unsafe int* fid(int* _Src, int __unnamed001)
	{
		return _Src;
	}

	internal static unsafe std._Really_trivial_ptr_iterator_tag* fie(std._Really_trivial_ptr_iterator_tag* a, int** A_0, int** A_1)
	{
		return a;
	}

	internal static unsafe int* fif(int* _First, int* _Last, int* _Dest, std.qu* __unnamed003, std._Really_trivial_ptr_iterator_tag __unnamed004, std.cu __unnamed005)
	{
		uint byteCount = (uint)((int)_Last - (int)_First);
		memmove(_Dest, _First, byteCount);
		return (int*)((long)byteCount + (long)_Dest);
	}

	internal static unsafe void fig(int** _It, int* _UIt)
	{
		*(int*)_It = (int)_UIt;
	}

	internal static unsafe std.qu* fih(std.qu* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.tp* fii(std.tp* a, std._One_then_variadic_args_t __unnamed000, std.qu* _Val1)
	{
		*(int*)a = 0;
		*(int*)((long)a + 4L) = 0;
		*(int*)((long)a + 8L) = 0;
		return a;
	}

	internal static unsafe int* fij(int* _First, int* _Last, int* _Dest, std.qu* _Al)
	{
		uint byteCount = (uint)((int)_Last - (int)_First);
		memmove(_Dest, _First, byteCount);
		return (int*)((long)byteCount + (long)_Dest);
	}

	internal static unsafe CQTFLMassChromData** fik(CQTFLMassChromData** _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe int fil(CQTFLMassChromData*** _First, CQTFLMassChromData*** _Last, std.random_access_iterator_tag __unnamed002)
	{
		// Each element is a 4-byte pointer, so an 8-byte gap gives 2.
		return (*(int*)_Last - *(int*)_First) >> 2;
	}

	internal static unsafe CQTFLMassChromData** fim(CQTFLMassChromData** _Src, int __unnamed001)
	{
		return _Src;
	}

	internal static unsafe std._Really_trivial_ptr_iterator_tag* fin(std._Really_trivial_ptr_iterator_tag* a, CQTFLMassChromData*** A_0, CQTFLMassChromData*** A_1)
	{
		return a;
	}

	internal static unsafe CQTFLMassChromData** fio(CQTFLMassChromData** _First, CQTFLMassChromData** _Last, CQTFLMassChromData** _Dest, std.py* __unnamed003, std._Really_trivial_ptr_iterator_tag __unnamed004, std.cu __unnamed005)
	{
		uint byteCount = (uint)((int)_Last - (int)_First);
		memmove(_Dest, _First, byteCount);
		return (CQTFLMassChromData**)((long)byteCount + (long)_Dest);
	}

	internal static unsafe void fip(CQTFLMassChromData*** _It, CQTFLMassChromData** _UIt)
	{
		*(int*)_It = (int)_UIt;
	}

	internal static unsafe std.nf* fiq(std.nf* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe int fir(std.nf** _First, std.nf** _Last, std.random_access_iterator_tag __unnamed002)
	{
		// Element size 16, the same scaling as fga.
		return (*(int*)_Last - *(int*)_First) >> 4;
	}

	internal static unsafe std.nf* fis(std.nf* _Src, int __unnamed001)
	{
		return _Src;
	}

	internal static unsafe void fiv(std.nf** _It, std.nf* _UIt)
	{
		*(int*)_It = (int)_UIt;
	}

	internal static unsafe short* fiw(short* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe int fix(short** _First, short** _Last, std.random_access_iterator_tag __unnamed002)
	{
		// Element size 2: a 10-byte gap gives 5 shorts.
		return (*(int*)_Last - *(int*)_First) >> 1;
	}

	internal static unsafe short* fiy(short* _Src, int __unnamed001)
	{
		return _Src;
	}

	internal static unsafe short* fiz(short* _First, short* _Last, short* _Dest, std.qs* __unnamed003, std._Really_trivial_ptr_iterator_tag __unnamed004, std.cu __unnamed005)
	{
		uint byteCount = (uint)((int)_Last - (int)_First);
		memmove(_Dest, _First, byteCount);
		return (short*)((long)byteCount + (long)_Dest);
	}

	internal static unsafe void fja(short** _It, short* _UIt)
	{
		*(int*)_It = (int)_UIt;
	}

	internal static unsafe std.qs* fjb(std.qs* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.tn* fjc(std.tn* a, std._One_then_variadic_args_t __unnamed000, std.qs* _Val1)
	{
		*(int*)a = 0;
		*(int*)((long)a + 4L) = 0;
		*(int*)((long)a + 8L) = 0;
		return a;
	}

	internal static unsafe short* fjd(short* _First, short* _Last, short* _Dest, std.qs* _Al)
	{
		// The result is _Dest advanced by the copied bytes: 4 shorts are 8 bytes, so the end is
		// _Dest + 8.
		uint byteCount = (uint)((int)_Last - (int)_First);
		memmove(_Dest, _First, byteCount);
		return (short*)((long)byteCount + (long)_Dest);
	}

	internal static unsafe QTFL.BackgroundSpectrum.BlockParameter* fjg(QTFL.BackgroundSpectrum.BlockParameter* _Ptr)
	{
		return _Ptr;
	}
}
