/*
 * Code-behind for the main data options window. It passes its closing and loaded events to the
 * DataOptionsWindowViewModel held in its DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using ZENVAFEN.AHRF.ViewModel.ViewModels;

namespace ZENVAFEN.AHRF.View.Windows
{
    /// <summary>
    /// The main window containing most of the other controls and views.
    /// </summary>
    public partial class DataOptionsWindow
    {
        #region ~ctor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public DataOptionsWindow()
            : base()
        {
            InitializeComponent();
        }

        #endregion

        #region Events Handlers

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The DataContext must be a DataOptionsWindowViewModel here, because the result is
            // used without a null check.
            var dataOptionsWindowViewModel = DataContext as DataOptionsWindowViewModel;

            // If the view model already flags CloseWindow, the window closes. Otherwise
            // TryCloseExecute(false) is called, and a false result keeps the window open.
            if (!dataOptionsWindowViewModel.CloseWindow &&
                !dataOptionsWindowViewModel.TryCloseExecute(false))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Starts the view model's auto-load once the window has loaded.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            (DataContext as DataOptionsWindowViewModel).TryAutoLoad();
        }

        #endregion
    }
}
