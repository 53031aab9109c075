/*
 * Builds the report window's view model from the selected variables, locations and location types,
 * and starts loading it when the window loads. It watches the view model's IsLoading
 * notifications. When loading ends, it gives boolean and numeric grid columns a right-aligned cell
 * template taken from the window's resources.
 */
using ZENVAFEN.AHRF.ViewModel.ViewModels;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using GalaSoft.MvvmLight.Threading;
using Xceed.Wpf.DataGrid;

namespace ZENVAFEN.AHRF.View.Windows
{
    /// <summary>
    /// Interaction logic for DataReportWindow.xaml
    /// </summary>
    public partial class DataReportWindow
    {
        #region Constants

        /// <summary>
        /// Resource key of the right-justified cell DataTemplate. FindResource throws if no
        /// resource with this key exists.
        /// </summary>
        private const string RIGHT_JUSTIFIED_CELL_KEY = "rightJustifiedCell";

        #endregion

        #region ~ctor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public DataReportWindow(
            IList<VariableViewModel> variables,
            ICollection<LocationTreeViewItemViewModel> locations,
            ICollection<LocationTypeViewModel> locationTypes
            )
            : base()
        {
            InitializeComponent();

            // Created after InitializeComponent, so dataGrid already exists whenever the handler
            // below runs.
            var vm = new DataReportWindowViewModel(variables, locations, locationTypes);

            // Right-justify numeric columns of the data grid once it has finished loading
            vm.PropertyChanged += (sender, e) =>
                DispatcherHelper.UIDispatcher.Invoke(new Action(() =>
                {
                    // The handler runs synchronously on the UI dispatcher, because grid columns
                    // may only be touched on the UI thread.
                    if (e.PropertyName == DataReportWindowViewModel.IsLoadingName)
                    {
                        if (!vm.IsLoading)
                        {
                            // Table columns and grid columns are matched by index, so grid column
                            // i must show table column i. For example, an int in table column 2
                            // right-justifies grid column 2.
                            var columnItemSource = vm.DataTable.Columns;
                            var columns = dataGrid.Columns;

                            for (int i = 0; i < columnItemSource.Count; ++i)
                            {
                                var type = columnItemSource[i].DataType;

                                // Only these six types are aligned. Others, such as long, decimal
                                // or string, keep the default template.
                                if (type == typeof(bool) ||
                                    type == typeof(byte) ||
                                    type == typeof(short) ||
                                    type == typeof(int) ||
                                    type == typeof(float) ||
                                    type == typeof(double))
                                {
                                    columns[i].CellContentTemplate = FindResource(RIGHT_JUSTIFIED_CELL_KEY) as DataTemplate;
                                }
                            }
                        }
                    }
                }));

            // Set after the handler is attached, so loading started from Window_Loaded always
            // reaches it.
            DataContext = vm;
        }

        #endregion

        #region Events Handlers

        /// <summary>
        /// Loading starts only once the window is loaded. The IsLoading change that follows drives
        /// the column formatting above.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            (DataContext as DataReportWindowViewModel).Load();
        }

        #endregion
    }
}
