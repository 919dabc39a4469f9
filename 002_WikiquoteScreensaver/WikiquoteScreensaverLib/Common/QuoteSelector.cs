using System;

namespace WikiquoteScreensaverLib.Common
{
    /// <summary>
    /// Hands out quotes in random order, each once before any comes again.
    /// </summary>
    public sealed class QuoteSelector
    {
        /// <exception cref="ArgumentException">No quotes are given.</exception>
        public QuoteSelector(TaggedQuote[] quotes)
        {
            if (quotes == null || quotes.Length == 0)
            {
                throw new ArgumentException("At least one quote is needed.", nameof(quotes));
            }
            _quotes = (TaggedQuote[])quotes.Clone();
        }

        public TaggedQuote NextQuote()
        {
            // The quotes before _remaining have not been shown in this round. The chosen one is
            // swapped behind them, so a new round starts once all have been shown.
            if (_remaining == 0)
            {
                _remaining = _quotes.Length;
            }
            _remaining--;
            var index = _random.Next(_remaining + 1);
            var quote = _quotes[index];
            _quotes[index] = _quotes[_remaining];
            _quotes[_remaining] = quote;
            return quote;
        }

        readonly TaggedQuote[] _quotes;
        readonly Random _random = new Random();
        int _remaining;
    }
}
