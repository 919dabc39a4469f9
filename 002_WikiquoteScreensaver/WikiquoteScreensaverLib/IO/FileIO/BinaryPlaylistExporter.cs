using System;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using WikiquoteScreensaverLib.Common;

namespace WikiquoteScreensaverLib.IO.FileIO
{
    /// <summary>
    /// Reads a binary playlist file: an Int32 count, then for each quote its Text,
    /// AdditionalInformation, Topic, Uri and culture name, each a string as BinaryWriter writes it.
    /// </summary>
    public sealed class BinaryPlaylistExporter
    {
        /// <summary>
        /// Raised on the loading thread once LoadedData holds the quotes.
        /// </summary>
        public event EventHandler DataLoaded;

        /// <summary>
        /// Raised on the loading thread when the file is broken or cut off.
        /// </summary>
        public event EventHandler<ErrorLoadingDataEventArgs> ErrorLoadingData;

        public TaggedQuote[] LoadedData { get; private set; }

        /// <summary>
        /// Reads the file on a background thread.
        /// </summary>
        /// <exception cref="FileNotFoundException">The file does not exist.</exception>
        public void LoadAsync(string filename)
        {
            if (!File.Exists(filename))
            {
                throw new FileNotFoundException("The playlist file does not exist.", filename);
            }
            Task.Run(() => Load(filename));
        }

        void Load(string filename)
        {
            TaggedQuote[] quotes;
            try
            {
                using (var reader = new BinaryReader(File.OpenRead(filename)))
                {
                    quotes = new TaggedQuote[reader.ReadInt32()];
                    for (var i = 0; i < quotes.Length; i++)
                    {
                        quotes[i] = new TaggedQuote
                        {
                            Text = reader.ReadString(),
                            AdditionalInformation = reader.ReadString(),
                            Topic = reader.ReadString(),
                            Uri = new Uri(reader.ReadString()),
                            Culture = CultureInfo.GetCultureInfo(reader.ReadString())
                        };
                    }
                }
            }
            catch (Exception)
            {
                ErrorLoadingData?.Invoke(this, new ErrorLoadingDataEventArgs(filename));
                return;
            }
            LoadedData = quotes;
            DataLoaded?.Invoke(this, EventArgs.Empty);
        }
    }
}
