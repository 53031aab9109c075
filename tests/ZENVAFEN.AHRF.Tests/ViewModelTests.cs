/*
 * Runs the view models against a fresh Access file and a fake configuration that plays every
 * dialog, window and provider. Each test instance builds a database with two variables and three
 * locations, registers the fake through ConfigurationManager, and then drives the commands. It
 * reads back what the fake recorded: messages, the filter that was set, the lists handed to the
 * report provider and how often a window was shown. Report chains the main window's choices into a
 * loaded report, which the report and save tests start from.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using Xunit;
using ZENVAFEN.AHRF.ViewModel;
using ZENVAFEN.AHRF.ViewModel.Interfaces;
using ZENVAFEN.AHRF.ViewModel.ViewModels;
using ZENVAFEN.Core.Interfaces;

namespace ZENVAFEN.AHRF.Tests
{
    /// <summary>A configuration whose dialogs and windows answer as the test says and record what they were given.</summary>
    public class TestConfiguration : IConfiguration, IMessageBox, IOpenFileDialog, ISaveFileDialog, IHelpProvider,
        IDataReportWindowProvider, IDatabaseNewTableNameChooserWindowProvider, IDatabaseNewTableNameChooserWindow
    {
        /// <summary>
        /// Each entry is the caption, a colon and the message, from both Show and ShowYesNo, so
        /// tests can check the caption and count errors.
        /// </summary>
        public List<string> Messages = new List<string>();
        public bool YesNoAnswer;
        /// <summary>
        /// This one answer serves every dialog: the open dialog, the save dialog and the table name
        /// window all return it.
        /// </summary>
        public bool? DialogAnswer = true;
        /// <summary>
        /// Counts the Show calls on the window returned by Create.
        /// </summary>
        public int Shown;

        public string ProductName => "AHRF";
        public Version ProductVersion => new Version(1, 2);
        public string CommandLineArgument { get; set; }
        public string DataSource { get; set; }
        public string HelpFileName => "help.chm";
        /// <summary>
        /// Every provider is this same object, so whatever a view model sets on one can be read
        /// back by the test.
        /// </summary>
        public IMessageBox MessageBox => this;
        public IOpenFileDialog OpenFileDialog => this;
        public ISaveFileDialog SaveFileDialog => this;
        public IDataReportWindowProvider DataReportWindowProvider => this;
        public IHelpProvider HelpProvider => this;
        public IDatabaseNewTableNameChooserWindowProvider DatabaseNewTableNameChooserWindowProvider => this;

        public void Show(string message, string caption) => Messages.Add(caption + ": " + message);
        public bool ShowYesNo(string message, string caption) { Show(message, caption); return YesNoAnswer; }
        public string Filter { get; set; }
        public string FileName { get; set; }
        public bool? ShowDialog() => DialogAnswer;
        /// <summary>
        /// This always throws, with the file name as the message, to drive the help error path.
        /// </summary>
        public void ShowHelp(string helpFileName) => throw new FileNotFoundException(helpFileName);
        public IList<VariableViewModel> Variables { get; set; }
        public ICollection<LocationTreeViewItemViewModel> Locations { get; set; }
        public ICollection<LocationTypeViewModel> LocationTypes { get; set; }
        public IWindow Create() => this;
        public void Show() => Shown++;
        public void Close() { }
        public string TableName { get; set; }
    }

    public class ViewModelTests
    {
        /// <summary>
        /// Field initializers run before the constructor, and xUnit makes a new instance for each
        /// test, so every test gets its own database file; CreateDatabase also points Database.Path
        /// at it.
        /// </summary>
        private readonly TestConfiguration _configuration = new TestConfiguration { DataSource = CreateDatabase() };
        /// <summary>
        /// The view model is made before Initialize, which works because its constructor only
        /// builds commands and reads no configuration.
        /// </summary>
        private readonly DataOptionsWindowViewModel _viewModel = new DataOptionsWindowViewModel();

        public ViewModelTests()
        {
            ConfigurationManager.Initialize(_configuration);
        }

        private static string CreateDatabase()
        {
            // A GUID file name keeps each test's database apart.
            Database.Path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".mdb");
            using (var connection = Database.Open())
            {
                Database.Execute(connection, "CREATE TABLE [Variables] ([Name] TEXT, [Category] TEXT, [Description] TEXT)");
                Database.Execute(connection, "INSERT INTO [Variables] VALUES ('Population', 'People', ''), ('Income', 'Money', '')");
                Database.Execute(connection, "CREATE TABLE [Locations] ([Code] TEXT, [Name] TEXT, [ParentCode] TEXT, [LocationType] TEXT, [Population] INTEGER, [Income] DOUBLE)");
                // Alabama's NULL parent and Alaska's empty parent must both become roots; the
                // county's name holds a comma and quotes for the CSV test.
                Database.Execute(connection, "INSERT INTO [Locations] VALUES ('01', 'Alabama', NULL, 'State', 100, 1.5), " +
                    "('01001', 'Autauga, \"A\"', '01', 'County', 40, 2.5), ('02', 'Alaska', '', 'State', 10, 3.25)");
            }
            return Database.Path;
        }

        /// <summary>Reports both variables of Alabama and its county.</summary>
        private DataReportWindowViewModel Report()
        {
            _viewModel.TryAutoLoad();
            // Each category holds a single variable here, so this selects both variables.
            foreach (var category in _viewModel.Categories) category.Single().IsSelected = true;
            // Checking Alabama also checks its county, through the IsChecked setter.
            _viewModel.Locations[0].IsChecked = true;
            // Index 1 is County because of first-appearance order, so only the county stays in the
            // report.
            _viewModel.LocationTypes[1].IsSelected = true;
            _viewModel.CreateReportCommand.Execute(null);
            // The report is built from the lists the report command handed to the provider.
            var report = new DataReportWindowViewModel(_configuration.Variables, _configuration.Locations, _configuration.LocationTypes);
            report.Load();
            return report;
        }

        [Fact]
        public void AutoLoadTakesTheArgumentBeforeTheDefaultAndSkipsAMissingFile()
        {
            var database = _configuration.DataSource;
            // The default now points to a file that does not exist, so auto load must skip it and
            // leave Categories empty.
            _configuration.DataSource += ".missing";
            _viewModel.TryAutoLoad();
            Assert.Empty(_viewModel.Categories);

            // The argument takes over from the default, which is still missing.
            _configuration.CommandLineArgument = database;
            _viewModel.TryAutoLoad();
            Assert.Equal(database, _viewModel.DataSource);
            Assert.Equal("AHRF 1.2", _viewModel.Title);
            Assert.Equal(new[] { "People", "Money" }, _viewModel.Categories.Select(category => category.Key));
            Assert.Equal(new[] { "Alabama", "Alaska" }, _viewModel.Locations.Select(location => location.Name));
            Assert.Equal("01001", _viewModel.Locations[0].Children.Single().Code);
            Assert.Equal(new[] { "State", "County" }, _viewModel.LocationTypes.Select(locationType => locationType.Name));
            Assert.Empty(_configuration.Messages);
        }

        [Fact]
        public void OpenLoadsTheChosenFileAndKeepsTheDataSourceOnAnError()
        {
            // The dialog answers true by default, so Open loads this file.
            _configuration.FileName = _configuration.DataSource;
            _viewModel.OpenCommand.Execute(null);
            Assert.Contains("*.mdb", _configuration.Filter);
            Assert.Equal(_configuration.FileName, _viewModel.DataSource);

            // A text file is not a database, so Load fails, shows one message and keeps the
            // earlier source.
            _configuration.FileName = Path.GetTempFileName();
            File.WriteAllText(_configuration.FileName, "not a database");
            _viewModel.OpenCommand.Execute(null);
            Assert.Equal(_configuration.DataSource, _viewModel.DataSource);
            Assert.StartsWith("AHRF: ", Assert.Single(_configuration.Messages));
        }

        [Fact]
        public void SelectAllAndDeselectAllTouchOnlyTheSelectedCategory()
        {
            _viewModel.TryAutoLoad();
            _viewModel.SelectedCategory = _viewModel.Categories[0];
            _viewModel.SelectAllCommand.Execute(null);
            _viewModel.SelectedCategory = _viewModel.Categories[1];
            _viewModel.SelectAllCommand.Execute(null);
            // Deselect runs after switching to the second category, so the first category keeps
            // its selection.
            _viewModel.DeselectAllCommand.Execute(null);
            Assert.True(_viewModel.Categories[0].Single().IsSelected);
            Assert.False(_viewModel.Categories[1].Single().IsSelected);
        }

        [Fact]
        public void CreateReportHandsTheChoicesToTheProviderAndShowsItsWindow()
        {
            // Both variables, Alabama with its county, and only the County type reach the
            // provider, and its window is shown once.
            Report();
            Assert.Equal(new[] { "Population", "Income" }, _configuration.Variables.Select(variable => variable.Name));
            Assert.Equal(new[] { "01", "01001" }, _configuration.Locations.Select(location => location.Code));
            Assert.Equal("County", _configuration.LocationTypes.Single().Name);
            Assert.Equal(1, _configuration.Shown);
        }

        [Fact]
        public void ReportHoldsTheGivenLocationsOfTheGivenTypesAndShowsAnError()
        {
            var report = Report();
            var columns = report.DataTable.Columns.Cast<DataColumn>();
            Assert.Equal(new[] { "Code", "Name", "Population", "Income" }, columns.Select(column => column.ColumnName));
            // The INTEGER and DOUBLE columns come back as int and double.
            Assert.Equal(new[] { typeof(int), typeof(double) }, columns.Skip(2).Select(column => column.DataType));
            // Alabama is checked but is a State, so only the county row remains.
            Assert.Equal("01001", report.DataTable.Rows.Cast<DataRow>().Single()["Code"]);

            // This is the same list the provider holds, now with a column that Locations lacks, so
            // the next Load fails.
            _configuration.Variables.Add(new VariableViewModel("Missing", "", ""));
            var failed = new DataReportWindowViewModel(_configuration.Variables, _configuration.Locations, _configuration.LocationTypes);
            var raised = new List<string>();
            // Each change is recorded with the value at that moment, to check true and then false.
            failed.PropertyChanged += (sender, e) => raised.Add(e.PropertyName + failed.IsLoading);
            failed.Load();
            Assert.Equal(new[] { "IsLoadingTrue", "IsLoadingFalse" }, raised);
            // The failed instance keeps its empty starting table.
            Assert.Empty(failed.DataTable.Columns);
            Assert.Single(_configuration.Messages);
        }

        [Fact]
        public void SaveToFileWritesQuotedCsvAndNothingOnCancel()
        {
            var report = Report();
            _configuration.FileName = Path.GetTempFileName();
            // GetTempFileName leaves an empty file, so if the file is still empty nothing was
            // written on cancel.
            _configuration.DialogAnswer = false;
            report.SaveToFileCommand.Execute(null);
            Assert.Empty(File.ReadAllText(_configuration.FileName));

            _configuration.DialogAnswer = true;
            report.SaveToFileCommand.Execute(null);
            Assert.Contains("*.csv", _configuration.Filter);
            // Every field is quoted; the name's quotes are doubled and its comma stays inside the
            // quotes.
            Assert.Equal(new[] { "\"Code\",\"Name\",\"Population\",\"Income\"", "\"01001\",\"Autauga, \"\"A\"\"\",\"40\",\"2.5\"" },
                File.ReadAllLines(_configuration.FileName));
        }

        [Fact]
        public void SaveToTableCreatesTheNamedTableUnlessCancelledOrInUse()
        {
            var report = Report();
            _configuration.TableName = "Saved";
            // When the dialog is cancelled no table is made, so querying it throws.
            _configuration.DialogAnswer = false;
            report.SaveToTableCommand.Execute(null);
            Assert.Throws<OdbcException>(() => Database.Query("SELECT * FROM [Saved]"));

            _configuration.DialogAnswer = true;
            report.SaveToTableCommand.Execute(null);
            var saved = Database.Query("SELECT * FROM [Saved]");
            // Population and Income keep their types through the INTEGER and DOUBLE mapping.
            Assert.Equal(new[] { typeof(int), typeof(double) }, saved.Columns.Cast<DataColumn>().Skip(2).Select(column => column.DataType));
            Assert.Equal(report.DataTable.Rows[0].ItemArray, saved.Rows.Cast<DataRow>().Single().ItemArray);

            // A second save with the same name fails at CREATE TABLE and shows the only message.
            report.SaveToTableCommand.Execute(null);
            Assert.Single(_configuration.Messages);
        }

        [Fact]
        public void HelpOpensTheHelpFileAndShowsItsError()
        {
            _viewModel.HelpCommand.Execute(null);
            // The fake help throws a FileNotFoundException whose message is the file name.
            Assert.Equal("AHRF: help.chm", Assert.Single(_configuration.Messages));
        }

        [Fact]
        public void ClosingAsksAndClosesOnlyOnYes()
        {
            // YesNoAnswer starts false, so the first close is refused and the flag stays unset.
            Assert.False(_viewModel.TryCloseExecute(true));
            Assert.False(_viewModel.CloseWindow);

            _configuration.YesNoAnswer = true;
            Assert.True(_viewModel.TryCloseExecute(true));
            Assert.True(_viewModel.CloseWindow);
            // The question goes through the same fake message box, so it carries the product name
            // as its caption.
            Assert.All(_configuration.Messages, message => Assert.StartsWith("AHRF: ", message));
        }
    }
}
