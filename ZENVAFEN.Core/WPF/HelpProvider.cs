using System.Diagnostics;
using ZENVAFEN.Core.Interfaces;

namespace ZENVAFEN.Core.WPF
{
    /// <summary><see cref="IHelpProvider"/> that opens the help file with the program the system has for it.</summary>
    public class HelpProvider : IHelpProvider
    {
        /// <inheritdoc/>
        public void ShowHelp(string helpFileName)
        {
            Process.Start(helpFileName);
        }
    }
}
