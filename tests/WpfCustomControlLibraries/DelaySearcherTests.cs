/*
 * Checks that two quick DoSearch calls raise OnDoSearch only once, with the last text, and not
 * before the 200 ms delay. The BlockingCollection lets the test thread wait for an event raised on
 * another thread.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using WpfCustomControlLibraries;
using Xunit;

namespace WpfCustomControlLibrariesTests
{
    public class DelaySearcherTests
    {
        [Fact]
        public void SearchFiresOnceWithTheLastTextAfterTheDelay()
        {
            var searched = new BlockingCollection<string>();
            using (var searcher = new DelaySearcher(200))
            {
                searcher.OnDoSearch += searched.Add;
                var watch = Stopwatch.StartNew();
                searcher.DoSearch("a");
                searcher.DoSearch("ab");

                // The worker runs on the thread pool, which the suite's first seconds can keep busy.
                Assert.True(searched.TryTake(out var text, 30000));
                Assert.Equal("ab", text);
                Assert.True(watch.ElapsedMilliseconds >= 200);
                // Waiting another 600 ms confirms that no second search follows.
                Assert.False(searched.TryTake(out _, 600));
            }
        }
    }
}
