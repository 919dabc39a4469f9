/*
 * Checks the screensaver's built resources against its source: each key passed to GetString must
 * have a non-empty string, and formatted texts must use every argument they are given.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    public sealed class StringResourceTests
    {
        const string Screensaver = "002_WikiquoteScreensaver/src";

        [Theory]
        [InlineData("Properties/Resources.cs")]
        [InlineData("NewItems.Designer.cs")]
        public void EveryStringThatIsReadHasAText(string reader)
        {
            var code = File.ReadAllText(Checkout.Path($"{Screensaver}/{reader}"));
            // The base name comes from the first ResourceManager constructed in the reader's code.
            var baseName = Regex.Match(code, "new global::System.Resources.ResourceManager\\(\"([\\w.]+)\"").Groups[1].Value;
            var texts = Checkout.Resources(Screensaver, "WikiquoteScreensaver.exe", baseName);
            foreach (Match key in Regex.Matches(code, "GetString\\(\"(\\w+)\""))
            {
                // A missing key or a non-string value gives null, which fails the test with the
                // key as its message.
                Assert.False(string.IsNullOrEmpty(texts.GetValueOrDefault(key.Groups[1].Value) as string), key.Groups[1].Value);
            }
        }

        [Theory]
        [InlineData("PageNumber", 2)]
        [InlineData("QuoteDescription", 2)]
        [InlineData("ErrorLoadingFile", 1)]
        public void FormattedTextsShowAllTheirData(string key, int count)
        {
            var texts = Checkout.Resources(Screensaver, "WikiquoteScreensaver.exe", "WikiquoteScreensaver.Properties.Resources");
            var data = Enumerable.Range(0, count).Select(i => $"<data {i}>").ToArray();
            // string.Format throws if a text names an index beyond count, and Contains fails if
            // the text skips one, for example a PageNumber text that shows only {0}.
            var shown = string.Format((string)texts[key], data);
            Assert.All(data, item => Assert.Contains(item, shown));
        }
    }
}
