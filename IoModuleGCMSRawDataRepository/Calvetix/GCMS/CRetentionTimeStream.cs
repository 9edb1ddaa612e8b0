namespace Calvetix.GCMS
{
    // The native retention time stream; its 4 bytes hold the handle of its state.
    // Layout: the retention time of each scan (int, little-endian).
    public struct CRetentionTimeStream
    {
        internal int m_handle;

        internal sealed class State
        {
            /// <summary>
            /// Empty until loaded; then one entry per scan.
            /// </summary>
            public int[] m_lRetentionTimes = new int[0];
        }
    }
}
