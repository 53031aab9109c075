/*
 * Builds a report table of the chosen variables for the chosen locations and writes it out as CSV
 * or as a new Access table. The constructor only stores the lists; Load must run before the save
 * commands, which read whatever DataTable holds at that moment. Load keeps locations that are
 * checked and whose type is selected, queries Code, Name and one column per variable from
 * Locations, and copies the matching rows into a table with the same schema. Both saves walk
 * DataTable's columns and rows in order, so the header, the create statement and the inserted
 * values line up.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using ZENVAFEN.AHRF.ViewModel.Interfaces;

namespace ZENVAFEN.AHRF.ViewModel.ViewModels
{
    /// <summary>View model of a data report, saved to a CSV file or to a new table of the data source.</summary>
    public class DataReportWindowViewModel : ViewModelBase
    {
        #region Constants

        /// <summary>The name of the <see cref="IsLoading"/> property, as raised.</summary>
        public const string IsLoadingName = "IsLoading";

        #endregion

        #region Fields

        /// <summary>
        /// This maps each CLR column type to an Access column type for CREATE TABLE; any other
        /// type, such as string, falls back to TEXT.
        /// </summary>
        private static readonly Dictionary<Type, string> _accessTypes = new Dictionary<Type, string>
        {
            { typeof(bool), "BIT" }, { typeof(byte), "BYTE" }, { typeof(short), "SMALLINT" }, { typeof(int), "INTEGER" },
            { typeof(float), "REAL" }, { typeof(double), "DOUBLE" }, { typeof(decimal), "CURRENCY" }, { typeof(DateTime), "DATETIME" },
        };

        private readonly IList<VariableViewModel> _variables;
        private readonly ICollection<LocationTreeViewItemViewModel> _locations;
        private readonly ICollection<LocationTypeViewModel> _locationTypes;
        private readonly RelayCommand _saveToFileCommand;
        private readonly RelayCommand _saveToTableCommand;
        /// <summary>
        /// The table starts with no columns and stays that way if Load fails.
        /// </summary>
        private DataTable _dataTable = new DataTable();
        private bool _isLoading;

        #endregion

        #region ~ctor

        /// <summary>Makes the view model of the given values.</summary>
        public DataReportWindowViewModel(IList<VariableViewModel> variables, ICollection<LocationTreeViewItemViewModel> locations, ICollection<LocationTypeViewModel> locationTypes)
        {
            _variables = variables;
            _locations = locations;
            _locationTypes = locationTypes;
            _saveToFileCommand = new RelayCommand(SaveToFileExecute);
            _saveToTableCommand = new RelayCommand(SaveToTableExecute);
        }

        #endregion

        #region Properties

        /// <summary>Whether <see cref="Load"/> is running.</summary>
        public bool IsLoading { get { return _isLoading; } private set { Set(IsLoadingName, ref _isLoading, value); } }

        /// <summary>The report: a row a location, with its Code, Name and a column a variable.</summary>
        public DataTable DataTable { get { return _dataTable; } private set { Set(ref _dataTable, value); } }

        /// <summary>Saves the report to a CSV file chosen by the user.</summary>
        public RelayCommand SaveToFileCommand { get { return _saveToFileCommand; } }

        /// <summary>Saves the report to a new table of the data source, named by the user.</summary>
        public RelayCommand SaveToTableCommand { get { return _saveToTableCommand; } }

        private static IConfiguration Configuration { get { return ConfigurationManager.Configuration; } }

        #endregion

        #region Methods

        /// <summary>Reads the report from the data source: the given locations of the given location types.</summary>
        public void Load()
        {
            // Each change is raised under IsLoadingName, so a listener sees true and then false
            // once per Load.
            IsLoading = true;

            try
            {
                // A location is kept when its type matches a selected type by name, so with no
                // types selected no rows come through. For example, 01 (State) and 01001 (County)
                // with only County selected give {01001}.
                var codes = new HashSet<string>(_locations.Where(location => _locationTypes.Any(locationType => locationType.Name == location.LocationType))
                    .Select(location => location.Code));
                // Each variable name becomes a bracketed column; a name that is not a column of
                // Locations makes the query throw, and the catch below handles it.
                var all = Database.Query("SELECT [Code], [Name]" + string.Concat(_variables.Select(variable => ", [" + variable.Name + "]")) + " FROM [Locations]");
                // Clone copies the columns and their types without rows, so ImportRow can copy
                // matching rows into the same schema.
                var report = all.Clone();

                foreach (DataRow row in all.Rows)
                {
                    if (codes.Contains(row["Code"].ToString()))
                    {
                        report.ImportRow(row);
                    }
                }

                // The table is replaced only on success; after a failure the previous table stays.
                DataTable = report;
            }
            catch (Exception e)
            {
                ShowError(e);
            }

            // This runs after the catch too, so IsLoading is reset whether or not the query
            // worked.
            IsLoading = false;
        }

        private void SaveToFileExecute()
        {
            var saveFileDialog = Configuration.SaveFileDialog;
            saveFileDialog.Filter = "CSV files (*.csv)|*.csv";

            // On cancel nothing is written, not even an empty file.
            if (saveFileDialog.ShowDialog() == true)
            {
                // The first line holds the column names, then there is one line per row, both in
                // column order.
                var lines = new List<string> { CsvLine(DataTable.Columns.Cast<DataColumn>().Select(column => column.ColumnName)) };
                lines.AddRange(DataTable.Rows.Cast<DataRow>().Select(row => CsvLine(row.ItemArray)));
                File.WriteAllLines(saveFileDialog.FileName, lines);
            }
        }

        private void SaveToTableExecute()
        {
            // The provider's window must also be an IDatabaseNewTableNameChooserWindow, because
            // TableName is read from it after the dialog closes.
            var window = Configuration.DatabaseNewTableNameChooserWindowProvider.Create() as IDatabaseNewTableNameChooserWindow;

            if (window.ShowDialog() != true)
            {
                return;
            }

            var columns = DataTable.Columns.Cast<DataColumn>().ToList();
            // For example, columns Code, Name, Population (int) and Income (double) give [Code]
            // TEXT, [Name] TEXT, [Population] INTEGER, [Income] DOUBLE.
            var create = string.Format("CREATE TABLE [{0}] ({1})", window.TableName,
                string.Join(", ", columns.Select(column => "[" + column.ColumnName + "] " + (_accessTypes.ContainsKey(column.DataType) ? _accessTypes[column.DataType] : "TEXT"))));
            // There is one ? per column, filled from each row's ItemArray in the same order; four
            // columns give VALUES (?, ?, ?, ?).
            var insert = string.Format("INSERT INTO [{0}] VALUES ({1})", window.TableName, string.Join(", ", columns.Select(column => "?")));

            try
            {
                using (var connection = Database.Open())
                {
                    // The table is created first; if it already exists this throws and no rows are
                    // inserted.
                    Database.Execute(connection, create);

                    foreach (DataRow row in DataTable.Rows)
                    {
                        // Each row is inserted by its own command, so rows inserted before a
                        // failing one stay in the table.
                        Database.Execute(connection, insert, row.ItemArray);
                    }
                }
            }
            catch (Exception e)
            {
                ShowError(e);
            }
        }

        private static string CsvLine(IEnumerable<object> fields)
        {
            // Every field is quoted and any inner quotes are doubled, so Autauga, "A" becomes
            // "Autauga, ""A""". A DBNull gives an empty quoted field.
            return string.Join(",", fields.Select(field => "\"" + field.ToString().Replace("\"", "\"\"") + "\""));
        }

        private static void ShowError(Exception e)
        {
            Configuration.MessageBox.Show(e.Message, Configuration.ProductName);
        }

        #endregion
    }
}
