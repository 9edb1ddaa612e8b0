namespace Calvetix.GCMS
{
    // The native MS raw data stream; its 4 bytes hold the handle of its state.
    // Layout: the bytes of the spectra, to the end of the stream.
    public struct CMsRawDataStream
    {
        /// <summary>
        /// Set by Attach; Detach sets it back to 0.
        /// </summary>
        internal int m_handle;

        internal sealed class State
        {
            public byte[] m_rawData = new byte[0];
        }

        /// <summary>
        /// Writes the handle into the 4 bytes. Pair it with destruct, or the state stays in the
        /// table.
        /// </summary>
        internal unsafe static CMsRawDataStream* new_CMsRawDataStream(CMsRawDataStream* self)
        {
            return NativeHandles.Attach(self, new State());
        }

        internal unsafe static void destruct_CMsRawDataStream(CMsRawDataStream* self)
        {
            NativeHandles.Detach(self);
        }

        internal unsafe static int CMsRawDataStream_Load(CMsRawDataStream* self, IStreamLoader* loader)
        {
            return IStreamLoader.Load(loader, reader =>
            {
                // Reads from the current position to the end, so the stream must support Length
                // and Position.
                NativeHandles.Get<State>(self).m_rawData = reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position));
                return IStreamLoader.S_OK;
            });
        }
    }
}
