namespace ZENVAFEN.Core.Interfaces
{
    /// <summary>Asks the user for a file to open.</summary>
    public interface IOpenFileDialog
    {
        /// <summary>The file types offered.</summary>
        string Filter { get; set; }

        /// <summary>The file chosen.</summary>
        string FileName { get; }

        /// <summary>Shows the dialog; true when a file was chosen.</summary>
        bool? ShowDialog();
    }
}
