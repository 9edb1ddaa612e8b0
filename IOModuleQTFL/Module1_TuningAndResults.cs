internal partial class Module1
{
    internal static unsafe QTFL.Tuning.ProfileDecimationParameter* cvr(QTFL.Tuning.DigitizerSetting* a)
    {
        // The pointer field at byte 12 is created on first use and cached. A zero value means
        // nothing has been built yet, so a failed allocation leaves it at 0 and the next call
        // tries again.
        if (*(int*)((nint)a + 12) == 0)
        {
            // This reserves a raw 32-byte block, and hpb then constructs the object inside it.
            QTFL.Tuning.ProfileDecimationParameter* b = (QTFL.Tuning.ProfileDecimationParameter*)@new(32u);
            bool d = false;
            QTFL.Tuning.ProfileDecimationParameter* c;
            try
            {
                if (b != null)
                {
                    c = hpb(b);
                }
                else
                {
                    c = null;
                }
                // The flag is set only after construction returns. If hpb throws, the flag is
                // still false and the finally block releases the 32 bytes, so nothing leaks.
                d = true;
            }
            finally
            {
                if (!d)
                {
                    delete((void*)b, 32u);
                }
            }
            *(int*)((nint)a + 12) = (int)c;
        }
        // Every call returns whatever is stored at byte 12, including the 0 left after a failed
        // allocation. The pointer is held in a 32-bit int field.
        return (QTFL.Tuning.ProfileDecimationParameter*)*(int*)((nint)a + 12);
    }

    internal static unsafe uint cvs(QTFL.Tuning.DigitizerSetting* a)
    {
        // This and the getters that follow each read one 32-bit field at a fixed offset and
        // reinterpret it as unsigned. A stored -1, for example, comes back as 4294967295.
        return (uint)(*(int*)((nint)a + 24));
    }

    internal static unsafe uint cvt(QTFL.Tuning.DigitizerSetting* a)
    {
        return (uint)(*(int*)((nint)a + 28));
    }

    internal static unsafe uint cvu(QTFL.Tuning.DigitizerSetting* a)
    {
        return (uint)(*(int*)((nint)a + 32));
    }

    internal static unsafe uint cvv(QTFL.Tuning.DigitizerSetting* a)
    {
        return (uint)(*(int*)((nint)a + 40));
    }

    internal static unsafe uint cvw(QTFL.Tuning.DigitizerSetting* a)
    {
        return (uint)(*(int*)((nint)a + 44));
    }

    internal static unsafe uint cvx(QTFL.Tuning.DigitizerSetting* a)
    {
        return (uint)(*(int*)((nint)a + 48));
    }

    internal static unsafe uint cvy(QTFL.Tuning.DigitizerSetting* a)
    {
        return (uint)(*(int*)((nint)a + 52));
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cvz(QTFL.Tuning.DigitizerSetting* a)
    {
        // Only the single byte at offset 37 is tested, and any nonzero value counts as true. This
        // byte sits inside the 4-byte slot that starts at 36, which cvu (reading from 32) does not
        // cover.
        return *(byte*)((nint)a + 37) != 0;
    }

    internal static unsafe uint cwa(QTFL.Tuning.DigitizerSetting* a)
    {
        return (uint)(*(int*)((nint)a + 56));
    }

    internal static unsafe uint cwb(QTFL.Tuning.DigitizerSetting* a)
    {
        return (uint)(*(int*)((nint)a + 60));
    }

    internal static unsafe uint cwc(QTFL.Tuning.DigitizerSetting* a)
    {
        return (uint)(*(int*)((nint)a + 64));
    }

    internal static unsafe double cwd(QTFL.Tuning.EepromMassShiftParam* a)
    {
        // These four getters read consecutive 8-byte doubles at offsets 8, 16, 24 and 32.
        return *(double*)((nint)a + 8);
    }

    internal static unsafe double cwe(QTFL.Tuning.EepromMassShiftParam* a)
    {
        return *(double*)((nint)a + 16);
    }

    internal static unsafe double cwf(QTFL.Tuning.EepromMassShiftParam* a)
    {
        return *(double*)((nint)a + 24);
    }

    internal static unsafe double cwg(QTFL.Tuning.EepromMassShiftParam* a)
    {
        return *(double*)((nint)a + 32);
    }

    internal static unsafe QTFL.Tuning.DigitizerSetting* cwj(QTFL.Tuning.InstrumentSetting* a)
    {
        // The DigitizerSetting pointer is cached at byte 12 in the same lazy way as cvr. The block
        // is 72 bytes, and hpa constructs it.
        if (*(int*)((nint)a + 12) == 0)
        {
            QTFL.Tuning.DigitizerSetting* b = (QTFL.Tuning.DigitizerSetting*)@new(72u);
            bool d = false;
            QTFL.Tuning.DigitizerSetting* c;
            try
            {
                if (b != null)
                {
                    c = hpa(b);
                }
                else
                {
                    c = null;
                }
                // This marks construction as done, so the finally block keeps the 72-byte block
                // instead of deleting it.
                d = true;
            }
            finally
            {
                if (!d)
                {
                    delete((void*)b, 72u);
                }
            }
            *(int*)((nint)a + 12) = (int)c;
        }
        return (QTFL.Tuning.DigitizerSetting*)*(int*)((nint)a + 12);
    }

    internal static unsafe void cwm(boost.ln* a)
    {
        // The first byte is an engaged flag. Clearing it drops the held value; the payload needs
        // no separate teardown.
        if (*(byte*)a != 0)
        {
            *(sbyte*)a = 0;
        }
    }

    internal static int cwn(int value)
    {
        // The value is scaled to 95% and truncated toward zero. For example, 100 gives 95, 7 gives
        // 6 (6.65), and -7 gives -6.
        return (int)(value * 0.95);
    }

    internal static double cwo(int numerator, int denominator)
    {
        // Both operands are widened to double before dividing, so 1/4 gives 0.25 rather than 0. A
        // zero denominator gives infinity or NaN instead of throwing.
        return (double)numerator / (double)denominator;
    }

    internal static int cwq(long mzLL)
    {
        // Adding half the divisor before the integer division rounds to the nearest multiple of
        // 100000. For example, 149999 gives 1 and 150000 gives 2. For negative inputs, the
        // truncation toward zero makes -60000 give 0.
        return (int)((mzLL + 50000L) / 100000L);
    }

    internal static unsafe MapStreamInfo* cwr(MapStreamInfo* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)a = dzs((std.sc*)a);
        // Both fields are zeroed first so the structure is in a defined state before dzs runs. The
        // first field is then replaced by dzs's result.
        return a;
    }

    internal static unsafe int cwz(IOModuleQTFL.QTFLLIB_S_QTFL_MASS_CHROM* pMassChrom)
    {
        if (pMassChrom == null)
        {
            // A null pointer is rejected with a negative failure code before any field is touched.
            return -2147024809;
        }
        uint a = (uint)(*(int*)((nint)pMassChrom + 60));
        if (a != 0u)
        {
            // The buffer at offset 60 goes back to the COM task allocator. The field is then
            // zeroed, so a second call sees 0 and skips the free.
            CoTaskMemFree(a);
            *(int*)((nint)pMassChrom + 60) = 0;
        }
        return 0;
    }

    internal static unsafe int cxa(IOModuleQTFL.QTFLLIB_S_QTFL_MASS_SPEC* pMassSpec)
    {
        if (pMassSpec == null)
        {
            // A null spectrum is rejected with the same negative code that cwz uses.
            return -2147024809;
        }
        // The two buffer fields at offsets 82 and 88 are released independently. Each one is freed
        // only when nonzero and then zeroed, so calling this twice is harmless.
        uint a;
        uint b = (uint)(*(int*)((nint)pMassSpec + 82));
        if (b != 0u)
        {
            CoTaskMemFree(b);
            *(int*)((nint)pMassSpec + 82) = 0;
        }
        a = (uint)(*(int*)((nint)pMassSpec + 88));
        if (a != 0u)
        {
            CoTaskMemFree(a);
            *(int*)((nint)pMassSpec + 88) = 0;
        }
        return 0;
    }

    internal static unsafe int cxb(IOModuleQTFL.QTFLLIB_S_QTFL_MASS_SPEC* pMassSpec, uint* scans, int scansSize)
    {
        // A null array or a zero count is rejected with the failure code. Otherwise the buffer at
        // offset 100 is resized to hold the scans.
        if (scans != null && scansSize != 0)
        {
            uint* a;
            // The byte size is scansSize shifted left by 2 (4 bytes per scan), so 10 scans need 40
            // bytes. If the existing field is 0, the realloc behaves like a fresh allocation.
            uint* b = (uint*)CoTaskMemRealloc(*(int*)((nint)pMassSpec + 100), (uint)(scansSize << 2));
            if (b == null)
            {
                // If the realloc fails, this returns before writing any field, so the structure
                // still holds its previous buffer and count.
                return -2147024882;
            }
            if (0 < scansSize)
            {
                a = b;
                int c;
                // Keeping the distance between source and destination lets a single moving pointer
                // address both arrays. On each pass it reads from a+d and writes to a.
                int d = (int)((nint)scans - (nint)b);
                c = scansSize;
                do
                {
                    *(int*)a = *(int*)(d + (nint)a);
                    a = (uint*)((nint)a + 4);
                    c = c - 1;
                }
                while ((uint)c > 0u);
            }
            *(int*)((nint)pMassSpec + 100) = (int)b;
            *(int*)((nint)pMassSpec + 96) = scansSize;
            // The new buffer and the count at offset 96 are stored only after the copy has
            // finished, so the two fields always describe each other.
            return 0;
        }
        return -2147024809;
    }

    internal static unsafe q.__l2.boost_se_params_t_26* cxe(q.__l2.boost_se_params_t_26* a, bool* a0, IOModuleQTFL.QTFLLIB_S_QTFL_MASS_CHROM* a1)
    {
        *(int*)a = (int)a0;
        *(int*)((nint)a + 4) = (int)a1;
        return a;
    }

    internal static unsafe q.__l2.boost_se_guard_t_26* cxf(q.__l2.boost_se_guard_t_26* a, void* boost_se_params)
    {
        *(int*)a = (int)boost_se_params;
        return a;
    }

    internal static unsafe void cxh(bool* retCode, IOModuleQTFL.QTFLLIB_S_QTFL_MASS_CHROM* to)
    {
        // Cleanup runs only when the success flag is false, meaning the operation failed. On
        // success the chromatogram keeps its buffer at offset 60 for the caller.
        if (*(byte*)retCode == 0 && to != null)
        {
            uint a = (uint)(*(int*)((nint)to + 60));
            if (a != 0u)
            {
                CoTaskMemFree(a);
                *(int*)((nint)to + 60) = 0;
            }
        }
    }

    internal static unsafe w.__l2.boost_se_params_t_28* cxj(w.__l2.boost_se_params_t_28* a, int* a0, IOModuleQTFL.QTFLLIB_S_QTFL_MASS_SPEC* a1)
    {
        *(int*)a = (int)a0;
        *(int*)((nint)a + 4) = (int)a1;
        return a;
    }

    internal static unsafe w.__l2.boost_se_guard_t_28* cxk(w.__l2.boost_se_guard_t_28* a, void* boost_se_params)
    {
        *(int*)a = (int)boost_se_params;
        return a;
    }

    internal static unsafe void cxm(int* hr, IOModuleQTFL.QTFLLIB_S_QTFL_MASS_SPEC* to)
    {
        // A negative HRESULT means failure. In that case cxa frees both spectrum buffers so a
        // half-filled result does not keep allocations.
        if (*hr < 0)
        {
            cxa(to);
        }
    }

    internal static unsafe void cxn(boost.lr* a)
    {
        // This clears the engaged flag without touching the payload.
        if (*(byte*)a != 0)
        {
            *(sbyte*)a = 0;
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe S_QTFL_MASS_MIC_LIST* cxo(S_QTFL_MASS_MIC_LIST* a, S_QTFL_MASS_MIC_LIST* A_0)
    {
        *(int*)a = *(int*)A_0;
        *(int*)((nint)a + 4) = *(int*)((nint)A_0 + 4);
        return a;
    }

    /// <summary>
    /// Zeroing all three words leaves an empty container that cxq can later tear down.
    /// </summary>
    internal static unsafe QTFL.BackgroundSpectrum.Setting* cxp(QTFL.BackgroundSpectrum.Setting* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }

    internal static unsafe void cxq(QTFL.BackgroundSpectrum.Setting* a)
    {
        dlz((std.ic*)a);
    }

    internal static unsafe void cxs(QTFL.BackgroundSpectrum.BlockParameter* a)
    {
        dol((std.et*)a);
    }

    internal static unsafe QTFL.BackgroundSpectrum.BlockParameter* cxt(QTFL.BackgroundSpectrum.BlockParameter* a, QTFL.BackgroundSpectrum.BlockParameter* A_0)
    {
        // dfj copies the container part first. The double at offset 16 is then copied separately.
        dfj((std.et*)a, (std.et*)A_0);
        *(double*)((nint)a + 16) = *(double*)((nint)A_0 + 16);
        return a;
    }

    internal static unsafe void cxu(boost.ew* a)
    {
        // When engaged, the vector payload at offset 4 is destroyed through djw before the flag is
        // cleared, so its storage is released exactly once.
        if (*(byte*)a != 0)
        {
            djw((std.mn*)((nint)a + 4));
            *(sbyte*)a = 0;
        }
    }

    internal static unsafe void* cxw(CQTFLSpectrumCondition* a, uint A_0)
    {
        // crn always runs. Bit 0 of the flags then decides whether the 96-byte block is also
        // freed. The pointer is returned either way, even when it now points to freed memory.
        crn(a);
        if ((A_0 & 1u) != 0u)
        {
            delete((void*)a, 96u);
        }
        return (void*)a;
    }

    internal static unsafe void cxx(boost.lu* a)
    {
        if (*(byte*)a != 0)
        {
            *(sbyte*)a = 0;
        }
    }

    internal static unsafe void* cxy(CQTFLMassChromData* a, uint A_0)
    {
        // This follows the same destroy-then-maybe-free pattern as cxw, with a 76-byte block.
        dnu((std.ny*)a);
        if ((A_0 & 1u) != 0u)
        {
            delete((void*)a, 76u);
        }
        return (void*)a;
    }

    internal static unsafe void cxz(std.lv* a, int* b, int* c)
    {
        // Offset 4 holds the end pointer and offset 8 the capacity pointer. If they are equal
        // there is no room left.
        uint d = (uint)(*(int*)((nint)a + 4));
        int f;
        if (*(int*)((nint)a + 8) == (int)d)
        {
            f = 0;
        }
        else
        {
            f = 1;
        }
        // When there is room, the two ints are written directly at the end and the end moves
        // forward by 8 bytes. When full, eef takes over and handles insertion with growth.
        if ((byte)f != 0)
        {
            std.ly* e = (std.ly*)d;
            *(int*)e = *b;
            *(int*)((nint)e + 4) = *c;
            *(int*)((nint)a + 4) = *(int*)((nint)a + 4) + 8;
        }
        else
        {
            eef(a, d, b, c);
        }
    }

    internal static unsafe void cya(std.lv* a, int* b, int* c)
    {
        // This variant skips the capacity check. Callers must make sure cyl reports room first, or
        // the write goes past the buffer.
        std.ly* d = (std.ly*)*(int*)((nint)a + 4);
        *(int*)d = *b;
        *(int*)((nint)d + 4) = *c;
        *(int*)((nint)a + 4) = *(int*)((nint)a + 4) + 8;
    }

    internal static unsafe double* cyb(std.lw* a, uint _Pos)
    {
        // There is no bounds check. The address is the begin pointer plus _Pos times 8, so index 3
        // lands 24 bytes in.
        return (double*)((int)(_Pos * 8u) + *(int*)a);
    }

    internal static unsafe void cyc(std.lw* a, uint _Newcapacity)
    {
        // Capacity in elements is (capacity pointer - begin) / 8. This only grows storage and
        // never shrinks it.
        if (_Newcapacity > (uint)(*(int*)((nint)a + 8) - *(int*)a >> 3))
        {
            // 536870911 elements of 8 bytes each is 4294967288 bytes, just under 2^32. A larger
            // count would overflow the 32-bit byte size, so dgz is called instead.
            if (_Newcapacity > 536870911u)
            {
                dgz();
            }
            dhe(a, _Newcapacity);
        }
    }

    internal static unsafe void cyd(std.lw* a, double* _Val)
    {
        cye(a, _Val);
    }

    internal static unsafe void cyg(std.lw* a)
    {
        dha(a);
    }

    internal static unsafe std.lw* cyh(std.lw* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }

    internal static unsafe std.ly** cyi(std.lx* a)
    {
        // This returns the address of the end pointer field, which sits 4 bytes after begin.
        return (std.ly**)((nint)a + 4);
    }

    internal static unsafe std.lz* cyj(std.lx* a)
    {
        return (std.lz*)a;
    }

    internal static unsafe void cyk(std.lv* a, std.ly* A_0, std.ly* A_1)
    {
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cyl(std.lv* a)
    {
        int b;
        // This returns true when end differs from capacity, meaning one more 8-byte element fits
        // without reallocating.
        if (*(int*)((nint)a + 8) == *(int*)((nint)a + 4))
        {
            b = 0;
        }
        else
        {
            b = 1;
        }
        return (byte)b != 0;
    }

    internal static unsafe uint cym(std.lv* a)
    {
        // The element count is the byte span shifted right by 3, so 24 bytes hold 3 pairs.
        return (uint)(*(int*)((nint)a + 4) - *(int*)a >> 3);
    }

    internal static unsafe std.ly* cyn(std.lv* a)
    {
        return (std.ly*)*(int*)((nint)a + 4);
    }

    internal static unsafe std.ly* cyo(std.lv* a)
    {
        return (std.ly*)*(int*)a;
    }

    internal static unsafe void cyp(std.lv* a, uint _Newcapacity)
    {
        // The reserve rules here match cyc, with the same 536870911-element limit for 8-byte
        // elements.
        if (_Newcapacity > (uint)(*(int*)((nint)a + 8) - *(int*)a >> 3))
        {
            if (_Newcapacity > 536870911u)
            {
                dhk();
            }
            dho(a, _Newcapacity);
        }
    }

    internal static unsafe void cyq(std.lv* a)
    {
        dhl(a);
    }

    internal static unsafe std.lv* cyr(std.lv* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }

    internal static unsafe void cys(boost.optional_detail.ma* a)
    {
        if (*(byte*)a != 0)
        {
            *(sbyte*)a = 0;
        }
    }

    internal static unsafe IOModuleQTFL.MassData* cyt(std.mb* a)
    {
        // This returns the end pointer, one past the last MassData.
        return (IOModuleQTFL.MassData*)*(int*)((nint)a + 4);
    }

    internal static unsafe IOModuleQTFL.MassData* cyu(std.mb* a)
    {
        return (IOModuleQTFL.MassData*)*(int*)a;
    }

    internal static unsafe void cyv(std.mb* a, IOModuleQTFL.MassData* _Val)
    {
        cyw(a, _Val);
    }

    internal static unsafe void cyw(std.mb* a, IOModuleQTFL.MassData* b)
    {
        uint c = (uint)(*(int*)((nint)a + 4));
        int d;
        // This uses the same room check as cxz. Each MassData element is 36 bytes.
        if (*(int*)((nint)a + 8) == (int)c)
        {
            d = 0;
        }
        else
        {
            d = 1;
        }
        if ((byte)d != 0)
        {
            // cwl copy-constructs the element in place at the end address before end advances. If
            // cwl throws, the size stays unchanged.
            cwl(c, b);
            *(int*)((nint)a + 4) = *(int*)((nint)a + 4) + 36;
        }
        else
        {
            eeo(a, c, b);
        }
    }

    internal static unsafe void cyx(std.mb* a, IOModuleQTFL.MassData* b)
    {
        // This is the unchecked append, and capacity must already be available. Like cyw, it
        // advances end by 36.
        cwl(*(int*)((nint)a + 4), b);
        *(int*)((nint)a + 4) = *(int*)((nint)a + 4) + 36;
    }

    internal static unsafe void cyy(std.mb* a)
    {
        dia(a);
    }

    internal static unsafe std.mb* cyz(std.mb* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cza(std.mc* a, std.mc* _Right)
    {
        // Two iterators are compared by their stored address and the result is negated, so this
        // returns true while they differ.
        return (byte)((byte)(*(int*)a == *(int*)_Right ? 1 : 0) == 0 ? 1 : 0) != 0;
    }

    internal static unsafe std.mc* czb(std.mc* a)
    {
        *(int*)a = *(int*)a + 8;
        return a;
    }

    internal static unsafe std.md* czc(std.mc* a)
    {
        return (std.md*)*(int*)a;
    }

    internal static unsafe void czd(boost.optional_detail.me* a)
    {
        if (*(byte*)a != 0)
        {
            // This behaves like cxu: the payload vector at offset 4 is destroyed before the flag
            // is cleared.
            djw((std.mn*)((nint)a + 4));
            *(sbyte*)a = 0;
        }
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cze(std.mf* a, std.mf* _Right)
    {
        return (byte)((byte)(*(int*)a == *(int*)_Right ? 1 : 0) == 0 ? 1 : 0) != 0;
    }

    internal static unsafe std.mf* czf(std.mf* a)
    {
        *(int*)a = *(int*)a + 4;
        return a;
    }

    internal static unsafe QTFL.ls* czg(std.mf* a)
    {
        return (QTFL.ls*)*(int*)a;
    }

    internal static unsafe boost.units.mg* czh(boost.units.mg* a, double* source)
    {
        *(double*)a = *source * *(double*)a;
        return a;
    }

    internal static unsafe boost.units.mh* czi(boost.units.mh* a, double* source)
    {
        *(double*)a = *source * *(double*)a;
        return a;
    }

    internal static unsafe void czj(boost.optional_detail.mi* a)
    {
        if (*(byte*)a != 0)
        {
            *(sbyte*)a = 0;
        }
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool czk(boost.lr* a)
    {
        // This returns true when the engaged byte is nonzero.
        return (byte)((byte)(*(byte*)a == 0 ? 1 : 0) == 0 ? 1 : 0) != 0;
    }

    internal static unsafe IOModuleQTFL.QTFLLIB_S_QTFL_SPEC_DATA* czl(boost.lr* a)
    {
        // The payload starts right after the one-byte flag, at offset 1, with no padding.
        return (IOModuleQTFL.QTFLLIB_S_QTFL_SPEC_DATA*)((nint)a + 1);
    }

    internal static unsafe boost.lr* czm(boost.lr* a, boost.none_t none_)
    {
        // This reset only writes the flag when it is set. czn clears it unconditionally, and both
        // end in the same state.
        if (*(byte*)a != 0)
        {
            *(sbyte*)a = 0;
        }
        return a;
    }

    internal static unsafe boost.lr* czn(boost.lr* a, boost.none_t none_)
    {
        *(sbyte*)a = 0;
        return a;
    }

    internal static unsafe boost.scope_exit.detail.mj* czo(boost.scope_exit.detail.mj* a, IOModuleQTFL.QTFLLIB_S_QTFL_MASS_SPEC* @ref)
    {
        *(int*)a = (int)@ref;
        return a;
    }

    internal static unsafe boost.scope_exit.detail.mk* czp(boost.scope_exit.detail.mk* a, int* @ref)
    {
        *(int*)a = (int)@ref;
        return a;
    }

    internal static unsafe boost.scope_exit.detail.ml* czq(boost.scope_exit.detail.ml* a, IOModuleQTFL.QTFLLIB_S_QTFL_MASS_CHROM* @ref)
    {
        *(int*)a = (int)@ref;
        return a;
    }

    internal static unsafe boost.scope_exit.detail.mm* czr(boost.scope_exit.detail.mm* a, bool* @ref)
    {
        *(int*)a = (int)@ref;
        return a;
    }

    internal static unsafe IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY* czs(std.ex* a, uint _Pos)
    {
        // Elements are 28 bytes and there is no bounds check, so index 2 lands 56 bytes past
        // begin.
        return (IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY*)((int)(_Pos * 28u) + *(int*)a);
    }

    internal static unsafe uint czt(std.ex* a)
    {
        // Because 28 is not a power of two, the count uses division rather than a shift. A span of
        // 84 bytes gives 3 elements.
        return (uint)((*(int*)((nint)a + 4) - *(int*)a) / 28);
    }

    internal static unsafe void czu(std.ex* a, IOModuleQTFL.QTFLLIB_S_PRECURSOR_SURVEY* _Val)
    {
        czv(a, _Val);
    }

    internal static unsafe void czx(std.ex* a)
    {
        djs(a);
    }

    internal static unsafe std.ex* czy(std.ex* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }

    internal static unsafe std.mn* czz(boost.ew* a)
    {
        // The vector payload sits at offset 4, after the flag byte and padding.
        return (std.mn*)((nint)a + 4);
    }

    internal static unsafe boost.ew* daa(boost.ew* a, std.mn* val)
    {
        *(sbyte*)a = 0;
        hro((std.mn*)((nint)a + 4), val);
        *(sbyte*)a = 1;
        return a;
    }

    internal static unsafe boost.ew* daa(boost.ew* a, boost.none_t none_)
    {
        *(sbyte*)a = 0;
        return a;
    }

    internal static unsafe uint dab(std.mn* a)
    {
        // Elements are 8 bytes, so the count is the byte span shifted right by 3.
        return (uint)(*(int*)((nint)a + 4) - *(int*)a >> 3);
    }

    internal static unsafe std.mo* dac(std.mn* a, std.mo* b)
    {
        *(int*)b = *(int*)((nint)a + 4);
        return b;
    }

    internal static unsafe std.mo* dad(std.mn* a, std.mo* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }

    internal static unsafe void dae(std.mn* a, std.md* _Val)
    {
        daf(a, _Val);
    }

    internal static unsafe void dah(std.mn* a)
    {
        djw(a);
    }

    internal static unsafe std.mn* dai(std.mn* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool daj(std.fe* a, std.fe* _Right)
    {
        // This returns true while the two 2-byte iterators point to different addresses.
        return (byte)((byte)(*(int*)a == *(int*)_Right ? 1 : 0) == 0 ? 1 : 0) != 0;
    }

    internal static unsafe std.fe* dal(std.fe* a)
    {
        *(int*)a = *(int*)a + 2;
        return a;
    }

    internal static unsafe short* dam(std.fe* a)
    {
        return (short*)*(int*)a;
    }

    internal static unsafe void dan(boost.optional_detail.mp* a)
    {
        if (*(byte*)a != 0)
        {
            *(sbyte*)a = 0;
        }
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool dao(boost.ln* a)
    {
        // This returns true when the optional int is engaged. Its value lives at offset 4, which
        // dap and daq return.
        return (byte)((byte)(*(byte*)a == 0 ? 1 : 0) == 0 ? 1 : 0) != 0;
    }

    internal static unsafe int* dap(boost.ln* a)
    {
        return (int*)((nint)a + 4);
    }

    internal static unsafe int* daq(boost.ln* a)
    {
        return (int*)((nint)a + 4);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe boost.ln* dar(boost.ln* a, boost.ln* rhs)
    {
        *(sbyte*)a = 0;
        byte b = *(byte*)rhs;
        if (b != 0)
        {
            *(int*)((nint)a + 4) = *(int*)((nint)rhs + 4);
            *(sbyte*)a = 1;
        }
        return a;
    }

    internal static unsafe boost.ln* dar(boost.ln* a, int* val)
    {
        *(sbyte*)a = 0;
        *(int*)((nint)a + 4) = *val;
        *(sbyte*)a = 1;
        return a;
    }

    internal static unsafe boost.ln* hrr(boost.ln* a, int* val)
    {
        *(sbyte*)a = 0;
        *(int*)((nint)a + 4) = *val;
        *(sbyte*)a = 1;
        return a;
    }

    internal static unsafe boost.ln* dar(boost.ln* a, boost.none_t none_)
    {
        *(sbyte*)a = 0;
        return a;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool das(google.protobuf.@internal.mq* a, google.protobuf.@internal.mq* x)
    {
        int b;
        // This returns true while the two stored element pointers differ. The loop ends when it
        // reaches the end iterator.
        if (*(int*)a == *(int*)x)
        {
            b = 0;
        }
        else
        {
            b = 1;
        }
        return (byte)b != 0;
    }

    internal static unsafe google.protobuf.@internal.mq* dat(google.protobuf.@internal.mq* a)
    {
        *(int*)a = *(int*)a + 4;
        return a;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool dav(google.protobuf.@internal.mr* a, google.protobuf.@internal.mr* x)
    {
        // The comparison is the same as das.
        int b;
        if (*(int*)a == *(int*)x)
        {
            b = 0;
        }
        else
        {
            b = 1;
        }
        return (byte)b != 0;
    }

    internal static unsafe google.protobuf.@internal.mr* daw(google.protobuf.@internal.mr* a)
    {
        *(int*)a = *(int*)a + 4;
        return a;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool day(google.protobuf.@internal.ms* a, google.protobuf.@internal.ms* x)
    {
        // The comparison is the same as das.
        int b;
        if (*(int*)a == *(int*)x)
        {
            b = 0;
        }
        else
        {
            b = 1;
        }
        return (byte)b != 0;
    }

    internal static unsafe google.protobuf.@internal.ms* daz(google.protobuf.@internal.ms* a)
    {
        *(int*)a = *(int*)a + 4;
        return a;
    }

    internal static unsafe uint dbb(std.mu* a)
    {
        // The int count is the byte span shifted right by 2, so 12 bytes hold 3 ints.
        return (uint)(*(int*)((nint)a + 4) - *(int*)a >> 2);
    }

    internal static unsafe int* dbc(std.mu* a)
    {
        return (int*)*(int*)((nint)a + 4);
    }

    internal static unsafe int* dbd(std.mu* a)
    {
        return (int*)*(int*)a;
    }

    internal static unsafe void dbe(std.mu* a, int* _Val)
    {
        dbf(a, _Val);
    }

    internal static unsafe void dbh(std.mu* a)
    {
        dkr(a);
    }

    internal static unsafe std.mu* dbi(std.mu* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }

    internal static unsafe CQTFLDDAResultData* dbj(std.nb* a, uint _Pos)
    {
        // Each CQTFLDDAResultData is 20 bytes, and there is no bounds check.
        return (CQTFLDDAResultData*)((int)(_Pos * 20u) + *(int*)a);
    }

    internal static unsafe void dbk(std.nb* a)
    {
        dkv(a);
    }

    internal static unsafe std.nb* dbl(std.nb* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }

    internal static unsafe void dbm(std.nc* a)
    {
        dkw(a);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe boost.lu* dbn(boost.lu* a, boost.lu* rhs)
    {
        *(sbyte*)a = 0;
        byte b = *(byte*)rhs;
        if (b != 0)
        {
            *(short*)((nint)a + 2) = *(short*)((nint)rhs + 2);
            *(sbyte*)a = 1;
        }
        return a;
    }

    internal static unsafe boost.lu* dbn(boost.lu* a, boost.none_t none_)
    {
        *(sbyte*)a = 0;
        return a;
    }

    internal static unsafe CQTFLMassChromData** dbo(std.nd* a, uint _Pos)
    {
        // The slots hold 4-byte pointers. The result is the address of the slot, not the object it
        // points to.
        return (CQTFLMassChromData**)((int)(_Pos * 4u) + *(int*)a);
    }

    internal static unsafe uint dbp(std.nd* a)
    {
        // The pointer count is the byte span shifted right by 2.
        return (uint)(*(int*)((nint)a + 4) - *(int*)a >> 2);
    }

    internal static unsafe void dbq(std.nd* a, CQTFLMassChromData** _Val)
    {
        dbr(a, _Val);
    }

    internal static unsafe void dbt(std.nd* a)
    {
        dky(a);
    }

    internal static unsafe std.nd* dbu(std.nd* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }

    internal static unsafe void dbv(std.ne* a, std.nf* _Val)
    {
        dbw(a, _Val);
    }

    internal static unsafe void dbw(std.ne* a, std.nf* b)
    {
        // The room check follows the same end-versus-capacity rule as cxz.
        uint c = (uint)(*(int*)((nint)a + 4));
        int e;
        if (*(int*)((nint)a + 8) == (int)c)
        {
            e = 0;
        }
        else
        {
            e = 1;
        }
        // Each 16-byte element is copied as two 8-byte halves, and end then moves forward 16. When
        // full, efo handles the growth path.
        if ((byte)e != 0)
        {
            std.nf* d = (std.nf*)c;
            *(long*)d = *(long*)b;
            *(long*)((nint)d + 8) = *(long*)((nint)b + 8);
            *(int*)((nint)a + 4) = *(int*)((nint)a + 4) + 16;
        }
        else
        {
            efo(a, c, b);
        }
    }

    internal static unsafe void dbx(std.ne* a, std.nf* b)
    {
        // This is the unchecked append. Capacity must already be available.
        std.nf* c = (std.nf*)*(int*)((nint)a + 4);
        *(long*)c = *(long*)b;
        *(long*)((nint)c + 8) = *(long*)((nint)b + 8);
        *(int*)((nint)a + 4) = *(int*)((nint)a + 4) + 16;
    }

    internal static unsafe void dby(std.ne* a)
    {
        dlb(a);
    }

    internal static unsafe std.ne* dbz(std.ne* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }

    internal static unsafe short* dca(std.ng* a, uint _Pos)
    {
        // Unlike the other indexers, this one checks bounds first.
        int b = *(int*)a;
        // The count is the byte span divided by 2. If _Pos is not below it (for example _Pos 3
        // with 3 shorts), dle is called before the address is formed.
        if ((uint)(*(int*)((nint)a + 4) - b >> 1) <= _Pos)
        {
            dle();
        }
        return (short*)((int)(_Pos * 2u) + b);
    }

    internal static unsafe uint dcb(std.ng* a)
    {
        // The short count is the byte span shifted right by 1.
        return (uint)(*(int*)((nint)a + 4) - *(int*)a >> 1);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool dcc(std.ng* a)
    {
        // The vector is empty when begin equals end.
        return (byte)(*(int*)a == *(int*)((nint)a + 4) ? 1 : 0) != 0;
    }

    internal static unsafe std.fe* dcd(std.ng* a, std.fe* b)
    {
        *(int*)b = *(int*)((nint)a + 4);
        return b;
    }

    internal static unsafe std.fd* dcd(std.ng* a, std.fd* b)
    {
        *(int*)b = *(int*)((nint)a + 4);
        return b;
    }

    internal static unsafe std.fd* dce(std.ng* a, std.fd* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }

    internal static unsafe void dcg(std.ng* a, short* _Val)
    {
        dch(a, _Val);
    }

    internal static unsafe void hrs(std.ng* a, short* _Val)
    {
        // This does the same as dcg, which also appends through dch.
        dch(a, _Val);
    }

    internal static unsafe void dcl(std.ng* a)
    {
        dlf(a);
    }

    internal static unsafe std.ng* dcm(std.ng* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }

    internal static unsafe std.eo* dcn(std.nh* a)
    {
        return (std.eo*)*(int*)((nint)a + 4);
    }

    internal static unsafe std.eo* dco(std.nh* a)
    {
        return (std.eo*)*(int*)a;
    }

    internal static unsafe void dcp(std.nh* a)
    {
        dli(a);
    }

    internal static unsafe std.nh* dcq(std.nh* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }

    internal static unsafe QTFL.BackgroundSpectrum.Setting** dcr(std.ni* a)
    {
        // The second word, 4 bytes in, is the end pointer of the Setting storage.
        return (QTFL.BackgroundSpectrum.Setting**)((nint)a + 4);
    }

    internal static unsafe std.nj* dcs(std.ni* a)
    {
        return (std.nj*)a;
    }

    internal static unsafe void dct(std.ie* a, QTFL.BackgroundSpectrum.Setting* A_0, QTFL.BackgroundSpectrum.Setting* A_1)
    {
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool dcu(std.ie* a)
    {
        int b;
        // This returns true when end differs from capacity, so another element fits.
        if (*(int*)((nint)a + 8) == *(int*)((nint)a + 4))
        {
            b = 0;
        }
        else
        {
            b = 1;
        }
        return (byte)b != 0;
    }

    internal static unsafe void dcv(std.ie* a)
    {
        dlp(a);
    }

    internal static unsafe std.ie* dcw(std.ie* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool dcx(std.ic* a)
    {
        // This returns true when begin equals end, meaning the container holds no elements.
        return (byte)(*(int*)a == *(int*)((nint)a + 4) ? 1 : 0) != 0;
    }
}
