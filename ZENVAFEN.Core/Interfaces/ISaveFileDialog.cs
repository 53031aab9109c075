namespace ZENVAFEN.Core.Interfaces
{
    /// <summary>Asks the user for a file to save to.</summary>
    public interface ISaveFileDialog
    {
        /// <summary>The file types offered.</summary>
        string Filter { get; set; }

        /// <summary>The file chosen.</summary>
        string FileName { get; }

        /// <summary>Shows the dialog; true when a file was chosen.</summary>
        bool? ShowDialog();
    }
}
