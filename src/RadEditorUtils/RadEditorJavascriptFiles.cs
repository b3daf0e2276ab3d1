/*
 * Holds four fixed lists of editor script paths and turns each list into a dotted form by
 * replacing every "/" with ".". Each list has two properties: one returns the original array, and
 * the other builds the dotted array on its first read. The dotted array is then cached in a static
 * field, so later reads return that same array instance.
 */
using System;

namespace Telerik.WebControls.RadEditorUtils
{
    /// <summary>
    /// The purpose of this class is to facilitate web resources url and paths generation.
    /// </summary>
    class RadEditorJavascriptFiles
    {
        #region Private members
        /// <summary>
        /// Stays null until MainFilesWebResourced is first read. The docking, module and dialog
        /// caches below follow the same pattern.
        /// </summary>
        private static string[] _mainFilesWebResourced = null;
        private static string[] _mainFiles = new string[]{
            "Browser.js", "ControlUtils.js", "RadEditor.js",
            "RadWindow.js", "Screen.js"
        };

        private static string[] _dockingFilesWebResourced = null;
        private static string[] _dockingFiles = new string[]{
            "Docking/RadEditorDocking.js"
        };

        private static string[] _moduleFilesWebResourced = null;
        private static string[] _moduleFiles = new string[]{
            "Modules/0RadEditorModules.js"
        };

        private static string[] _dialogFilesWebResourced = null;
        private static string[] _dialogFiles = new string[]{
            "Browser.js", "Screen.js", "Controls/Controls.js"
        };
        #endregion

        #region Public properties

        public static string[] MainFiles
        {
            get { return _mainFiles; }
        }
        public static string[] MainFilesWebResourced
        {
            get
            {
                // The dotted array is built only once. For example, "Browser.js" has no slash, so
                // it passes through unchanged.
                if (_mainFilesWebResourced == null)
                {
                    _mainFilesWebResourced = GetWebResourcedFiles(_mainFiles);
                }
                return _mainFilesWebResourced;                
            }
        }

        public static string[] DockingFiles
        {
            get { return _dockingFiles; }
        }
        public static string[] DockingFilesWebResourced
        {
            get
            {
                if (_dockingFilesWebResourced == null)
                {
                    // The only entry, "Docking/RadEditorDocking.js", becomes
                    // "Docking.RadEditorDocking.js" when it is cached here.
                    _dockingFilesWebResourced = GetWebResourcedFiles(_dockingFiles);
                }
                return _dockingFilesWebResourced;
            }
        }

        public static string[] ModuleFiles
        {
            get { return _moduleFiles; }
        }
        public static string[] ModuleFilesWebResourced
        {
            get
            {
                if (_moduleFilesWebResourced == null)
                {
                    _moduleFilesWebResourced = GetWebResourcedFiles(_moduleFiles);
                }
                return _moduleFilesWebResourced;
            }
        }

        public static string[] DialogFiles
        {
            get { return _dialogFiles; }
        }
        public static string[] DialogFilesWebResourced
        {
            get
            {
                if (_dialogFilesWebResourced == null)
                {
                    _dialogFilesWebResourced = GetWebResourcedFiles(_dialogFiles);
                }
                return _dialogFilesWebResourced;
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Builds a new array the same length as the input and keeps its order. An empty input
        /// gives an empty array.
        /// </summary>
        private static string[] GetWebResourcedFiles(string[] originalFiles)
        {
            string[] webResourced = new string[originalFiles.Length];
            for (int i = 0; i < originalFiles.Length; i++)
            {
                webResourced[i] = GetWebResourcedFile(originalFiles[i]);
            }
            return webResourced;
        }
        private static string GetWebResourcedFile(string originalFile)
        {
            // Only forward slashes are replaced, and every one of them is. For example,
            // "Controls/Controls.js" becomes "Controls.Controls.js", while a backslash would be
            // left as it is.
            return originalFile.Replace("/",".");
        }
        #endregion 
    }

}
