/*
 * Checks two parts of the GCMS wrapper layer. The first test checks that a repository object's
 * native handle carries the relative path mode and the log format version set on it, and that the
 * handle stops resolving after Dispose. The second checks that the Alloc methods of the MIC table
 * and the spectrum list fill their arrays with the requested number of distinct, non-null entries.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Calvetix.GCMS;
using Xunit;

namespace IoModules.Tests
{
    public class GcmsRepositoryTests
    {
        [Fact]
        public unsafe void RepositoryObjectKeepsPathModeAndLogFormatVersionUntilDisposed()
        {
            IoModuleGCMSRawDataRepositoryObject repository = new IoModuleGCMSRawDataRepositoryObject();
            // Reads the private native pointer by reflection so that the test can look up the
            // State registered for it.
            IntPtr native = (IntPtr)typeof(IoModuleGCMSRawDataRepositoryObject)
                .GetField("m_pRawDataRepository", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(repository);
            repository.SetLogFormatVersion(7);

            RawDataRepository.State state = NativeHandles.Get<RawDataRepository.State>((void*)native);
            Assert.Equal(RawDataRepository.REPO_PATH_MODE.RELATIVE, state.m_repositoryPathMode);
            Assert.Equal(7, state.m_wLogFormatVersion);

            // The first int at the native address is copied to the stack before Dispose, so the
            // lookup afterwards reads this copy and not the native block, which Dispose may
            // release.
            int* handle = stackalloc int[1];
            *handle = *(int*)native;
            repository.Dispose();
            Assert.Throws<KeyNotFoundException>(() => NativeHandles.Get<RawDataRepository.State>(handle));
        }

        [Fact]
        public void RecordsAllocateArraysOfFreshEntries()
        {
            GcmsMICTable table = new GcmsMICTable();
            table.AllocMicList(3);
            table.AllocMicListSub(2);
            GcmsSpecList list = new GcmsSpecList();
            list.AllocSpcSubtractInfo(4);

            foreach (object[] entries in new object[][] { table.mic_list, table.mic_list_sub, list.spc_subtract_info })
            {
                Assert.All(entries, Assert.NotNull);
                // A HashSet as large as the array means no two entries are equal.
                Assert.Equal(entries.Length, new HashSet<object>(entries).Count);
            }
            Assert.Equal(new[] { 3, 2, 4 }, new[] { table.mic_list.Length, table.mic_list_sub.Length, list.spc_subtract_info.Length });
        }
    }
}
