using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.IO;

using Properties = WikiquoteScreensaver.Properties;

namespace WikiquoteScreensaver.Screensaver
{
    using WikiquoteScreensaverLib.Common;
    using WikiquoteScreensaverLib.IO.FileIO;

    /// <summary>
    /// The page that gets displayed by the screensaver
    /// </summary>
    public sealed partial class ScreensaverPage : Page
    {
        /// <summary>
        ///  Constructor
        /// </summary>
        /// <remarks>
        /// Start loading the file containing the quotes, which is in a different thread.
        /// </remarks>
        public ScreensaverPage()
        {
            InitializeComponent();
            // The label for the page count
            QuoteViewer.Document.DocumentPaginator.ComputePageCountCompleted += new System.ComponentModel.AsyncCompletedEventHandler(delegate(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
            {
                SetPageCountLabelText();
            });
            LoadData();

        }

        private void LoadData()
        {
            try
            {
                var dataExporter = new BinaryPlaylistExporter();
                dataExporter.DataLoaded += new System.EventHandler(delegate(object sender, EventArgs e)
                {
                    // DataLoaded may be raised off the UI thread, so the handler is marshalled to
                    // the Dispatcher before it touches any controls.
                    Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                    {
                        _quotes = dataExporter.LoadedData;
                        try
                        {
                            _quoteSelector = new QuoteSelector(_quotes);
                            // Whichever of data loading and page loading finishes second starts
                            // the display. Each side checks the other's flag before setting its
                            // own.
                            StartShowingQuotesIfPossible(_pageLoaded);
                            // This stays false if QuoteSelector throws, so Page_Loaded will not
                            // try to start quotes after an error.
                            _dataLoaded = true;
                        }
                        catch (Exception)
                        {
                            // This happens when there are no quotes in the file
                            ShowError(Properties.Resources.NoQuotesFound);
                        }
                    }));
                });
                dataExporter.ErrorLoadingData += new EventHandler<ErrorLoadingDataEventArgs>(delegate(object sender, ErrorLoadingDataEventArgs e)
                {
                    // Invoke blocks the loading thread until the error text is set.
                    Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
                    {
                        ShowError(string.Format(Properties.Resources.ErrorLoadingFile, e.Filename));
                    }));
                });
                dataExporter.LoadAsync(DefaultBinaryQuotesFile);
            }
            catch (Exception)
            {
                // This happens when the default file can't be found and no file has been specified as argument
                ShowError(Properties.Resources.NoQuotesFound);
            }
        }

        /// <summary>
        /// The fade plays once and is not reversed, so the message stays visible.
        /// DoubleAnimation_Completed does not restart it while _quoteSelector is null.
        /// </summary>
        private void ShowError(string message)
        {
            // Stop auto-reverse animation and set it so that it only shows once
            StoryBoard.RepeatBehavior = new RepeatBehavior(1);
            StoryBoard.AutoReverse = false;
            // Show message
            AdditonalInformationBox.Text = message;
        }

        private void StartShowingQuotesIfPossible(bool otherPartLoaded)
        {
            if (otherPartLoaded)
            {
                // Initialize list of quotes to select from and start showing quotes
                if (_quotes != null && _quotes.Length > 0)
                {
                    ShowNextQuote();
                }
                else
                {
                    ShowError(Properties.Resources.NoQuotesFound);
                }
            }
        }

        private void ShowNextQuote()
        {
            if (_quoteSelector != null)
            {
                var quote = _quoteSelector.NextQuote();
                this.TextInline.Text = quote.Text;
                // The Run takes the quote's culture, so text layout follows the quote's language.
                this.TextInline.Language = XmlLanguage.GetLanguage(quote.Culture.IetfLanguageTag);
                this.AdditonalInformationBox.Text = quote.AdditionalInformation;
                this.SourceBlock.Text = string.Format(Properties.Resources.QuoteDescription, quote.Topic, quote.Uri);
                // Return to page one before the page count is recomputed, so a new quote never
                // starts partway through.
                QuoteViewer.FirstPage();
                // The page count is computed asynchronously. The label is updated from the
                // ComputePageCountCompleted handler set up in the constructor.
                QuoteViewer.Document.DocumentPaginator.ComputePageCountAsync();
            }
        }

        private void SetPageCountLabelText()
        {
            var pageCount = QuoteViewer.PageCount;
            // The counter is hidden for single-page quotes. With 3 pages it shows page 2 of 3
            // after the first NextPage.
            PageCountLabel.Content = (pageCount > 1) 
                ? string.Format(Properties.Resources.PageNumber, QuoteViewer.MasterPageNumber, pageCount) 
                : string.Empty;
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // If the data arrived first, this starts the first quote. Otherwise the DataLoaded
            // handler starts it once it sees _pageLoaded.
            StartShowingQuotesIfPossible(_dataLoaded);
            _pageLoaded = true;
        }

        // Next item when showing animation ends
        private void DoubleAnimation_Completed(object sender, EventArgs e)
        {
            // Without a selector (no data or an error), the animation is not restarted and the
            // display stops.
            if (_quoteSelector != null)
            {
                // Each remaining page of a long quote gets its own fade cycle before the next
                // quote is chosen.
                if (QuoteViewer.CanGoToNextPage)
                {
                    QuoteViewer.NextPage();
                    SetPageCountLabelText();
                }
                else
                {
                    ShowNextQuote();
                }
                // The storyboard is restarted for every page or quote, so the fade repeats
                // indefinitely.
                StoryBoard.Begin(this);
            }
        }
        // The "StoryBoard" resource of the XAML, which gets no field of its own
        Storyboard StoryBoard => (Storyboard)Resources["StoryBoard"];

        // The default binary file containing all the quotes
        static readonly string DefaultBinaryQuotesFile = Path.Combine(
            System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData),
            WikiquoteScreensaver.Properties.Settings.Default.BinaryQuotesFile);

        QuoteSelector _quoteSelector;
        TaggedQuote[] _quotes;
        bool _pageLoaded;
        bool _dataLoaded;
    }
}
