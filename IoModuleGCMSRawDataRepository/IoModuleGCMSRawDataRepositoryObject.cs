/*
 * Wraps one native RawDataRepository that it allocates in unmanaged memory, constructs in place
 * and tears down on Dispose. The constructor switches every new instance to RELATIVE repository
 * path mode before returning. The stored handle is the only shared state; teardown zeroes it, so
 * repeated Dispose calls do nothing. The private converters copy managed GCMS values field by
 * field into native structs, filling embedded structs through nested calls and passing strings to
 * StringWrap_assign.
 */
using System;
using System.Runtime.InteropServices;
using Calvetix.GCMS;

unsafe public class IoModuleGCMSRawDataRepositoryObject : IDisposable
{
    /* RawDataRepository* */
    private IntPtr m_pRawDataRepository = IntPtr.Zero;

    public IoModuleGCMSRawDataRepositoryObject()
    {
        RawDataRepository* this_ptr_;
        unsafe
        {
            // Raw unmanaged block that the native constructor below initializes in place; this
            // object owns it until _Destroy frees it.
            this_ptr_ = (RawDataRepository*)Marshal.AllocHGlobal(4);
        }
        RawDataRepository* _tmp_ret;

        try
        {
            _tmp_ret = this_ptr_ != null ? RawDataRepository.new_RawDataRepository(this_ptr_) : null;
        }
        catch
        {
            unsafe
            {
                // Without this free the block would be lost when native construction throws; the
                // original exception is then rethrown.
                Marshal.FreeHGlobal((IntPtr)this_ptr_);
                throw;
            }
        }


        m_pRawDataRepository = (IntPtr)_tmp_ret;
        
        unsafe
        {
            // Runs before the constructor returns, so no caller ever sees the repository in
            // another path mode.
            RawDataRepository.RawDataRepository_set_RepositoryPathMode(_tmp_ret, RawDataRepository.REPO_PATH_MODE.RELATIVE);
        }
        
    }

    void _Dtor()
    {
        _Destroy();
    }

    void _Destroy()
    {
        unsafe
        {
            RawDataRepository* ptr = (RawDataRepository*)m_pRawDataRepository;
            if (ptr != null)
            {
                // The destructor must run before the memory is freed because it still works on
                // that memory; zeroing the handle afterwards turns a second call into a no-op.
                RawDataRepository.destruct_RawDataRepository(ptr);
                Marshal.FreeHGlobal((IntPtr)ptr);

                m_pRawDataRepository = IntPtr.Zero;
            }
        }
    }

    public void SetLogFormatVersion(ushort wFormatVersion)
    {
        unsafe
        {
            // There is no null check here, so after Dispose this passes a null pointer; call it
            // only on a live object.
            RawDataRepository.RawDataRepository_SetLogFormatVersion((RawDataRepository*)m_pRawDataRepository, wFormatVersion);
        }
    }

    /// <summary>
    /// NameSpace Converter Functions.
    /// </summary>
    private unsafe static void ConvertGcmsChromDataToSGCMSCHROMDATA(GcmsChromData cMsChromData, S_GCMS_CHROMDATA* gcmsChromData)
    {
        gcmsChromData->lRTX = cMsChromData.lRTX;
        gcmsChromData->lChromIntY = cMsChromData.lChromIntY;
        gcmsChromData->byFlag = (byte)cMsChromData.byFlag;
    }

    private unsafe static void ConvertGcmsCalcToSGCMSCALC(GcmsCalc calc, S_GCMS_CALC* gcmsCalc)
    {
        gcmsCalc->nPlusMinus = calc.nPlusMinus;
        gcmsCalc->nReserve = calc.nReserve;
        gcmsCalc->lCalcStartMass = calc.lCalcStartMass;
        gcmsCalc->lCalcEndMass = calc.lCalcEndMass;
    }

    private unsafe static void ConvertGcmsMicListToSGCMSMICList(GcmsMicList micList, S_GCMS_MIC_LIST* gcmsMICTable)
    {
        gcmsMICTable->start_lmass = micList.start_lmass;
        gcmsMICTable->end_lmass = micList.end_lmass;
    }

