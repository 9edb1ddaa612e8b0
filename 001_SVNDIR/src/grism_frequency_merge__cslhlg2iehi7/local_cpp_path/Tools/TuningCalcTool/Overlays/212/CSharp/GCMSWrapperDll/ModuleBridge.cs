using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using Calvetix.GCMS;

public class IoModuleGCMSParameters : IDisposable
{
    public unsafe IoModuleGCMSParameters()
    {
        this.m_cppNativeClass = null;
        this.m_pMassParametersSafeArray = null;
    }

    private void __Finalize()
    {
        this.CleanupUnmanagedResources();
    }

    private unsafe void CleanupUnmanagedResources()
    {
        if (m_cppNativeClass != (void*)null)
        {
            m_cppNativeClass->ClosePackData();
            NativeModule.delete((void*)m_cppNativeClass, 12u);
        }
        // Always destroy the safearray last

        SafeArrayDestroy(this.m_pMassParametersSafeArray);
    }

    public unsafe IntPtr GetNativeParametersWrapperPtr()
    {
        return (IntPtr)(void*)m_cppNativeClass;
    }


    public unsafe Int16 GetSegmentMax()
    {
        return m_cppNativeClass->GetSegmentMax();
    }

    public unsafe Int16 GetEventCount(Int16 segmentNo)
    {
        return m_cppNativeClass->GetEventCount(segmentNo);
    }

    public unsafe UInt16 GetMaxEvents()
    {
        return m_cppNativeClass->GetMaxEvents();
    }
	
	public unsafe int GetAcqMode(Int16 segmentNo, Int16 eventNo)
    {
        return (int)m_cppNativeClass->GetAcqMode(segmentNo, eventNo);
    }

    public unsafe Int16 ConvertSegmentFromRTime(int rt)
    {
        return m_cppNativeClass->ConvertSegmentFromRTime(rt);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool A_0)
    {
        if (A_0)
        {
            this.CleanupUnmanagedResources();
        }
        else
        {
            this.CleanupUnmanagedResources();
        }
    }

    [DllImport("oleaut32.dll")]
    private static extern unsafe int SafeArrayDestroy(tagSAFEARRAY* psa);

    // Fields
    private unsafe ParametersWrapper* m_cppNativeClass;
    private unsafe tagSAFEARRAY* m_pMassParametersSafeArray;

    #region IDisposable Members

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
	#endregion	
}
