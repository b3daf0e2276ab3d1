/*
 * Event data for file browser actions, keyed by a Guid. The constructor sets only the ID. The file
 * type and the old and new file names are filled in through setters, so until then handlers see
 * null names and the default file type.
 */
using System;

namespace Telerik.WebControls
{
    public class FileBrowserEventArgs : EventArgs
    {
        private string _oldFileName, _newFileName;
        private System.Guid _id;
        private EditorFileTypes _fileType;

        public FileBrowserEventArgs(System.Guid id)
        {
            _id = id;
        }

        /// <summary>
        /// Unlike the thumbnail event data, every property here is writable, the ID included.
        /// </summary>
        public System.Guid ID
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
            }
        }

        public EditorFileTypes FileType
        {
            get
            {
                return _fileType;
            }

            set
            {
                _fileType = value;
            }
        }

        public string OldFileName
        {
            get
            {
                return _oldFileName;
            }

            set
            {
                _oldFileName = value;
            }
        }

        public string NewFileName
        {
            get
            {
                return _newFileName;
            }

            set
            {
                _newFileName = value;
            }
        }
    }
}
