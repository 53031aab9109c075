using System;
using System.Windows;
using ZENVAFEN.AHRF.ViewModel.Interfaces;
using ZENVAFEN.Core.Interfaces;
using ZENVAFEN.Core.WPF;

namespace ZENVAFEN.AHRF.View
{
    /// <summary>
    /// Application-wide configuration of user-dependent properties and settings.  This
    /// class should be initialized only once per <see cref="Application"/>.
    /// </summary>
    public class Configuration : IConfiguration
    {
        #region Constants

        /// <summary>
        /// Key used to get the command line agrument for the data source.
        /// </summary>
        public const string COMMAND_LINE_ARGUMENT_KEY = "CommandLineArgument";

        #endregion

        #region IConfiguration Implementation

        /// <summary>
        /// The name of this application.
        /// </summary>
        public string ProductName { get { return Application.Current.MainWindow.GetType().Assembly.GetName().Name; } }

        /// <summary>
        /// The version of this application.
        /// </summary>
        public Version ProductVersion { get { return Application.Current.MainWindow.GetType().Assembly.GetName().Version; } }

        /// <summary>
        /// The command line argument given to this application representing the data source.  Will be null if no command line 
        /// argument was given.
        /// </summary>
        public string CommandLineArgument { get { return Application.Current.Properties[COMMAND_LINE_ARGUMENT_KEY] as string; } }

        /// <summary>
        /// Default data source to use.  This data source is used if no command-line argument was given.
        /// </summary>
        public string DataSource { get { return Properties.Settings.Default.DataSource; } }
		
		/// <summary>
        /// Default help to use. 
        /// </summary>
        public string HelpFileName { get { return Properties.Settings.Default.HelpFileName; } }

        /// <summary>
        /// Provider of message boxes.
        /// </summary>
        public IMessageBox MessageBox { get { return _messageBox; } }

        /// <summary>
        /// Provider of open file dialogs.
        /// </summary>
        public IOpenFileDialog OpenFileDialog { get { return _openFileDialog; } }

        /// <summary>
        /// Provider of save file dialogs, shared across every use through a static field.
        /// </summary>
        public ISaveFileDialog SaveFileDialog { get { return _saveFileDialog; } }

        /// <summary>
        /// Provider of data report windows.
        /// </summary>
        public IDataReportWindowProvider DataReportWindowProvider { get { return _dataReportWindowProvider; } }

        /// <summary>
        /// Provider of help, shared across every use through a static field.
        /// </summary>
        public IHelpProvider HelpProvider { get { return _helpProvider; } }

        /// <summary>
        /// Provider of windows that ask the user for a new table name.
        /// </summary>
        public IDatabaseNewTableNameChooserWindowProvider DatabaseNewTableNameChooserWindowProvider { get { return _databaseNewTableNameChooserWindowProvider; } }

        #endregion

        #region Fields

        // The wrapped framework field needs to be static so as to persist beyond the synchronization context of each use.

        private static readonly ZENVAFEN.Core.WPF.MessageBox _messageBox = new ZENVAFEN.Core.WPF.MessageBox();
        /// <summary>
        /// Static initializers run once per application domain, so every Configuration instance
        /// hands out these same objects.
        /// </summary>
        private static readonly OpenFileDialog _openFileDialog = new OpenFileDialog();
        private static readonly SaveFileDialog _saveFileDialog = new SaveFileDialog();
        /// <summary>
        /// Shared by all report requests. Callers set its Variables, Locations and LocationTypes
        /// before Create, and those values persist until overwritten.
        /// </summary>
        private static readonly DataReportWindowProvider _dataReportWindowProvider = new DataReportWindowProvider();
		private static readonly HelpProvider _helpProvider = new HelpProvider();
        /// <summary>
        /// Holds no state, and each Create call returns a new window, so one shared instance serves
        /// every request.
        /// </summary>
        private static readonly DatabaseNewTableNameChooserWindowProvider _databaseNewTableNameChooserWindowProvider = new DatabaseNewTableNameChooserWindowProvider();

        #endregion
    }
}
