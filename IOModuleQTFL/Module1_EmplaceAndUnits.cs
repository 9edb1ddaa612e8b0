/*
 * Low-level helpers that work on raw memory through fixed byte offsets, with no bounds checks.
 * Append helpers copy one 8- or 16-byte element into the slot whose address is stored at offset 4
 * of a container, then advance that stored address. Other helpers copy, move or pass through
 * elements; raise doubles to small integer powers or their reciprocals; compare through the state
 * checks gib and gcb before the ordering calls fzs and ggb; and do heap, fill and iterator
 * arithmetic on 4-byte and 2-byte elements. Many iterators here are a single 4-byte address slot
 * that is read, set or advanced in steps of 4.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using boost;
using boost.mpl;
using boost.multiprecision;
using boost.units;
using g;
using google.protobuf;
using google.protobuf.@internal;
using IOModuleQTFL;
using QTFL;
using std;
using backends = boost.multiprecision.backends;
using detail = boost.multiprecision.detail;
using default_ops = boost.multiprecision.default_ops;

internal partial class Module1
{
	/// <summary>
	/// Copies the 16-byte element b, as two 8-byte words, into the slot whose address is stored at
	/// offset 4 of a, then advances that stored address by 16. For example, a stored address of
	/// 1000 gets bytes 1000 to 1015 written and becomes 1016. The caller must have reserved room.
	/// </summary>
	internal unsafe static void fqz(ack* a, PairTofCalibrationTableElement* b)
	{
		PairTofCalibrationTableElement* ptr = (PairTofCalibrationTableElement*)*(int*)((long)a + 4L);
		*(long*)ptr = *(long*)b;
		*(long*)((long)ptr + 8L) = *(long*)((long)b + 8L);
		*(int*)((long)a + 4L) = *(int*)((long)a + 4L) + 16;
	}

	/// <summary>
	/// Copies only the 4-byte field at offset 0 and the 8-byte field at offset 8. Bytes 4 to 7 of
	/// the slot are left as they were. The stored address still advances by the full 16 bytes.
	/// </summary>
	internal unsafe static void fra(acq* a, nn* b)
	{
		nn* ptr = (nn*)*(int*)((long)a + 4L);
		*(int*)ptr = *(int*)b;
		*(long*)((long)ptr + 8L) = *(long*)((long)b + 8L);
		*(int*)((long)a + 4L) = *(int*)((long)a + 4L) + 16;
	}

	/// <summary>
	/// Same append pattern for an 8-byte element made of two ints, so the stored address advances
	/// by 8.
	/// </summary>
	internal unsafe static void frb(acj* a, S_QTFL_MASS_MIC_LIST* b)
	{
		S_QTFL_MASS_MIC_LIST* ptr = (S_QTFL_MASS_MIC_LIST*)*(int*)((long)a + 4L);
		*(int*)ptr = *(int*)b;
		*(int*)((long)ptr + 4L) = *(int*)((long)b + 4L);
		*(int*)((long)a + 4L) = *(int*)((long)a + 4L) + 8;
	}

	/// <summary>
	/// Returns the address 256 bytes into the given block, with no read.
	/// </summary>
	internal unsafe static sbyte* frc(wo* boost_range_array)
	{
		return (sbyte*)((long)boost_range_array + 256L);
	}

	internal unsafe static void frd(acn* a, nf* b)
	{
		nf* ptr = (nf*)*(int*)((long)a + 4L);
		*(long*)ptr = *(long*)b;
		*(long*)((long)ptr + 8L) = *(long*)((long)b + 8L);
		*(int*)((long)a + 4L) = *(int*)((long)a + 4L) + 16;
	}

	/// <summary>
	/// Same as fqz, byte for byte.
	/// </summary>
	internal unsafe static void fre(ack* a, PairTofCalibrationTableElement* b)
	{
		PairTofCalibrationTableElement* ptr = (PairTofCalibrationTableElement*)*(int*)((long)a + 4L);
		*(long*)ptr = *(long*)b;
		*(long*)((long)ptr + 8L) = *(long*)((long)b + 8L);
		*(int*)((long)a + 4L) = *(int*)((long)a + 4L) + 16;
	}

	internal unsafe static void frf(acj* a, S_QTFL_MASS_MIC_LIST* b)
	{
		S_QTFL_MASS_MIC_LIST* ptr = (S_QTFL_MASS_MIC_LIST*)*(int*)((long)a + 4L);
		*(int*)ptr = *(int*)b;
		*(int*)((long)ptr + 4L) = *(int*)((long)b + 4L);
		*(int*)((long)a + 4L) = *(int*)((long)a + 4L) + 8;
	}

	/// <summary>
	/// Returns the value unchanged and ignores the unit argument. frh does the same.
	/// </summary>
	internal unsafe static double frg(double* t, one* __unnamed001)
	{
		return *t;
	}

	internal unsafe static double frh(one* __unnamed000, double* t)
	{
		return *t;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fri(aak* a, aak* b)
	{
		// fwx is true when gib reports state 2 for either operand, so any such pair compares as
		// not-less. The fzs ordering below is never consulted for it.
		if (fwx(a, b))
		{
			return false;
		}
		return fzs((backends.abz*)a, (backends.abz*)b) < 0;
	}

	internal unsafe static SegmentParam* frj(Arena* arena)
	{
		return gca(arena);
	}

	internal unsafe static adg* frk(adg* p)
	{
		return p;
	}

	internal unsafe static one* frl(one* a, one* y)
	{
		return a;
	}

	/// <summary>
	/// Returns y to the fifth via ftd; 2 gives 32.
	/// </summary>
	internal unsafe static double frm(double* y)
	{
		return ftd(y);
	}

	/// <summary>
	/// Returns y to the fourth via ftc; 2 gives 16.
	/// </summary>
	internal unsafe static double frn(double* y)
	{
		return ftc(y);
	}

	internal unsafe static double fro(double* y)
	{
		return ftb(y);
	}

	internal unsafe static double frp(double* y)
	{
		return fta(y);
	}

	/// <summary>
	/// Returns 1/y^5 via fsz; 2 gives 0.03125.
	/// </summary>
	internal unsafe static double frq(double* y)
	{
		return fsz(y);
	}

	/// <summary>
	/// Returns 1/y^4 via fsy; 2 gives 0.0625.
	/// </summary>
	internal unsafe static double frr(double* y)
	{
		return fsy(y);
	}

	internal unsafe static double frs(double* y)
	{
		return *y;
	}

	/// <summary>
	/// Plain reciprocal; by IEEE rules a zero input gives infinity rather than an exception.
	/// </summary>
	internal unsafe static double frt(double* y)
	{
		return 1.0 / *y;
	}

	internal unsafe static double frv(double* y)
	{
		return 1.0 / *y;
	}

	internal unsafe static double frw(double* y)
	{
		return *y;
	}

	/// <summary>
	/// frx through fsc repeat the forwarding of frr back through frm, in reverse order.
	/// </summary>
	internal unsafe static double frx(double* y)
	{
		return fsy(y);
	}

	internal unsafe static double fry(double* y)
	{
		return fsz(y);
	}

	internal unsafe static double frz(double* y)
	{
		return fta(y);
	}

	internal unsafe static double fsa(double* y)
	{
		return ftb(y);
	}

	internal unsafe static double fsb(double* y)
	{
		return ftc(y);
	}

	internal unsafe static double fsc(double* y)
	{
		return ftd(y);
	}

	internal unsafe static one* fsd(one* a, one* A_0)
	{
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fse(gi* a, aby* _Left, aby* _Right)
	{
		bool result;
		if (gcb(_Left, _Right))
		{
			result = false;
		}
		else
		{
			byte b;
			if (ggb((backends.acb*)_Left, (backends.acb*)_Right) >= 0)
			{
				byte b2 = (byte)0;
				b = b2;
			}
			else
			{
				byte b2 = (byte)1;
				b = b2;
			}
			result = (byte)((b != 0) ? 1 : 0) != 0;
		}
		return result;
	}

	internal unsafe static gm* fsg(afd* a, gm* b)
	{
		*(int*)b = (int)a;
		return b;
	}

	/// <summary>
	/// Stores a+40, which is ten 4-byte elements past the start address fsi stores. This gives the
	/// end position of a ten-element block.
	/// </summary>
	internal unsafe static gl* fsh(aeh* a, gl* b)
	{
		*(int*)b = (int)((long)a + 40L);
		return b;
	}

	internal unsafe static gl* fsi(aeh* a, gl* b)
	{
		*(int*)b = (int)a;
		return b;
	}

	/// <summary>
	/// Zeroes the first 4 bytes of a through dwz and returns a.
	/// </summary>
	internal unsafe static fk* fsj(fk* a)
	{
		dwz((up*)a);
		return a;
	}

	internal unsafe static fk* dot(fk* a)
	{
		*(int*)a = 0;
		return a;
	}

	internal unsafe static void fsk(sc* a, rz* _Pnode)
	{
		ekg((vf*)a, _Pnode);
	}

	/// <summary>
	/// Calls ekx with 0 on the member 16 bytes into the node before handing the node to ekg. The
	/// order matters if ekg makes the node reachable.
	/// </summary>
	internal unsafe static void fsm(oi* a, rz* _Newnode)
	{
		ekx((oh*)((long)_Newnode + 16L), 0u);
		ekg((vf*)a, _Newnode);
	}

	/// <summary>
	/// Reads the int at offset 4 and returns it as unsigned.
	/// </summary>
	internal unsafe static uint fsn(oi* a)
	{
		return (uint)*(int*)((long)a + 4L);
	}

	/// <summary>
	/// When the ints at offsets 72 and 0 are both zero, which is exactly when ftj returns true, the
	/// flag byte at 68 is left alone. Otherwise the flag is flipped: 0 becomes 1 and any nonzero
	/// value becomes 0.
	/// </summary>
	internal unsafe static void fso(backends.acb* a)
	{
		int num;
		if (*(int*)((long)a + 72L) == 0 && *(int*)a == 0)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		if ((byte)num == 0)
		{
			int num2;
			if (*(sbyte*)((long)a + 68L) == 0)
			{
				num2 = 1;
			}
			else
			{
				num2 = 0;
			}
			*(sbyte*)((long)a + 68L) = (sbyte)num2;
		}
	}

	internal unsafe static backends.abz* fsp(aak* a)
	{
		return (backends.abz*)a;
	}

	internal unsafe static double fsw(double* y)
	{
		return 1.0 / *y;
	}

	internal unsafe static double fsx(double* y)
	{
		return *y;
	}

	/// <summary>
	/// Computes y^-4 with two multiplications, squaring the square. For y=2: 4, then 16, giving
	/// 0.0625.
	/// </summary>
	internal unsafe static double fsy(double* y)
	{
		double num = *y;
		double num2 = num * num;
		return 1.0 / (num2 * num2);
	}

	/// <summary>
	/// Computes y^-5 as y^4 times y. For y=2: 4, 16, 32, giving 0.03125.
	/// </summary>
	internal unsafe static double fsz(double* y)
	{
		double num = *y;
		double num2 = num * num;
		double num3 = num2 * num2;
		return 1.0 / (num3 * num);
	}

	/// <summary>
	/// y^4 by repeated squaring; for 3: 9, then 81.
	/// </summary>
	internal unsafe static double ftc(double* y)
	{
		double num = *y;
		double num2 = num * num;
		return num2 * num2;
	}

	/// <summary>
	/// y^5 as y^4 times y; for 2: 16 times 2 gives 32.
	/// </summary>
	internal unsafe static double ftd(double* y)
	{
		double num = *y;
		double num2 = num * num;
		double num3 = num2 * num2;
		return num3 * num;
	}

	/// <summary>
	/// Advances the stored address by _Off 4-byte elements; the shift by 2 multiplies by 4. _Off=3
	/// adds 12, and a negative _Off moves back.
	/// </summary>
	internal unsafe static gm* fte(gm* a, int _Off)
	{
		*(int*)a = *(int*)a + (_Off << 2);
		return a;
	}

	/// <summary>
	/// Sets the stored address to element _Off of the array at _Parg, so _Off=5 gives _Parg+20.
	/// </summary>
	internal unsafe static gm* ftf(gm* a, uint* _Parg, uint _Off)
	{
		*(int*)a = (int)((int)_Off * 4 + (long)_Parg);
		return a;
	}

	internal unsafe static void ftg(backends.abz.initializer* a)
	{
	}

	internal unsafe static gl* fth(gl* a, uint* _Parg, uint _Off)
	{
		*(int*)a = (int)((int)_Off * 4 + (long)_Parg);
		return a;
	}

	internal unsafe static up* dwz(up* a)
	{
		*(int*)a = 0;
		return a;
	}

	/// <summary>
	/// True only when the ints at offsets 72 and 0 are both zero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ftj(backends.acb* a)
	{
		int num;
		if (*(int*)((long)a + 72L) == 0 && *(int*)a == 0)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return (byte)num != 0;
	}

	internal unsafe static double ftl(double* y, one* r)
	{
		return *y;
	}

	internal unsafe static double ftm(double* y, one* r)
	{
		double num = *y;
		double num2 = num * num;
		return num2 * num2;
	}

	internal unsafe static double ftn(double* y, one* r)
	{
		double num = *y;
		double num2 = num * num;
		double num3 = num2 * num2;
		return num3 * num;
	}

	internal unsafe static uint* fto(afd* a, uint _Pos)
	{
		return (uint*)((long)(_Pos * 4) + (long)a);
	}

	internal unsafe static gn* ftp(gn* a, uint* _Parg, uint _Off)
	{
		*(int*)a = (int)((int)_Off * 4 + (long)_Parg);
		return a;
	}

	/// <summary>
	/// Squares y and ignores r.
	/// </summary>
	internal unsafe static double ftr(double* y, one* r)
	{
		double num = *y;
		return num * num;
	}

	/// <summary>
	/// Returns y^2 times r; y=3 and r=2 give 18.
	/// </summary>
	internal unsafe static double fts(double* y, double* r)
	{
		double num = *y;
		return num * num * *r;
	}

	/// <summary>
	/// Returns r times y^10, built as y^2 times (y^4)^2. For y=2 and r=1: 4, 16, 256, then 4 times
	/// 256 gives 1024.
	/// </summary>
	internal unsafe static double ftt(double* y, double* r)
	{
		double num = *y;
		double num2 = num * num;
		double num3 = num2 * num2;
		return *r * num2 * (num3 * num3);
	}

	internal unsafe static double ftu(double* y, double* r)
	{
		return *y * *r;
	}

	/// <summary>
	/// Returns r times y^5; y=2 and r=3 give 2 times 3 times 16, which is 96.
	/// </summary>
	internal unsafe static double ftv(double* y, double* r)
	{
		double num = *y;
		double num2 = num * num;
		double num3 = num2 * num2;
		return num * *r * num3;
	}

	/// <summary>
	/// Calls fmt on a, then ftw with v, then fmt again, in that order, and returns a for chaining.
	/// </summary>
	internal unsafe static backends.abz* ftx(backends.abz* a, backends.abz* v)
	{
		fmt(a);
		ftw(a, v);
		fmt(a);
		return a;
	}

	internal unsafe static double frh(double* t, one* __unnamed001)
	{
		return *t;
	}

	internal unsafe static S_QTFL_SPEC_DATA* fud(S_QTFL_SPEC_DATA* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Passes the two ints stored at offsets 0 and 4 of e to ghk. The third argument only selects
	/// this overload. fuf does the same with ghl.
	/// </summary>
	internal unsafe static void fue(aby* a, detail.acc* e, detail.multiply_immediates* __unnamed001)
	{
		ghk((backends.acb*)a, *(int*)e, *(int*)((long)e + 4L));
	}

	internal unsafe static void fuf(aby* a, detail.acd* e, detail.divide_immediates* __unnamed001)
	{
		ghl((backends.acb*)a, *(int*)e, *(int*)((long)e + 4L));
	}

	/// <summary>
	/// Only the int at offset 4 of e reaches gla. fuh passes the same field to gkz.
	/// </summary>
	internal unsafe static void fug(aak* a, detail.aal* e, detail.function* __unnamed001)
	{
		gla((backends.abz*)a, *(int*)((long)e + 4L));
	}

	/// <summary>
	/// Stores fzt's result as a 64-bit value in result.
	/// </summary>
	internal unsafe static void fpc(ulong* result, backends.abz* val)
	{
		*(long*)result = (long)fzt(val);
	}

	internal unsafe static void fuh(aak* a, detail.aan* e, detail.function* __unnamed001)
	{
		gkz((backends.abz*)a, *(int*)((long)e + 4L));
	}

	internal unsafe static uint* ful(gl* _It)
	{
		return (uint*)*(int*)_It;
	}

	/// <summary>
	/// Reverses the 4-byte elements in [_First, _Last) in place.
	/// </summary>
	internal unsafe static void fum(uint* _First, uint* _Last)
	{
		__std_reverse_trivially_swappable_4(_First, _Last);
	}

	/// <summary>
	/// Returns the pointer to the smaller value. A tie returns _Left, because _Left is kept unless
	/// *_Right is strictly less.
	/// </summary>
	internal unsafe static uint* fun(uint* _Left, uint* _Right)
	{
		if ((*_Right >= *_Left) ? true : false)
		{
			return _Left;
		}
		return _Right;
	}

	/// <summary>
	/// Counts 4-byte elements between two stored addresses, so 1000 and 1040 give 10. fuu computes
	/// the same.
	/// </summary>
	internal unsafe static int fup(uint** _First, uint** _Last)
	{
		return (int)((long)(*(int*)_Last) - (long)(*(int*)_First)) >> 2;
	}

	internal unsafe static uint* fuq(gl* _It, int __unnamed001)
	{
		return (uint*)*(int*)_It;
	}

	internal unsafe static uint* fus(gm* _It)
	{
		return (uint*)*(int*)_It;
	}

	internal unsafe static uint* fut(gm* a)
	{
		return (uint*)*(int*)a;
	}

	internal unsafe static int fuu(uint** _First, uint** _Last)
	{
		return (int)((long)(*(int*)_Last) - (long)(*(int*)_First)) >> 2;
	}

	internal unsafe static void fuv(uint** A_0, uint** A_1, dk A_2)
	{
	}

	/// <summary>
	/// Writes *_Val into every 4-byte slot from _First up to _Last; an empty range writes nothing.
	/// The distance must be a multiple of 4, because the loop stops only on exact equality with
	/// _Last.
	/// </summary>
	internal unsafe static void fux(uint* _First, uint* _Last, uint* _Val, dk __unnamed003)
	{
		if ((long)_First != (long)_Last)
		{
			do
			{
				*(int*)_First = *(int*)_Val;
				_First = (uint*)((long)_First + 4L);
			}
			while ((long)_First != (long)_Last);
		}
	}

	/// <summary>
	/// True when gbf returns 2 for the value.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fuy(aby* a)
	{
		return (byte)((gbf((backends.acb*)a) == 2) ? 1 : 0) != 0;
	}

	/// <summary>
	/// True only for values above int.MaxValue. Values below int.MinValue still return false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fve(long* t)
	{
		if (*t > int.MaxValue)
		{
			return true;
		}
		return false;
	}

	internal unsafe static void fvf(nk* A_0, Mass.MassCorrection.Cache* A_1, dk A_2)
	{
	}

	/// <summary>
	/// No finite double exceeds double.MaxValue, so this is true only for positive infinity; NaN
	/// gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fvh(double* t)
	{
		if (*t > double.MaxValue)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// True when the value does not fit in 32 unsigned bits.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fvi(ulong* t)
	{
		if (*t > uint.MaxValue)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// num is the element count, since each short is 2 bytes. Above 40 elements,
	/// step=(num+1)&gt;&gt;3; for example, 100 elements give 12. gbn is then applied to three
	/// spaced triples at the start, middle and end, and finally to ptr, _Mid and ptr2. For 40 or
	/// fewer elements it is applied once to _First, _Mid and _Last.
	/// </summary>
	internal unsafe static void fvj(short* _First, short* _Mid, short* _Last, fv _Pred)
	{
		int num = (int)((long)_Last - (long)_First) / 2;
		if (40 < num)
		{
			int num2 = num + 1 >> 3;
			int num3 = num2 << 1;
			short* ptr = (short*)((long)_First + (long)num2 * 2L);
			gbn(_First, ptr, (short*)((long)((long)num3 * 2L) + (long)_First), _Pred);
			gbn((short*)((long)_Mid - (long)num2 * 2L), _Mid, (short*)((long)((long)num2 * 2L) + (long)_Mid), _Pred);
			short* ptr2 = (short*)((long)_Last - (long)num2 * 2L);
			gbn((short*)((long)_Last - (long)num3 * 2L), ptr2, _Last, _Pred);
			gbn(ptr, _Mid, ptr2, _Pred);
		}
		else
		{
			gbn(_First, _Mid, _Last, _Pred);
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fvk(fv* a, short* _Left, short* _Right)
	{
		// Plain less-than on the two shorts; the predicate object is not read.
		return (byte)((*(short*)_Left < *(short*)_Right) ? 1 : 0) != 0;
	}

	internal unsafe static void fvl(short* _Left, short* _Right)
	{
		short num = *(short*)_Left;
		*(short*)_Left = *(short*)_Right;
		*(short*)_Right = num;
	}

	/// <summary>
	/// Stores the two addresses as the first and second 4-byte fields of the pair a.
	/// </summary>
	internal unsafe static aep* fvm(aep* a, short** _Val1, short** _Val2)
	{
		*(int*)a = *(int*)_Val1;
		*(int*)((long)a + 4L) = *(int*)_Val2;
		return a;
	}

	/// <summary>
	/// Sifts a hole down a max-ordered heap of shorts. At each level it takes the right child 2h+2
	/// unless that child is smaller than the left child 2h+1, and moves the child up into the hole.
	/// num3 is the last index that has two children.
	/// </summary>
	internal unsafe static void fvn(short* _First, int _Hole, int _Bottom, short* _Val, fv _Pred)
	{
		int num = _Hole;
		int num2 = _Hole;
		int num3 = _Bottom - 1 >> 1;
		if (_Hole < num3)
		{
			do
			{
				num2 = num2 * 2 + 2;
				if (*(short*)((long)((long)num2 * 2L) + (long)_First) < *(short*)((long)((long)num2 * 2L - 2L) + (long)_First))
				{
					num2--;
				}
				*(short*)((long)((long)_Hole * 2L) + (long)_First) = *(short*)((long)((long)num2 * 2L) + (long)_First);
				_Hole = num2;
			}
			while (num2 < num3);
		}
		// With an even _Bottom, the node at num3 has only a left child. For example, with
		// _Bottom=6, index 2's only child is 5. That child moves up, and the hole becomes
		// _Bottom-1.
		if (num2 == num3 && _Bottom % 2 == 0)
		{
			*(short*)((long)((long)_Hole * 2L) + (long)_First) = *(short*)((long)((long)_Bottom * 2L) + (long)_First - 2L);
			_Hole = _Bottom - 1;
		}
		// gbq then places _Val starting from the final hole, bounded by the original start index
		// kept in num.
		gbq(_First, _Hole, num, _Val, _Pred);
	}

	/// <summary>
	/// Copies the bytes of [_First, _Last) so they end at _Dest, using memmove so that overlapping
	/// ranges are handled. It returns the destination start; three shorts, for example, start 6
	/// bytes before _Dest.
	/// </summary>
	internal unsafe static short* fvp(short* _First, short* _Last, short* _Dest)
	{
		uint num = (uint)(int)((long)_Last - (long)_First);
		return (short*)memmove((void*)((long)_Dest - (int)num), _First, num);
	}

	internal unsafe static md* fvq(md* _Arg)
	{
		return _Arg;
	}

	internal unsafe static QTFL.BackgroundSpectrum.Setting* fvs(QTFL.BackgroundSpectrum.Setting* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void fvt(nj* __unnamed000, QTFL.BackgroundSpectrum.Setting* _Ptr, QTFL.BackgroundSpectrum.Setting* a)
	{
		ddd((ic*)_Ptr, (ic*)a);
	}

	internal unsafe static nn* fvu(nn* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies the same two fields as fra, the int at 0 and the 8-byte field at 8, without advancing
	/// any container.
	/// </summary>
	internal unsafe static void fvv(rd* __unnamed000, nn* _Ptr, nn* a)
	{
		*(int*)_Ptr = *(int*)a;
		*(long*)((long)_Ptr + 8L) = *(long*)((long)a + 8L);
	}

	internal unsafe static S_QTFL_SPEC_DATA* fvw(S_QTFL_SPEC_DATA* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies a 32-byte S_QTFL_SPEC_DATA as three 8-byte words followed by two 4-byte words. fxa
	/// does the same and returns the destination.
	/// </summary>
	internal unsafe static void fvx(ri* __unnamed000, S_QTFL_SPEC_DATA* _Ptr, S_QTFL_SPEC_DATA* a)
	{
		*(long*)_Ptr = *(long*)a;
		*(long*)((long)_Ptr + 8L) = *(long*)((long)a + 8L);
		*(long*)((long)_Ptr + 16L) = *(long*)((long)a + 16L);
		*(int*)((long)_Ptr + 24L) = *(int*)((long)a + 24L);
		*(int*)((long)_Ptr + 28L) = *(int*)((long)a + 28L);
	}

	/// <summary>
	/// Moves the stored address by _Off elements of 4 bytes.
	/// </summary>
	internal unsafe static void fvy(uint** _Where, int _Off, random_access_iterator_tag __unnamed002)
	{
		*(int*)_Where = *(int*)_Where + (_Off << 2);
	}

	internal unsafe static ace* fvz(ace* a, _Exact_args_t __unnamed000, eo* _This_arg)
	{
		*(int*)a = (int)_This_arg;
		return a;
	}

	internal unsafe static oh* fwb(oh* _Arg)
	{
		return _Arg;
	}

	internal unsafe static MassData* fwe(MassData* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void fwf(qa* __unnamed000, MassData* _Ptr, MassData* a)
	{
		cwl(_Ptr, a);
	}

	internal unsafe static md* fwg(md* _Arg)
	{
		return _Arg;
	}

	internal unsafe static QTFL.BackgroundSpectrum.Setting* fwi(QTFL.BackgroundSpectrum.Setting* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// hyh copies the three 4-byte fields and then zeroes them in the source, so a is left empty.
	/// </summary>
	internal unsafe static void fwj(nj* __unnamed000, QTFL.BackgroundSpectrum.Setting* _Ptr, QTFL.BackgroundSpectrum.Setting* a)
	{
		hyh((ic*)_Ptr, (ic*)a);
	}

	internal unsafe static QTFL.BackgroundSpectrum.BlockParameter* fwk(QTFL.BackgroundSpectrum.BlockParameter* _Arg)
	{
		return _Arg;
	}

	internal unsafe static TupleCorrectionParams* fwn(TupleCorrectionParams* _Arg)
	{
		return _Arg;
	}

	internal unsafe static S_QTFL_MASS_MIC_LIST* fwp(S_QTFL_MASS_MIC_LIST* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void fwq(ry* __unnamed000, S_QTFL_MASS_MIC_LIST* _Ptr, S_QTFL_MASS_MIC_LIST* a)
	{
		*(int*)_Ptr = *(int*)a;
		*(int*)((long)_Ptr + 4L) = *(int*)((long)a + 4L);
	}

	internal unsafe static nf* fwr(nf* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void fws(qi* __unnamed000, nf* _Ptr, nf* a)
	{
		*(long*)_Ptr = *(long*)a;
		*(long*)((long)_Ptr + 8L) = *(long*)((long)a + 8L);
	}

	internal unsafe static PairTofCalibrationTableElement* fwt(PairTofCalibrationTableElement* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void fwu(qo* __unnamed000, PairTofCalibrationTableElement* _Ptr, PairTofCalibrationTableElement* a)
	{
		*(long*)_Ptr = *(long*)a;
		*(long*)((long)_Ptr + 8L) = *(long*)((long)a + 8L);
	}

	internal unsafe static S_QTFL_MASS_MIC_LIST* fwv(S_QTFL_MASS_MIC_LIST* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void fww(ry* __unnamed000, S_QTFL_MASS_MIC_LIST* _Ptr, S_QTFL_MASS_MIC_LIST* a)
	{
		*(int*)_Ptr = *(int*)a;
		*(int*)((long)_Ptr + 4L) = *(int*)((long)a + 4L);
	}

	/// <summary>
	/// True when gib returns 2 for a or for b.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fwx(aak* a, aak* b)
	{
		int num;
		if (gib((backends.abz*)a) != 2 && gib((backends.abz*)b) != 2)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fwy(backends.abz* a, backends.abz* b)
	{
		// Ordering by the sign of fzs alone, without the state-2 check that fri applies first.
		return fzs(a, b) < 0;
	}

	internal unsafe static SegmentParam* frj(Arena* arena, fp __unnamed001)
	{
		return gca(arena);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fwz(aby* a, aby* b)
	{
		if (gcb(a, b))
		{
			return false;
		}
		return ggb((backends.acb*)a, (backends.acb*)b) < 0;
	}

	/// <summary>
	/// Unlike frg(double*, one*), which returns its value unchanged, this overload returns the
	/// reciprocal. The argument order selects the behavior.
	/// </summary>
	internal unsafe static double frg(one* __unnamed000, double* t)
	{
		return 1.0 / *t;
	}

	/// <summary>
	/// Copies the int at 0 and the 8-byte field at 8, and returns a so assignments can chain.
	/// </summary>
	[SpecialName]
	internal unsafe static nn* ekw(nn* a, nn* A_0)
	{
		*(int*)a = *(int*)A_0;
		*(long*)((long)a + 8L) = *(long*)((long)A_0 + 8L);
		return a;
	}

	[SpecialName]
	internal unsafe static S_QTFL_SPEC_DATA* fxa(S_QTFL_SPEC_DATA* a, S_QTFL_SPEC_DATA* A_0)
	{
		*(long*)a = *(long*)A_0;
		*(long*)((long)a + 8L) = *(long*)((long)A_0 + 8L);
		*(long*)((long)a + 16L) = *(long*)((long)A_0 + 16L);
		*(int*)((long)a + 24L) = *(int*)((long)A_0 + 24L);
		*(int*)((long)a + 28L) = *(int*)((long)A_0 + 28L);
		return a;
	}

	internal unsafe static QTFL.BackgroundSpectrum.Setting* hxz(QTFL.BackgroundSpectrum.Setting* a, QTFL.BackgroundSpectrum.Setting* A_0)
	{
		hyh((ic*)a, (ic*)A_0);
		return a;
	}

	internal unsafe static S_QTFL_MASS_MIC_LIST* hrl(S_QTFL_MASS_MIC_LIST* a, S_QTFL_MASS_MIC_LIST* A_0)
	{
		*(int*)a = *(int*)A_0;
		*(int*)((long)a + 4L) = *(int*)((long)A_0 + 4L);
		return a;
	}

	[SpecialName]
	internal unsafe static nf* ekv(nf* a, nf* A_0)
	{
		*(long*)a = *(long*)A_0;
		*(long*)((long)a + 8L) = *(long*)((long)A_0 + 8L);
		return a;
	}

	[SpecialName]
	internal unsafe static PairTofCalibrationTableElement* cqp(PairTofCalibrationTableElement* a, PairTofCalibrationTableElement* A_0)
	{
		*(long*)a = *(long*)A_0;
		*(long*)((long)a + 8L) = *(long*)((long)A_0 + 8L);
		return a;
	}

	/// <summary>
	/// Reads the first 8 bytes of a as a double.
	/// </summary>
	internal unsafe static double fxc(default_ops.agl* a)
	{
		return *(double*)a;
	}

	internal unsafe static default_ops.agl* fxd(default_ops.agl* a)
	{
		return a;
	}

	internal static uint fxe()
	{
		return 255u;
	}

	/// <summary>
	/// Returns element i of an array with a 56-byte stride; i=2 gives a+112.
	/// </summary>
	internal unsafe static backends.abz* fxf(agp* a, uint i)
	{
		return (backends.abz*)((long)(i * 56) + (long)a);
	}

	/// <summary>
	/// acd holds two 4-byte references: fxh copies the one at offset 0 and fxg the one at offset 4
	/// into b. fxi reads such a slot back as a pointer, and fxj and fxk do the same for acc.
	/// </summary>
	internal unsafe static detail.agq* fxg(detail.acd* a, detail.agq* b)
	{
		*(int*)b = *(int*)((long)a + 4L);
		return b;
	}

	internal unsafe static detail.agq* fxh(detail.acd* a, detail.agq* b)
	{
		*(int*)b = *(int*)a;
		return b;
	}

	internal unsafe static aby* fxi(detail.agq* a)
	{
		return (aby*)*(int*)a;
	}

	internal unsafe static detail.agq* fxj(detail.acc* a, detail.agq* b)
	{
		*(int*)b = *(int*)((long)a + 4L);
		return b;
	}

	internal unsafe static detail.agq* fxk(detail.acc* a, detail.agq* b)
	{
		*(int*)b = *(int*)a;
		return b;
	}

	/// <summary>
	/// Stores a+64, sixteen 4-byte elements past the start that fsg stores, giving an end position.
	/// </summary>
	internal unsafe static gq* fxl(afd* a, gq* b)
	{
		*(int*)b = (int)((long)a + 64L);
		return b;
	}

	internal unsafe static gq* fsg(afd* a, gq* b)
	{
		*(int*)b = (int)a;
		return b;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fxn(gn* a, gn* _Right)
	{
		if (*(int*)a == *(int*)_Right)
		{
			return false;
		}
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fxo(gn* a, gn* _Right)
	{
		return (byte)((*(int*)a == *(int*)_Right) ? 1 : 0) != 0;
	}

	internal unsafe static uint* fxr(gl* a)
	{
		return (uint*)*(int*)a;
	}

	internal unsafe static uint* fxv(aeh* a)
	{
		return (uint*)a;
	}

	internal unsafe static uint* hyl(aeh* a)
	{
		return (uint*)a;
	}

	internal unsafe static uint* fxw(aeh* a)
	{
		return (uint*)a;
	}

	/// <summary>
	/// Returns the address of 4-byte element _Pos.
	/// </summary>
	internal unsafe static uint* hyj(aeh* a, uint _Pos)
	{
		return (uint*)((long)(_Pos * 4) + (long)a);
	}

	internal unsafe static gn* fsh(aeh* a, gn* b)
	{
		*(int*)b = (int)((long)a + 40L);
		return b;
	}

	internal unsafe static gn* fsi(aeh* a, gn* b)
	{
		*(int*)b = (int)a;
		return b;
	}

	/// <summary>
	/// Clears a's flag byte first. Only when rhs's flag byte is nonzero does it copy the int at
	/// offset 4 and set a's flag to 1, so any nonzero source flag becomes 1. With a zero source
	/// flag, a's int at offset 4 is left as it was.
	/// </summary>
	internal unsafe static ln* hrq(ln* a, ln* rhs)
	{
		*(sbyte*)a = 0;
		byte b = *(byte*)rhs;
		if (b != 0)
		{
			*(int*)((long)a + 4L) = *(int*)((long)rhs + 4L);
			*(sbyte*)a = 1;
		}
		return a;
	}

	/// <summary>
	/// Copies the three 4-byte fields, then zeroes them in _Right, so only a holds those values
	/// afterwards. hyg, hyh and hrx follow the same pattern.
	/// </summary>
	internal unsafe static mu* hyf(mu* a, mu* _Right)
	{
		*(int*)a = *(int*)_Right;
		*(int*)((long)a + 4L) = *(int*)((long)_Right + 4L);
		*(int*)((long)a + 8L) = *(int*)((long)_Right + 8L);
		*(int*)_Right = 0;
		*(int*)((long)_Right + 4L) = 0;
		*(int*)((long)_Right + 8L) = 0;
		return a;
	}

	internal unsafe static ng* hyg(ng* a, ng* _Right)
	{
		*(int*)a = *(int*)_Right;
		*(int*)((long)a + 4L) = *(int*)((long)_Right + 4L);
		*(int*)((long)a + 8L) = *(int*)((long)_Right + 8L);
		*(int*)_Right = 0;
		*(int*)((long)_Right + 4L) = 0;
		*(int*)((long)_Right + 8L) = 0;
		return a;
	}

	internal unsafe static ic* hyh(ic* a, ic* _Right)
	{
		*(int*)a = *(int*)_Right;
		*(int*)((long)a + 4L) = *(int*)((long)_Right + 4L);
		*(int*)((long)a + 8L) = *(int*)((long)_Right + 8L);
		*(int*)_Right = 0;
		*(int*)((long)_Right + 4L) = 0;
		*(int*)((long)_Right + 8L) = 0;
		return a;
	}

	internal unsafe static et* hrx(et* a, et* _Right)
	{
		*(int*)a = *(int*)_Right;
		*(int*)((long)a + 4L) = *(int*)((long)_Right + 4L);
		*(int*)((long)a + 8L) = *(int*)((long)_Right + 8L);
		*(int*)_Right = 0;
		*(int*)((long)_Right + 4L) = 0;
		*(int*)((long)_Right + 8L) = 0;
		return a;
	}

	internal unsafe static sb* fxx(sb* a)
	{
		dwz((up*)a);
		return a;
	}

	/// <summary>
	/// Ignores its argument and always returns the same constant.
	/// </summary>
	internal unsafe static uint fxy(oi* a)
	{
		return 97612893u;
	}

	internal unsafe static backends.acb* fxz(aby* v)
	{
		return (backends.acb*)v;
	}

	internal unsafe static backends.acb* hyi(aby* a)
	{
		return (backends.acb*)a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fyg(uint* d)
	{
		int num;
		if (*(int*)d == 0)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}
}
