/*
 * Allocates 4 bytes with Module1.@new, attaches the TIC stream's state to them through
 * ConstructTicDataStream, and keeps the pointer in m_pTicDataStm. ReleaseTicData detaches the
 * state, frees the same 4 bytes and clears the pointer, so a second release does nothing.
 */
using Calvetix.GCMS;

// The half of TICDataStream that constructs and releases its native stream.
public partial class TICDataStream
{
    public unsafe TICDataStream()
    {
        m_pTicDataStm = null;
        CTICDataStream* memory = (CTICDataStream*)Module1.@new(4u);
        bool constructed = false;
        CTICDataStream* ticData;
        try
        {
            if (memory != null)
            {
                ticData = Module1.ConstructTicDataStream(memory);
            }
            else
            {
                ticData = null;
            }
            constructed = true;
        }
        finally
        {
            // Reached only when ConstructTicDataStream throws: the 4 bytes are freed and the
            // exception continues.
            if (!constructed)
            {
                Module1.delete(memory, 4u);
            }
        }
        m_pTicDataStm = ticData;
    }

    private unsafe void ReleaseTicData()
    {
        CTICDataStream* current = m_pTicDataStm;
        if (current != null)
        {
            Module1.DestructTicDataStream(current);
            Module1.delete(current, 4u);
            m_pTicDataStm = null;
        }
    }
}
