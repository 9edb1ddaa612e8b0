// Stand-in for boost's code that the QTFL module's global functions call: math (powers, rounding),
// units (the factors between the module's units) and multiprecision's cpp_dec_float, over the 32-bit
// layouts those functions use.
using System;
using System.Globalization;
using System.Numerics;
using System.Runtime.InteropServices;

internal partial class Module1
{
    // ---- boost.math

    internal unsafe static double fta(double* y)
    {
        double num = *y;
        return num * num;
    }

    internal unsafe static double ftb(double* y)
    {
        double num = *y;
        return num * num * num;
    }

    /// <summary>
    /// Rounds halves away from zero, as boost.math's round does. The policy and tag are not read,
    /// so a NaN or infinite value always throws OverflowException here, whereas boost passes that
    /// case to the policy's rounding-error handler, which by default throws boost's rounding_error.
    /// </summary>
    internal unsafe static double fpd(double* v, boost.math.policies.aam* pol, boost.mpl.gj tag)
    {
        if (double.IsNaN(*v) || double.IsInfinity(*v))
        {
            throw new OverflowException("Value " + *v + " can not be represented in the target integer type.");
        }
        return Math.Round(*v, MidpointRounding.AwayFromZero);
    }

    // ---- boost.units: the factors between the module's units (times: vv ps, wp ns, yl s, yr us;
    // masses: vh and vj, 1e5 apart as cwq rounds them)

    internal static double fmi() { return 1e3; }

    internal static double fmj() { return 1e-3; }

    internal static double fmn() { return 1e5; }

    internal static double fml() { return 1e-5; }

    internal static double fme() { return 1e-9; }

    internal static double fmd() { return 1e9; }

    internal static double fmc() { return 1e6; }

    internal static double fmb() { return 1e-6; }

    internal unsafe static QTFL.er* ecn(QTFL.er* result, boost.units.ob* source)
    {
        *(long*)result = (long)(*(int*)source * fmi());
        return result;
    }

    // ---- boost.multiprecision cpp_dec_float, in two sizes: acb of 16 limbs, abz of 10. Limbs of
    // eight decimal digits, most significant first; then the decimal exponent of the first limb, the
    // sign, the class (0 finite, 1 infinite, 2 NaN) and the precision in limbs.

    private struct DecFloat
    {
        public BigInteger Mantissa;
        public int Exponent;
        public bool Negative;
        public int Class;
    }

    private unsafe static DecFloat DecFloatRead(void* value, int limbs)
    {
        int* data = (int*)value;
        BigInteger mantissa = 0;
        for (int index = 0; index < limbs; index++)
        {
            mantissa = mantissa * 100000000 + (uint)data[index];
        }
        return new DecFloat { Mantissa = mantissa, Exponent = data[limbs] - 8 * (limbs - 1), Negative = *((byte*)value + 4 * limbs + 4) != 0, Class = data[limbs + 2] };
    }

    private unsafe static void DecFloatWrite(void* value, int limbs, DecFloat number)
    {
        int* data = (int*)value;
        BigInteger mantissa = number.Class == 0 ? BigInteger.Abs(number.Mantissa) : BigInteger.Zero;
        int exponent = 0;
        if (!mantissa.IsZero)
        {
            int leading = number.Exponent + mantissa.ToString(CultureInfo.InvariantCulture).Length - 1;
            exponent = (int)Math.Floor(leading / 8.0) * 8;
            int shift = number.Exponent - (exponent - 8 * (limbs - 1));
            mantissa = shift >= 0 ? mantissa * BigInteger.Pow(10, shift) : mantissa / BigInteger.Pow(10, -shift);
        }
        for (int index = limbs - 1; index >= 0; index--)
        {
            data[index] = (int)(uint)(mantissa % 100000000);
            mantissa /= 100000000;
        }
        data[limbs] = exponent;
        *((byte*)value + 4 * limbs + 4) = (byte)(number.Negative && (number.Class != 0 || !number.Mantissa.IsZero) ? 1 : 0);
        data[limbs + 2] = number.Class;
        data[limbs + 3] = limbs;
    }

