/*
 * Keeps the repository's path mode and log format version in a managed State found through the
 * object's 4-byte handle. new_RawDataRepository attaches it, the setters look it up, and
 * destruct_RawDataRepository detaches it. StringWrap_assign fills a std.basic_string in place:
 * short text goes in its inline buffer, and longer text goes in HGlobal memory whose address is
 * stored in the buffer's first bytes.
 */
using System.Runtime.InteropServices;

namespace Calvetix.GCMS
{
    // The native raw data repository; its 4 bytes hold the handle of its state.
    internal struct RawDataRepository
    {
        internal enum REPO_PATH_MODE
        {
            RELATIVE = 1
        }

        internal int m_handle;

        internal sealed class State
        {
            public REPO_PATH_MODE m_repositoryPathMode;
            public ushort m_wLogFormatVersion;
        }

        internal unsafe static RawDataRepository* new_RawDataRepository(RawDataRepository* self)
        {
            return NativeHandles.Attach(self, new State());
        }

        internal unsafe static void destruct_RawDataRepository(RawDataRepository* self)
        {
            NativeHandles.Detach(self);
        }

        internal unsafe static void RawDataRepository_set_RepositoryPathMode(RawDataRepository* self, REPO_PATH_MODE mode)
        {
            NativeHandles.Get<State>(self).m_repositoryPathMode = mode;
        }

        internal unsafe static void RawDataRepository_SetLogFormatVersion(RawDataRepository* self, ushort wFormatVersion)
        {
            NativeHandles.Get<State>(self).m_wLogFormatVersion = wFormatVersion;
        }

        // Assigns the first length characters of text to the string.
        internal unsafe static void StringWrap_assign(std.basic_string* str, sbyte* text, uint length)
        {
            // A _Myres at or above BufferSize marks heap storage, so the old block is freed before
            // the string falls back to inline.
            if (str->_Myres >= std.basic_string.BufferSize)
            {
                Marshal.FreeHGlobal(*(System.IntPtr*)str->_Buf);
            }
            sbyte* buffer = str->_Buf;
            str->_Myres = std.basic_string.BufferSize - 1;
            if (length >= std.basic_string.BufferSize)
            {
                // The extra byte holds the NUL written below, and _Myres then records length,
                // which the next call's check reads.
                buffer = (sbyte*)Marshal.AllocHGlobal((int)length + 1);
                *(sbyte**)str->_Buf = buffer;
                str->_Myres = length;
            }
            System.Buffer.MemoryCopy(text, buffer, length, length);
            buffer[length] = 0;
            str->_Mysize = length;
        }
    }
}
