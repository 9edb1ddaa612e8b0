using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Calvetix.GCMS
{
    // What every stream Load reads through: the stream to load, by its GCHandle.
    internal unsafe struct IStreamLoader
    {
        public const int S_OK = 0;
        public const int E_FAIL = -2147467259;

        public IntPtr m_stream;

        // Reads the stream with the given function: its result, or E_FAIL where the stream ends
        // before what its counts and layout say.
        public static int Load(IStreamLoader* loader, Func<BinaryReader, int> read)
        {
            // The handle comes from GCMSStreamLoader and is valid only until ReleaseStreamLoader
            // frees it.
            Stream stream = (Stream)GCHandle.FromIntPtr(loader->m_stream).Target;
            // leaveOpen is true, so disposing the reader leaves the stream open for the next Load.
            using (BinaryReader reader = new BinaryReader(stream, Encoding.ASCII, true))
            {
                try
                {
                    return read(reader);
                }
                catch (EndOfStreamException)
                {
                    return E_FAIL;
                }
            }
        }

        // count values, each read with the given function.
        public static T[] ReadArray<T>(BinaryReader reader, long count, Func<BinaryReader, T> read)
        {
            // The whole array is allocated before any read, so a short stream discards the partial
            // array.
            T[] values = new T[count];
            for (long index = 0; index < count; index++)
            {
                values[index] = read(reader);
            }
            return values;
        }
    }
}

// The loader over a System.IO.Stream that GCMSStreamLoader hands to each Load.
public struct StreamLoader
{
    /// <summary>
    /// The only field, so a StreamLoader pointer is also an IStreamLoader pointer.
    /// </summary>
    internal Calvetix.GCMS.IStreamLoader m_loader;
}
