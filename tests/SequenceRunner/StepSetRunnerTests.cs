/*
 * Checks PasswordHash against a stored hex digest. It also checks that a RootDirectoryNode, after
 * ReloadAsync, lists only the folders and .stp files that the given permission allows.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using StepSequencing;
using StepSetRunner.Model;
using StepSetRunner.UI;
using Tests.StepFramework;
using Xunit;
using static StepSequencing.Sequence;

namespace Tests.SequenceRunner
{
    /// <summary>
    /// The parts of SequenceRunner that run without WPF (StepSetRunner.dll is a WPF assembly, see Tests.csproj).
    /// </summary>
    public class StepSetRunnerTests
    {
        [Fact]
        public void PasswordIsCheckedAgainstItsMd5Hex()
        {
            var hash = new PasswordHash("5F9706BFAF87B74CDA08AE7B830DC6D0");
            // Only the exact password matches; a change of case is expected to fail.
            Assert.True(hash.IsPwdOK("password"));
            Assert.False(hash.IsPwdOK("Password"));
        }

        [Fact]
        public async Task BrowserListsTheStepSetsTheUserMayOpen()
        {
            using (var run = new StepSetRun())
            {
                Directory.CreateDirectory(run.PathOf("Service"));
                // A folder with no step sets, which is expected to appear for neither permission.
                Directory.CreateDirectory(run.PathOf("Empty"));
                Save(StepSetRun.DemoSet(), run.PathOf("eng.stp"), UserLevel.Engineering);
                Save(StepSetRun.DemoSet(), Path.Combine(run.PathOf("Service"), "svc.stp"), UserLevel.Service);

                // At Service permission the Engineering set at the root is hidden, leaving only
                // the Service folder with svc.stp.
                var root = new RootDirectoryNode(run.Dir, StepSetPermission.Service);
                Assert.True(await root.ReloadAsync());
                var service = (DirectoryNode)root.Children.Single();
                Assert.Equal("Service", service.Name);
                Assert.Equal("svc.stp", service.Children.Single().Name);

                root = new RootDirectoryNode(run.Dir, StepSetPermission.Manufacturing);
                Assert.True(await root.ReloadAsync());
                // Manufacturing sees the Engineering set too, while the empty folder still stays
                // out.
                Assert.Equal(new[] { "Service", "eng.stp" }, root.Children.Select(c => c.Name));
            }
        }
    }
}
