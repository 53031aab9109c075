using System;
using ZENVAFEN.Core.Interfaces;

namespace ZENVAFEN.AHRF.ViewModel.Interfaces
{
    /// <summary>The settings and providers of windows and dialogs that the view models use.</summary>
    public interface IConfiguration
    {
        /// <summary>The name of this application.</summary>
        string ProductName { get; }

        /// <summary>The version of this application.</summary>
        Version ProductVersion { get; }

        /// <summary>The data source given on the command line, or null.</summary>
        string CommandLineArgument { get; }

        /// <summary>The data source used when no command line argument was given.</summary>
        string DataSource { get; }

        /// <summary>The help file.</summary>
        string HelpFileName { get; }

        /// <summary>Provider of message boxes.</summary>
        IMessageBox MessageBox { get; }

        /// <summary>Provider of open file dialogs.</summary>
        IOpenFileDialog OpenFileDialog { get; }

        /// <summary>Provider of save file dialogs.</summary>
        ISaveFileDialog SaveFileDialog { get; }

        /// <summary>Provider of data report windows.</summary>
        IDataReportWindowProvider DataReportWindowProvider { get; }

        /// <summary>Provider of help.</summary>
        IHelpProvider HelpProvider { get; }

        /// <summary>Provider of windows that ask for a new table name.</summary>
        IDatabaseNewTableNameChooserWindowProvider DatabaseNewTableNameChooserWindowProvider { get; }
    }
}
