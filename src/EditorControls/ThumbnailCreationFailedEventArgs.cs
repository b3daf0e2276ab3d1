/*
 * Reports a failed thumbnail creation by pairing the file name with the exception raised. Both are
 * fixed at construction and are read-only afterwards.
 */
using System;

namespace Telerik.WebControls.EditorControls
{
    public class ThumbnailCreationFailedEventArgs : EventArgs
    {
        private string _fileName;
        private Exception _ex;


        /// <summary>
        /// Stores both arguments as given, without checking either for null.
        /// </summary>
        public ThumbnailCreationFailedEventArgs(string fileName, Exception ex)
        {
            _fileName = fileName;
            _ex = ex;
        }

        public string FileName
        {
            get
            {
                return _fileName;
            }
        }

        public Exception Exception
        {
            get
            {
                return _ex;
            }
        }
    }
}
