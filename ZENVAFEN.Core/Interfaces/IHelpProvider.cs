namespace ZENVAFEN.Core.Interfaces
{
    /// <summary>Shows help to the user.</summary>
    public interface IHelpProvider
    {
        /// <summary>Opens the given help file.</summary>
        void ShowHelp(string helpFileName);
    }
}
