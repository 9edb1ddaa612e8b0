namespace Calvetix.GCMS
{
    // The native TIC stream base; its 4 bytes hold the handle of its state.
    // Layout: the TIC of each scan (int, little-endian), to the end of the stream.
    public struct CTICStreamBase
    {
        internal int m_handle;

        internal sealed class State
        {
            public int[] m_lTics = new int[0];
        }
    }

    // The native TIC data stream, a CTICStreamBase.
    public struct CTICDataStream
    {
        /// <summary>
        /// The base is the first and only field, so a CTICDataStream pointer works as a
        /// CTICStreamBase pointer, handle at offset 0.
        /// </summary>
        internal CTICStreamBase m_base;
    }
}
