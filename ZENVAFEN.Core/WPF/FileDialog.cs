namespace ZENVAFEN.Core.WPF
{
    /// <summary>Wraps a new <see cref="Microsoft.Win32.FileDialog"/>; the base of the open and save dialogs.</summary>
    public abstract class FileDialog<T> where T : Microsoft.Win32.FileDialog, new()
    {
        private readonly T _fileDialog = new T();

        /// <summary>The file types offered.</summary>
        public string Filter { get { return _fileDialog.Filter; } set { _fileDialog.Filter = value; } }

        /// <summary>The file chosen.</summary>
        public string FileName { get { return _fileDialog.FileName; } }

        /// <summary>Shows the dialog; true when a file was chosen.</summary>
        public bool? ShowDialog()
        {
            return _fileDialog.ShowDialog();
        }
    }
}