    private static int DecFloatCompare(DecFloat left, DecFloat right)
    {
        int leftInfinity = left.Class == 1 ? (left.Negative ? -1 : 1) : 0;
        int rightInfinity = right.Class == 1 ? (right.Negative ? -1 : 1) : 0;
        if (leftInfinity != 0 || rightInfinity != 0)
        {
            return leftInfinity.CompareTo(rightInfinity);
        }
        int exponent = Math.Min(left.Exponent, right.Exponent);
        BigInteger leftValue = (left.Negative ? -left.Mantissa : left.Mantissa) * BigInteger.Pow(10, left.Exponent - exponent);
        BigInteger rightValue = (right.Negative ? -right.Mantissa : right.Mantissa) * BigInteger.Pow(10, right.Exponent - exponent);
        return leftValue.CompareTo(rightValue);
    }

    // fpclassify: 2 NaN, 1 infinite, 0 zero, -1 normal.
    private static int DecFloatClassify(DecFloat number)
    {
        return number.Class != 0 ? number.Class : number.Mantissa.IsZero ? 0 : -1;
    }

    // The value truncated toward zero; NaN is 0, infinities stand beyond every integer.
    private static BigInteger DecFloatTruncate(DecFloat number)
    {
        BigInteger value = number.Class == 2 ? BigInteger.Zero : number.Class == 1 ? BigInteger.Pow(10, 40)
            : number.Exponent >= 0 ? number.Mantissa * BigInteger.Pow(10, number.Exponent) : number.Mantissa / BigInteger.Pow(10, -number.Exponent);
        return number.Negative ? -value : value;
    }

    private static BigInteger Clamp(BigInteger value, BigInteger min, BigInteger max)
    {
        return BigInteger.Min(BigInteger.Max(value, min), max);
    }

    // floor (up == false) or ceiling (up == true).
    private static DecFloat DecFloatRound(DecFloat number, bool up)
    {
        if (number.Class != 0 || number.Exponent >= 0)
        {
            return number;
        }
        BigInteger whole = BigInteger.DivRem(number.Mantissa, BigInteger.Pow(10, -number.Exponent), out BigInteger rest);
        if (!rest.IsZero && number.Negative != up)
        {
            whole += 1;
        }
        return new DecFloat { Mantissa = whole, Exponent = 0, Negative = number.Negative };
    }

    internal unsafe static void fde(boost.multiprecision.backends.acb* self)
    {
        DecFloatWrite(self, 16, new DecFloat());
    }

    /// <summary>
    /// Writes only the precision, 10 limbs, at offset 52. The limbs, exponent, sign and class keep
    /// whatever the memory held, whereas a default-constructed boost cpp_dec_float is zero.
    /// </summary>
    internal unsafe static void fmt(boost.multiprecision.backends.abz* self)
    {
        *(int*)((byte*)self + 52) = 10;
    }

    internal unsafe static void ftw(boost.multiprecision.backends.abz* self, boost.multiprecision.backends.abz* value)
    {
        Buffer.MemoryCopy(value, self, 56, 56);
    }

    internal unsafe static void fod(boost.multiprecision.backends.acb* self, long value, int unused)
    {
        DecFloatWrite(self, 16, new DecFloat { Mantissa = value, Negative = value < 0 });
    }

    internal unsafe static void foe(boost.multiprecision.backends.abz* self, boost.multiprecision.backends.acb* value, int unused)
    {
        DecFloatWrite(self, 10, DecFloatRead(value, 16));
    }

    internal unsafe static int gbf(boost.multiprecision.backends.acb* value)
    {
        return DecFloatClassify(DecFloatRead(value, 16));
    }

