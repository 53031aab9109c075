namespace ZENVAFEN.Core.Interfaces
{
    /// <summary>A window.</summary>
    public interface IWindow
    {
        /// <summary>Shows the window.</summary>
        void Show();

        /// <summary>Shows the window as a dialog; returns its dialog result.</summary>
        bool? ShowDialog();

        /// <summary>Closes the window.</summary>
        void Close();
    }
}
