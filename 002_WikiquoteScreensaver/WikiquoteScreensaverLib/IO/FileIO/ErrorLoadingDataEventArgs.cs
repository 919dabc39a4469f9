using System;

namespace WikiquoteScreensaverLib.IO.FileIO
{
    /// <summary>
    /// Names the file that could not be read.
    /// </summary>
    public sealed class ErrorLoadingDataEventArgs : EventArgs
    {
        public ErrorLoadingDataEventArgs(string filename)
        {
            Filename = filename;
        }

        public string Filename { get; }
    }
}
