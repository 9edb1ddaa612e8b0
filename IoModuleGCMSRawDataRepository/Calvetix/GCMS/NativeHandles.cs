using System.Collections.Generic;

namespace Calvetix.GCMS
{
    // The state of the native objects. The wrappers allocate each object as 4 bytes, too few for a
    // 64-bit pointer, so those bytes hold a handle into this table.
    internal static class NativeHandles
    {
        private static readonly Dictionary<int, object> s_states = new Dictionary<int, object>();
        private static int s_lastHandle;

        public unsafe static T* Attach<T>(T* native, object state) where T : unmanaged
        {
            // Handles start at 1, so 0 marks an object that is detached or never attached.
            lock (s_states)
            {
                *(int*)native = ++s_lastHandle;
                s_states.Add(s_lastHandle, state);
            }
            return native;
        }

        public unsafe static TState Get<TState>(void* native) where TState : class
        {
            lock (s_states)
            {
                // Throws KeyNotFoundException for a handle that was detached or never attached.
                return (TState)s_states[*(int*)native];
            }
        }

        public unsafe static void Detach(void* native)
        {
            lock (s_states)
            {
                // Removing a missing handle does nothing, so detaching twice leaves the table
                // unchanged.
                s_states.Remove(*(int*)native);
                *(int*)native = 0;
            }
        }
    }
}
