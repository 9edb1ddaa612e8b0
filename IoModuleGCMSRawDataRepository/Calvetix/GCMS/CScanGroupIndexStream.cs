namespace Calvetix.GCMS
{
    // The native scan group index stream; its 4 bytes hold the handle of its state.
    // Layout: the top scan number of each scan group (uint, little-endian).
    public struct CScanGroupIndexStream
    {
        internal int m_handle;

        internal sealed class State
        {
            public uint[] m_dwTopScanNos = new uint[0];
        }

        internal unsafe static CScanGroupIndexStream* new_CScanGroupIndexStream(CScanGroupIndexStream* self)
        {
            return NativeHandles.Attach(self, new State());
        }

        internal unsafe static void destruct_CScanGroupIndexStream(CScanGroupIndexStream* self)
        {
            NativeHandles.Detach(self);
        }

        /// <summary>
        /// Reads exactly totalScanGroup values. A shorter stream gives E_FAIL, and bytes after them
        /// are left unread.
        /// </summary>
        internal unsafe static int CScanGroupIndexStream_Load(CScanGroupIndexStream* self, IStreamLoader* loader, ushort totalScanGroup)
        {
            return IStreamLoader.Load(loader, reader =>
            {
                NativeHandles.Get<State>(self).m_dwTopScanNos = IStreamLoader.ReadArray(reader, totalScanGroup, r => r.ReadUInt32());
                return IStreamLoader.S_OK;
            });
        }

        internal unsafe static uint CScanGroupIndexStream_GetTopScanNo(CScanGroupIndexStream* self, uint scanGroup)
        {
            // Groups count from 1. Group 0 wraps to uint.MaxValue, and it and any group past the
            // loaded count throw IndexOutOfRangeException.
            return NativeHandles.Get<State>(self).m_dwTopScanNos[scanGroup - 1];
        }
    }
}