    private unsafe static void ConvertGcmsSpInfoToSGCMSSPInfo(GcmsSpInfo cMsSpInfo, S_GCMS_SPINFO* gcmsSpInfo)
    {
        gcmsSpInfo->top_scan = (int)cMsSpInfo.top_scan;
        gcmsSpInfo->st_scan = (int)cMsSpInfo.st_scan;
        gcmsSpInfo->end_scan = (int)cMsSpInfo.end_scan;
        gcmsSpInfo->top_rt = cMsSpInfo.top_rt;
        gcmsSpInfo->st_rt = cMsSpInfo.st_rt;
        gcmsSpInfo->end_rt = cMsSpInfo.end_rt;
    }

    private unsafe static void ConvertGcmsSpecSubtractInfoToSGCMSSPECSUBTRACTInfo(GcmsSpecSubtractInfo cMsSpecSubtractInfo, S_GCMS_SPEC_SUBTRACT_INFO* gcmsSpecSubtractInfo)
    {
        gcmsSpecSubtractInfo->byCalcFlag = cMsSpecSubtractInfo.byCalcFlag;
        // Embedded structs are filled through their addresses inside the target, so no separate
        // native allocation is involved.
        ConvertGcmsLibCompInfoToSGCMSLIBCOMPInfo(cMsSpecSubtractInfo.LibCompInfo, &gcmsSpecSubtractInfo->m_LibCompInfo);
        ConvertGcmsSpInfoToSGCMSSPInfo(cMsSpecSubtractInfo.BackInfo, &gcmsSpecSubtractInfo->m_BackInfo);
        gcmsSpecSubtractInfo->m_nSubMode = (int)cMsSpecSubtractInfo.GetSubMode();
    }

    private unsafe static void ConvertGcmsLibCompInfoToSGCMSLIBCOMPInfo(GcmsLibCompInfo cMsLibCompInfo, S_GCMS_LIBCOMPINFO* gcmsLibCompInfo)
    {
        sbyte* pStr = null;

        gcmsLibCompInfo->lClassFlag = cMsLibCompInfo.lClassFlag;
        gcmsLibCompInfo->dwCasNo = (int)cMsLibCompInfo.dwCasNo;
        gcmsLibCompInfo->wMolw = cMsLibCompInfo.wMolw;
        gcmsLibCompInfo->wBasePeak = cMsLibCompInfo.wBasePeak;
        gcmsLibCompInfo->wRtIndex = cMsLibCompInfo.wRtIndex;
        gcmsLibCompInfo->cLibType = cMsLibCompInfo.cLibType;

        // StringToHGlobalAnsi returns IntPtr.Zero for a null string, and the check below then
        // leaves strCompName unchanged.
        IntPtr strCmpPtr = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(cMsLibCompInfo.strCompName);
        pStr = (sbyte*)strCmpPtr.ToPointer();
        if (pStr != null)
        {
            sbyte* pStart = pStr;
            // Counts bytes up to the terminating zero; a three-character ANSI string gives num =
            // 3, which becomes the length for StringWrap_assign.
            while (*pStr != 0)
                pStr++;

            int num = (int)(pStr - pStart);
            RawDataRepository.StringWrap_assign(&gcmsLibCompInfo->strCompName, pStart, (uint)num);

            // pStart is freed rather than pStr because pStr has moved to the terminator, while
            // pStart still holds the address that was allocated.
            System.Runtime.InteropServices.Marshal.FreeHGlobal(new IntPtr(pStart));
        }

        IntPtr strCompFormPtr = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(cMsLibCompInfo.strCompForm);
        pStr = (sbyte*)strCompFormPtr.ToPointer();
        if (pStr != null)
        {
            sbyte* pStart = pStr;
            while (*pStr != 0)
                pStr++;

            int num = (int)(pStr - pStart);
            RawDataRepository.StringWrap_assign(&gcmsLibCompInfo->strCompForm, pStart, (uint)num);

            System.Runtime.InteropServices.Marshal.FreeHGlobal(new IntPtr(pStart));
        }
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bIsDisposing)
    {
        // Both branches end in _Destroy, so the native object is released the same way whether or
        // not managed disposal is in progress.
        if (bIsDisposing)
            _Dtor();
        else
        {
            _Destroy();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // The native object is already gone, so finalization would have nothing left to release.
        GC.SuppressFinalize(this);
    }
};
