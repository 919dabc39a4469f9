/*
 * Round-trips quotes through a binary file written in the reader's layout. It checks
 * BinaryPlaylistExporter's field order and its two failure paths, and that QuoteSelector repeats
 * no quote within a round.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using WikiquoteScreensaverLib.Common;
using WikiquoteScreensaverLib.IO.FileIO;
using Xunit;

namespace Tests
{
    public sealed class ScreensaverDataTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own empty temporary
        /// file, which Dispose removes.
        /// </summary>
        readonly string _filename = Path.GetTempFileName();

        public void Dispose() => File.Delete(_filename);

        // Writes the README's layout: a count, then each quote's five strings.
        void WriteQuotes(params string[] texts)
        {
            using (var writer = new BinaryWriter(File.Create(_filename)))
            {
                writer.Write(texts.Length);
                foreach (var text in texts)
                {
                    // Each string is length-prefixed and written in the order Load reads them:
                    // Text, AdditionalInformation, Topic, Uri, culture name.
                    writer.Write(text);
                    writer.Write("About " + text);
                    writer.Write("Topic " + text);
                    writer.Write("https://en.wikiquote.org/wiki/" + text);
                    writer.Write("de-DE");
                }
            }
        }

        [Fact]
        public void LoadedQuotesAreEachShownOnceARound()
        {
            WriteQuotes("One", "Two", "Three");
            var exporter = new BinaryPlaylistExporter();
            var loaded = new ManualResetEventSlim();
            exporter.DataLoaded += (sender, e) => loaded.Set();

            exporter.LoadAsync(_filename);

            // DataLoaded fires on the loading thread; the timeout turns a load that never finishes
            // into a failure instead of a hang.
            Assert.True(loaded.Wait(TimeSpan.FromSeconds(10)));
            var two = exporter.LoadedData[1];
            Assert.Equal(("Two", "About Two", "Topic Two"), (two.Text, two.AdditionalInformation, two.Topic));
            Assert.Equal(new Uri("https://en.wikiquote.org/wiki/Two"), two.Uri);
            Assert.Equal(CultureInfo.GetCultureInfo("de-DE"), two.Culture);

            var selector = new QuoteSelector(exporter.LoadedData);
            for (var round = 0; round < 2; round++)
            {
                // Sorting makes the check independent of the random order, and the second round
                // shows that the selector starts over once all three have been shown.
                var shown = Enumerable.Range(0, 3).Select(i => selector.NextQuote().Text).OrderBy(t => t);
                Assert.Equal(new[] { "One", "Three", "Two" }, shown);
            }
        }

        [Fact]
        public void MissingFileThrowsAtOnce()
        {
            // File.Exists is then false, so LoadAsync throws before starting any task.
            File.Delete(_filename);
            Assert.Throws<FileNotFoundException>(() => new BinaryPlaylistExporter().LoadAsync(_filename));
        }

        [Fact]
        public void CutOffFileRaisesErrorLoadingDataWithItsName()
        {
            WriteQuotes("One", "Two");
            using (var stream = File.OpenWrite(_filename))
            {
                // The last string, "de-DE", takes six bytes with its one-byte length, so dropping
                // three leaves ReadString short of data.
                stream.SetLength(stream.Length - 3);
            }
            var exporter = new BinaryPlaylistExporter();
            string failedFile = null;
            var failed = new ManualResetEventSlim();
            exporter.ErrorLoadingData += (sender, e) => { failedFile = e.Filename; failed.Set(); };

            exporter.LoadAsync(_filename);

            Assert.True(failed.Wait(TimeSpan.FromSeconds(10)));
            Assert.Equal(_filename, failedFile);
            // Load returns from the catch before assigning, so LoadedData stays null.
            Assert.Null(exporter.LoadedData);
        }

        [Fact]
        public void NoQuotesMakeQuoteSelectorThrow()
        {
            Assert.Throws<ArgumentException>(() => new QuoteSelector(new TaggedQuote[0]));
        }
    }
}
