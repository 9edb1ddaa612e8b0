namespace Calvetix.GCMS
{
    // The native spectrum index stream; its 4 bytes hold the handle of its state.
    // Layout: for each scan, the offset of its spectrum in the MS raw data stream (uint, little-endian).
    public struct CSpectrumIndexStream
    {
        internal int m_handle;

        internal sealed class State
        {
            /// <summary>
            /// Offsets into the bytes of the MS raw data stream, one per scan.
            /// </summary>
            public uint[] m_dwSpectrumOffsets = new uint[0];
        }

        internal unsafe static CSpectrumIndexStream* new_CSpectrumIndexStream(CSpectrumIndexStream* self)
        {
            return NativeHandles.Attach(self, new State());
        }

        internal unsafe static void destruct_CSpectrumIndexStream(CSpectrumIndexStream* self)
        {
            NativeHandles.Detach(self);
        }

        /// <summary>
        /// Reads exactly totalScanNo values; a shorter stream gives E_FAIL, and any bytes after
        /// them stay unread.
        /// </summary>
        internal unsafe static int CSpectrumIndexStream_Load(CSpectrumIndexStream* self, IStreamLoader* loader, uint totalScanNo)
        {
            return IStreamLoader.Load(loader, reader =>
            {
                NativeHandles.Get<State>(self).m_dwSpectrumOffsets = IStreamLoader.ReadArray(reader, totalScanNo, r => r.ReadUInt32());
                return IStreamLoader.S_OK;
            });
        }
    }
}
