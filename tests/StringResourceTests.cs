using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace Tests
{
    public sealed class StringResourceTests
    {
        static Dictionary<string, string> Texts(string resx) =>
            XDocument.Load(SourceFiles.Path("002_WikiquoteScreensaver/src/" + resx)).Root.Elements("data")
                .ToDictionary(data => (string)data.Attribute("name"), data => (string)data.Element("value"));

        [Theory]
        [InlineData("Properties/Resources.cs", "Properties/Resources.resx")]
        [InlineData("NewItems.Designer.cs", "NewItems.resx")]
        public void EveryStringThatIsReadHasAText(string reader, string resx)
        {
            var texts = Texts(resx);
            var code = File.ReadAllText(SourceFiles.Path("002_WikiquoteScreensaver/src/" + reader));
            foreach (Match key in Regex.Matches(code, "GetString\\(\"(\\w+)\""))
            {
                Assert.False(string.IsNullOrEmpty(texts.GetValueOrDefault(key.Groups[1].Value)), key.Groups[1].Value);
            }
        }

        [Theory]
        [InlineData("PageNumber", 2)]
        [InlineData("QuoteDescription", 2)]
        [InlineData("ErrorLoadingFile", 1)]
        public void FormattedTextsShowAllTheirData(string key, int count)
        {
            var data = Enumerable.Range(0, count).Select(i => $"<data {i}>").ToArray();
            var shown = string.Format(Texts("Properties/Resources.resx")[key], data);
            Assert.All(data, item => Assert.Contains(item, shown));
        }
    }
}
