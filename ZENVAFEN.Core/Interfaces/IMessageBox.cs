namespace ZENVAFEN.Core.Interfaces
{
    /// <summary>Shows messages to the user.</summary>
    public interface IMessageBox
    {
        /// <summary>Shows a message with an OK button.</summary>
        void Show(string message, string caption);

        /// <summary>Asks a question with Yes and No buttons; true on Yes.</summary>
        bool ShowYesNo(string message, string caption);
    }
}
