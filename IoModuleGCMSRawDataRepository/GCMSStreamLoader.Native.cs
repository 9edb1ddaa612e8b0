using System.IO;
using System.Runtime.InteropServices;

// The half of GCMSStreamLoader that makes and releases the native loader over the stream.
public partial class GCMSStreamLoader
{
    public unsafe GCMSStreamLoader(Stream stream)
    {
        // The handle keeps the stream reachable while native code holds only the IntPtr.
        m_ptrStream = GCHandle.ToIntPtr(GCHandle.Alloc(stream));
        m_streamLoader = (StreamLoader*)Module1.@new((uint)sizeof(StreamLoader));
        m_streamLoader->m_loader.m_stream = m_ptrStream;
    }

    private unsafe void ReleaseStreamLoader()
    {
        // After the first release the pointer is null, so the handle is freed once and a second
        // call does nothing.
        if (m_streamLoader != null)
        {
            Module1.delete(m_streamLoader, (uint)sizeof(StreamLoader));
            m_streamLoader = null;
            GCHandle.FromIntPtr(m_ptrStream).Free();
        }
    }
}