    internal unsafe static int gib(boost.multiprecision.backends.abz* value)
    {
        return DecFloatClassify(DecFloatRead(value, 10));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool gcb(boost.multiprecision.aby* left, boost.multiprecision.aby* right)
    {
        return gbf((boost.multiprecision.backends.acb*)left) == 2 || gbf((boost.multiprecision.backends.acb*)right) == 2;
    }

    internal unsafe static int ggb(boost.multiprecision.backends.acb* left, boost.multiprecision.backends.acb* right)
    {
        return DecFloatCompare(DecFloatRead(left, 16), DecFloatRead(right, 16));
    }

    internal unsafe static int fzs(boost.multiprecision.backends.abz* left, boost.multiprecision.backends.abz* right)
    {
        return DecFloatCompare(DecFloatRead(left, 10), DecFloatRead(right, 10));
    }

    internal unsafe static boost.multiprecision.aby* fpa(boost.multiprecision.aby* val, boost.multiprecision.aby* lo, boost.multiprecision.aby* hi, std.gi tag)
    {
        if (!gcb(val, lo) && ggb((boost.multiprecision.backends.acb*)val, (boost.multiprecision.backends.acb*)lo) < 0)
        {
            return lo;
        }
        if (!gcb(hi, val) && ggb((boost.multiprecision.backends.acb*)hi, (boost.multiprecision.backends.acb*)val) < 0)
        {
            return hi;
        }
        return val;
    }

    // self = left * right, the operands given by address.
    internal unsafe static void ghk(boost.multiprecision.backends.acb* self, int left, int right)
    {
        DecFloat x = DecFloatRead((void*)left, 16);
        DecFloat y = DecFloatRead((void*)right, 16);
        DecFloat product = new DecFloat { Mantissa = x.Mantissa * y.Mantissa, Exponent = x.Exponent + y.Exponent, Negative = x.Negative != y.Negative };
        if (x.Class == 2 || y.Class == 2 || (x.Class == 1 && DecFloatClassify(y) == 0) || (y.Class == 1 && DecFloatClassify(x) == 0))
        {
            product.Class = 2;
        }
        else if (x.Class == 1 || y.Class == 1)
        {
            product.Class = 1;
        }
        DecFloatWrite(self, 16, product);
    }

    // self = left / right, the operands given by address.
    internal unsafe static void ghl(boost.multiprecision.backends.acb* self, int left, int right)
    {
        DecFloat x = DecFloatRead((void*)left, 16);
        DecFloat y = DecFloatRead((void*)right, 16);
        DecFloat quotient = new DecFloat { Negative = x.Negative != y.Negative };
        int xClass = DecFloatClassify(x);
        int yClass = DecFloatClassify(y);
        if (xClass == 2 || yClass == 2 || (xClass == 1 && yClass == 1) || (xClass == 0 && yClass == 0))
        {
            quotient.Class = 2;
        }
        else if (xClass == 1 || yClass == 0)
        {
            quotient.Class = 1;
        }
        else if (yClass != 1)
        {
            const int scale = 8 * 16 + 8;
            quotient.Mantissa = x.Mantissa * BigInteger.Pow(10, scale) / y.Mantissa;
            quotient.Exponent = x.Exponent - y.Exponent - scale;
        }
        DecFloatWrite(self, 16, quotient);
    }

    internal unsafe static void gkz(boost.multiprecision.backends.abz* self, int value)
    {
        DecFloatWrite(self, 10, DecFloatRound(DecFloatRead((void*)value, 10), false));
    }

    internal unsafe static void gla(boost.multiprecision.backends.abz* self, int value)
    {
        DecFloatWrite(self, 10, DecFloatRound(DecFloatRead((void*)value, 10), true));
    }

    internal unsafe static long ftz(boost.multiprecision.backends.abz* value)
    {
        return (long)Clamp(DecFloatTruncate(DecFloatRead(value, 10)), long.MinValue, long.MaxValue);
    }

    internal unsafe static ulong fzt(boost.multiprecision.backends.abz* value)
    {
        return (ulong)Clamp(DecFloatTruncate(DecFloatRead(value, 10)), ulong.MinValue, ulong.MaxValue);
    }

    internal unsafe static void fph(int* result, boost.multiprecision.backends.abz* value)
    {
        *result = (int)Clamp(DecFloatTruncate(DecFloatRead(value, 10)), int.MinValue, int.MaxValue);
    }

    internal unsafe static void fpl(uint* result, boost.multiprecision.backends.abz* value)
    {
        *result = (uint)Clamp(DecFloatTruncate(DecFloatRead(value, 10)), uint.MinValue, uint.MaxValue);
    }

    internal unsafe static void fpk(double* result, boost.multiprecision.backends.abz* value)
    {
        DecFloat number = DecFloatRead(value, 10);
        double magnitude = number.Class == 2 ? double.NaN : number.Class == 1 ? double.PositiveInfinity
            : double.Parse(number.Mantissa.ToString(CultureInfo.InvariantCulture) + "E" + number.Exponent, CultureInfo.InvariantCulture);
        *result = number.Negative ? -magnitude : magnitude;
    }
}
