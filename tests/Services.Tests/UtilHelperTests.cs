/*
 * Covers several utility helpers, one fact each: ProcessExecutor and ProcessStartWrapper,
 * ObjectCopier.DeepClone, and WaitableQueue timeouts and disposal. It also covers a
 * PerformanceLogger reached by reflection and writing through Trace, StationSelector, and
 * Initializer's environment variable. The process facts call /bin/sh, so they need a Unix-like
 * host. The logger and environment facts change process-wide state: the Trace listeners and an
 * environment variable.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Station;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.DataModel.SystemStructure.VP;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Diagnostics;
using Xunit;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Tests
{
    public class UtilHelperTests
    {
        [Fact]
        public void ExecutesProcessesAndPassesTheirOutput()
        {
            var lines = new List<string>();
            var executor = new ProcessExecutor("/bin/sh", (s, m) => lines.Add("out " + m), (s, m) => lines.Add("err " + m));
            // The shell prints "one", then an empty line, then "two" on stderr, and exits with 3.
            // Execute is expected to return that exit code. The empty line must not reach the
            // output callback, which leaves two entries.
            Assert.Equal(3, executor.Execute("-c \"echo one; echo; echo two >&2; exit 3\""));
            // The entries are sorted because the stdout and stderr callbacks can arrive in either
            // order.
            Assert.Equal(new[] { "err two", "out one" }, lines.ToArray().OrderBy(x => x));

            using (var process = new ProcessStartWrapper().Start(new ProcessStartInfo("/bin/sh", "-c \"exit 4\"") { UseShellExecute = false }))
            {
                process.WaitForExit();
                // Start returns the Process, so the script's exit code can be read after
                // WaitForExit.
                Assert.Equal(4, process.ExitCode);
            }
        }

        [Fact]
        public void DeepClonesObjects()
        {
            var source = new List<int[]> { new[] { 1, 2 } };
            var clone = ObjectCopier.DeepClone(source);
            // NotSame shows that the inner array was copied, and Equal compares its elements, so
            // the clone holds equal values in new objects.
            Assert.NotSame(source[0], clone[0]);
            Assert.Equal(source, clone);
        }

        [Fact]
        public async Task WaitableQueueWaitsTimesOutAndRefusesAfterDispose()
        {
            var queue = new WaitableQueue<int>();
            // An empty queue waits the given 50 ms and then throws its timeout exception.
            Assert.Throws<WaitableQueueTimeoutException>(() => queue.Dequeue(TimeSpan.FromMilliseconds(50)));

            // Whether or not Dequeue is already waiting when 7 is enqueued, it must return 7
            // within its 10 s limit.
            var waiting = Task.Run(() => queue.Dequeue(TimeSpan.FromSeconds(10)));
            queue.Enqueue(7);
            Assert.Equal(7, await waiting);

            waiting = Task.Run(() => queue.Dequeue(TimeSpan.FromSeconds(10)));
            // Disposing must end a pending Dequeue with WaitableQueueDisposedException, and later
            // Enqueue calls throw the same type.
            queue.Dispose();
            await Assert.ThrowsAsync<WaitableQueueDisposedException>(() => waiting);
            Assert.Throws<WaitableQueueDisposedException>(() => queue.Enqueue(1));
        }

        [Fact]
        public void PerformanceLoggerWritesTheTimesWhenDisposed()
        {
            var text = new StringWriter();
            var listener = new TextWriterTraceListener(text);
            // The listener joins the process-wide Trace listeners and is removed in finally, so
            // other tests do not write into it.
            Trace.Listeners.Add(listener);
            try
            {
                // The class is obsolete as an error for callers, so it is reached by reflection.
                var type = typeof(Initializer).Assembly.GetType("Welbetor.IA.daltaRix.ChronusENG.Services.Util.Log.PerformanceLogger");
                // The constructor takes a logger and the name of the measured run, and AddSub adds
                // a named sub-timing. The test expects both lines in the output once the using
                // block disposes the logger.
                using (var logger = (IDisposable)Activator.CreateInstance(type, LoggerManager.Instance.GetLogger("Perf"), "Run"))
                {
                    type.GetMethod("AddSub").Invoke(logger, new object[] { "Step" });
                }
                // Flush pushes any buffered text into the StringWriter before it is read.
                listener.Flush();
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }
            Assert.Contains("#Performance# Run took", text.ToString());
            Assert.Contains("#Performance# Step took", text.ToString());
        }

        [Fact]
        public void SelectsTheSupportedStationsIntoANewHead()
        {
            var head = new StationConfigurationHead("F1", "E1", "PJT", "PC1");
            foreach (var name in new[] { "FCS0101", "XYZ0102", "HIS0164" })
            {
                // Three stations are registered. "XYZ0102" is expected to be unsupported, so the
                // result keeps only FCS0101 and HIS0164, in the original order.
                head.Register(new StationConfiguration { Name = new StationName(name) });
            }

            var selected = StationSelector.SelectSupportedStation(head);
            Assert.Equal(new[] { "FCS0101", "HIS0164" }, selected.StationConfigurations.Select(x => x.Name.Name));
            Assert.Equal("PJT", selected.ProjectName);
            // The selection goes into a new head that copies the project name. The source head
            // still holds all three stations.
            Assert.Equal(3, head.StationConfigurations.Count());
        }

        [Fact]
        public void SetsTheSqliteVariableUnlessAlreadySet()
        {
            // A value the caller already set is kept; only a missing variable is set to
            // "ChronusEng".
            Environment.SetEnvironmentVariable("No_SQLiteFunctions", "mine");
            Initializer.SetEnvironmentVariables();
            Assert.Equal("mine", Environment.GetEnvironmentVariable("No_SQLiteFunctions"));

            Environment.SetEnvironmentVariable("No_SQLiteFunctions", null);
            Initializer.SetEnvironmentVariables();
            Assert.Equal("ChronusEng", Environment.GetEnvironmentVariable("No_SQLiteFunctions"));
        }
    }
}
