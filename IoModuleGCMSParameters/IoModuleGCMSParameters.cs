/*
 * Reads pack data through a native parameters object, copying a managed byte array into a COM
 * SAFEARRAY of bytes and passing it to the native object's OpenPackData. OpenPackData must run
 * first: it frees any earlier native object and array, then allocates new ones, and every query
 * method dereferences the native pointer it sets. The native object and the SAFEARRAY are owned
 * together and released by CleanupUnmanagedResources, which Dispose and the finalize path both
 * call.
 */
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
        if (m_cppNativeClass != null)
        {
            // Close the native object's pack data before its memory is freed.
            m_cppNativeClass->ClosePackData();
            Module1.delete(m_cppNativeClass, 12u);
            // Nulling the pointer lets cleanup run again, from Dispose and then the finalize path,
            // without deleting twice.
            m_cppNativeClass = null;
        }
        // Always destroy the safearray last

        SafeArrayDestroy(this.m_pMassParametersSafeArray);
        this.m_pMassParametersSafeArray = null;
    }

    public unsafe int OpenPackData(byte[] packData)
    {
        // Releases any data opened earlier, so calling OpenPackData again does not leak the
        // previous native object or array.
        CleanupUnmanagedResources();
        // Zero-based byte vector sized to the input; VT_UI1 is the OLE type code for unsigned
        // one-byte elements.
        m_pMassParametersSafeArray = SafeArrayCreateVector(VT_UI1, 0, (uint)packData.Length);
        Marshal.Copy(packData, 0, (IntPtr)m_pMassParametersSafeArray->pvData, packData.Length);
        m_cppNativeClass = (ParametersWrapper*)Module1.@new(12u);
        // The array is kept in a field rather than freed here because the native object receives
        // it and cleanup destroys it only after the native object.
        return m_cppNativeClass->OpenPackData(m_pMassParametersSafeArray);
    }

    public unsafe IntPtr GetNativeParametersWrapperPtr()
    {
        // Zero before OpenPackData and after cleanup; callers must not use it once Dispose has
        // run.
        return (IntPtr)m_cppNativeClass;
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
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
    {
        // Both branches run the same cleanup, since only unmanaged resources are held.
        if (disposing)
        {
            this.CleanupUnmanagedResources();
        }
        else
        {
            this.CleanupUnmanagedResources();
        }
    }

    private const ushort VT_UI1 = 17;

    [DllImport("oleaut32.dll")]
    private static extern unsafe tagSAFEARRAY* SafeArrayCreateVector(ushort vt, int lowerBound, uint elements);

    [DllImport("oleaut32.dll")]
    private static extern unsafe int SafeArrayDestroy(tagSAFEARRAY* psa);

    // Fields
    private unsafe ParametersWrapper* m_cppNativeClass;
    private unsafe tagSAFEARRAY* m_pMassParametersSafeArray;

    #region IDisposable Members

    public void Dispose()
    {
        Dispose(true);
        // Cleanup has already run, so finalization is skipped.
        GC.SuppressFinalize(this);
    }
	#endregion	
}
