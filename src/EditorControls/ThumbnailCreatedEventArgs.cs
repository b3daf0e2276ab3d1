/*
 * Carries the name of the file a thumbnail was made for to handlers of the thumbnail-created
 * event.
 */
using System;

namespace Telerik.WebControls.EditorControls
{
    public class ThumbnailCreatedEventArgs : EventArgs
    {
        private string _fileName;

        public ThumbnailCreatedEventArgs(string fileName)
        {
            _fileName = fileName;
        }

        public string FileName
        {
            get
            {
                return _fileName;
            }
        }
    }
}
