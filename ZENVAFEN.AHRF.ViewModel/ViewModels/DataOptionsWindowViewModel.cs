/*
 * Loads a data source into the lists the window binds to, and hands the user's choices on to a
 * report window. Load reads the Variables and Locations tables of an Access file, groups variables
 * by category, builds the location tree from each row's parent code and gathers the distinct
 * location types. It switches Database.Path and the bound lists only when all of that succeeds.
 * The select commands act on the selected category alone, while the report command walks the whole
 * tree for checked locations. Every dialog, message and window comes from
 * ConfigurationManager.Configuration, which must be set before any command runs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using ZENVAFEN.AHRF.ViewModel.Interfaces;

namespace ZENVAFEN.AHRF.ViewModel.ViewModels
{
    /// <summary>View model of the main window: the data source and the choice of what to report.</summary>
    public class DataOptionsWindowViewModel : ViewModelBase
    {
        #region Fields

        private readonly RelayCommand _openCommand;
        private readonly RelayCommand _selectAllCommand;
        private readonly RelayCommand _deselectAllCommand;
        private readonly RelayCommand _createReportCommand;
        private readonly RelayCommand _helpCommand;
        /// <summary>
        /// These start as empty lists, so bindings and CreateReportExecute work before any data
        /// source is loaded.
        /// </summary>
        private IList<IGrouping<string, VariableViewModel>> _categories = new List<IGrouping<string, VariableViewModel>>();
        private IList<LocationTreeViewItemViewModel> _locations = new List<LocationTreeViewItemViewModel>();
        private IList<LocationTypeViewModel> _locationTypes = new List<LocationTypeViewModel>();
        private IGrouping<string, VariableViewModel> _selectedCategory;
        private bool _closeWindow;

        #endregion

        #region ~ctor

        /// <summary>Default constructor.</summary>
        public DataOptionsWindowViewModel()
        {
            // No command is given a CanExecute, so each is always enabled; creating a report with
            // nothing loaded hands the provider empty lists.
            _openCommand = new RelayCommand(OpenExecute);
            _selectAllCommand = new RelayCommand(() => SetSelected(true));
            _deselectAllCommand = new RelayCommand(() => SetSelected(false));
            _createReportCommand = new RelayCommand(CreateReportExecute);
            _helpCommand = new RelayCommand(HelpExecute);
        }

        #endregion

        #region Properties

        /// <summary>The window's title: the product's name and version.</summary>
        public string Title { get { return string.Format("{0} {1}", Configuration.ProductName, Configuration.ProductVersion); } }

        /// <summary>The path of the data source loaded.</summary>
        public string DataSource { get { return Database.Path; } }

        /// <summary>The variables of the data source, grouped by category.</summary>
        public IList<IGrouping<string, VariableViewModel>> Categories { get { return _categories; } private set { Set(ref _categories, value); } }

        /// <summary>The category whose variables are shown.</summary>
        public IGrouping<string, VariableViewModel> SelectedCategory { get { return _selectedCategory; } set { Set(ref _selectedCategory, value); } }

        /// <summary>The locations at the top of the tree.</summary>
        public IList<LocationTreeViewItemViewModel> Locations { get { return _locations; } private set { Set(ref _locations, value); } }

        /// <summary>The location types of the data source.</summary>
        public IList<LocationTypeViewModel> LocationTypes { get { return _locationTypes; } private set { Set(ref _locationTypes, value); } }

        /// <summary>Whether the window is to close without asking.</summary>
        public bool CloseWindow { get { return _closeWindow; } private set { Set(ref _closeWindow, value); } }

        /// <summary>Opens a data source chosen by the user.</summary>
        public RelayCommand OpenCommand { get { return _openCommand; } }

        /// <summary>Selects every variable of the selected category.</summary>
        public RelayCommand SelectAllCommand { get { return _selectAllCommand; } }

        /// <summary>Deselects every variable of the selected category.</summary>
        public RelayCommand DeselectAllCommand { get { return _deselectAllCommand; } }

        /// <summary>Shows a data report of the chosen variables, locations and location types.</summary>
        public RelayCommand CreateReportCommand { get { return _createReportCommand; } }

        /// <summary>Shows the help file.</summary>
        public RelayCommand HelpCommand { get { return _helpCommand; } }

        /// <summary>
        /// This is read on each use, so a configuration set by ConfigurationManager.Initialize
        /// after this view model was made is still seen.
        /// </summary>
        private static IConfiguration Configuration { get { return ConfigurationManager.Configuration; } }

        #endregion

        #region Methods

        /// <summary>Loads the data source given on the command line, else the default one, where its file exists.</summary>
        public void TryAutoLoad()
        {
            // A command line argument wins even when its file is missing; the default is then not
            // tried.
            var path = Configuration.CommandLineArgument ?? Configuration.DataSource;

            // A missing file is skipped with no message, leaving any loaded data as it was.
            if (File.Exists(path))
            {
                Load(path);
            }
        }

        /// <summary>Asks whether to exit; on Yes sets <see cref="CloseWindow"/> and returns true.</summary>
        public bool TryCloseExecute(bool closeWindow)
        {
            // Any answer but Yes returns false and leaves CloseWindow unchanged.
            if (!Configuration.MessageBox.ShowYesNo("Do you want to exit?", Configuration.ProductName))
            {
                return false;
            }

            CloseWindow = closeWindow;
            return true;
        }

        private void Load(string path)
        {
            try
            {
                // GroupBy keeps categories in the order their first variable appears, so People
                // comes before Money for the tests' data.
                var variables = Database.Query("SELECT [Name], [Category], [Description] FROM [Variables]", path).Rows.Cast<DataRow>()
                    .Select(row => new VariableViewModel(row["Name"].ToString(), row["Category"].ToString(), row["Description"].ToString()))
                    .GroupBy(variable => variable.Category).ToList();
                // The rows are kept in a list because they are read twice: once to build the
                // dictionary and once to link children.
                var rows = Database.Query("SELECT [Code], [Name], [ParentCode], [LocationType] FROM [Locations]", path).Rows.Cast<DataRow>().ToList();
                // The dictionary is keyed by Code; a duplicate code throws, which the catch below
                // turns into a message with nothing loaded.
                var locations = rows.ToDictionary(row => row["Code"].ToString(),
                    row => new LocationTreeViewItemViewModel(row["Code"].ToString(), row["Name"].ToString(), row["LocationType"].ToString()));
                var roots = new ObservableCollection<LocationTreeViewItemViewModel>();

                foreach (var row in rows)
                {
                    // A NULL parent reads as an empty string through DBNull.ToString, so NULL and
                    // '' both make a root. A parent code that is not in the table throws
                    // KeyNotFoundException, which is caught below. Because the dictionary is built
                    // first, a child listed before its parent still lands under it.
                    var parentCode = row["ParentCode"].ToString();
                    (parentCode.Length == 0 ? roots : locations[parentCode].Children).Add(locations[row["Code"].ToString()]);
                }

                // This is assigned only after every query and link has succeeded, so a failed load
                // keeps the previous source and lists intact.
                Database.Path = path;
                Categories = variables;
                Locations = roots;
                // Distinct keeps first-appearance order, giving State then County for the tests'
                // data.
                LocationTypes = rows.Select(row => row["LocationType"].ToString()).Distinct().Select(name => new LocationTypeViewModel(name)).ToList();
            }
            catch (Exception e)
            {
                ShowError(e);
            }
        }

        private void OpenExecute()
        {
            var openFileDialog = Configuration.OpenFileDialog;
            openFileDialog.Filter = "Access databases (*.mdb)|*.mdb";

            // Cancelling the dialog leaves the loaded data as it was.
            if (openFileDialog.ShowDialog() == true)
            {
                Load(openFileDialog.FileName);
            }
        }

        private void SetSelected(bool isSelected)
        {
            // With no category selected the loop runs over nothing, so both commands do nothing.
            foreach (var variable in SelectedCategory ?? Enumerable.Empty<VariableViewModel>())
            {
                variable.IsSelected = isSelected;
            }
        }

        private void CreateReportExecute()
        {
            var provider = Configuration.DataReportWindowProvider;
            // Variables are taken from every category, not just the selected one, in category
            // order and then load order.
            provider.Variables = Categories.SelectMany(category => category).Where(variable => variable.IsSelected).ToList();
            // Checking a location also checks its descendants, so checking Alabama yields 01 and
            // 01001; a child checked on its own is collected without its parent.
            provider.Locations = AllLocations(Locations).Where(location => location.IsChecked).ToList();
            provider.LocationTypes = LocationTypes.Where(locationType => locationType.IsSelected).ToList();
            // The lists are set on the provider before Create, so the new window is made from
            // them.
            provider.Create().Show();
        }

        private void HelpExecute()
        {
            try
            {
                // Any failure to open help, such as a missing file, becomes a message instead of
                // escaping the command.
                Configuration.HelpProvider.ShowHelp(Configuration.HelpFileName);
            }
            catch (Exception e)
            {
                ShowError(e);
            }
        }

        private static void ShowError(Exception e)
        {
            // Only the exception's message is shown, with the product name as caption.
            Configuration.MessageBox.Show(e.Message, Configuration.ProductName);
        }

        private static IEnumerable<LocationTreeViewItemViewModel> AllLocations(IEnumerable<LocationTreeViewItemViewModel> locations)
        {
            // This is a pre-order walk: each location comes before its descendants and siblings
            // keep their order. Recursion depth equals the depth of the tree.
            return locations.SelectMany(location => new[] { location }.Concat(AllLocations(location.Children)));
        }

        #endregion
    }
}
