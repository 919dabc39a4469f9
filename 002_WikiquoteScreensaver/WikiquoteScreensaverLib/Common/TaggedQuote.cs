using System;
using System.Globalization;

namespace WikiquoteScreensaverLib.Common
{
    /// <summary>
    /// One quote with the topic it was found under, its source and its language.
    /// </summary>
    public sealed class TaggedQuote
    {
        public string Text { get; set; }

        public string AdditionalInformation { get; set; }

        public string Topic { get; set; }

        public Uri Uri { get; set; }

        public CultureInfo Culture { get; set; }
    }
}
