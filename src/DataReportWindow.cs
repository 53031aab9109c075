/*
 * Puts the WPF report window behind IWindow so callers can show it, show it modally or close it
 * without depending on the window type. The constructor builds the inner window at once from the
 * given variables, locations and location types. Each method forwards straight to that window.
 */
using ZENVAFEN.AHRF.ViewModel.ViewModels;
using ZENVAFEN.Core.Interfaces;
using System.Collections.Generic;

namespace ZENVAFEN.AHRF.View
{
    /// <summary>
    /// Simple wrapping class for <see cref="Windows.DataReportWindow"/>.
    /// </summary>
    public class DataReportWindow : IWindow
    {
        #region Private Fields

        /// <summary>
        /// Created once in the constructor. Every call on this wrapper goes to this same instance.
        /// </summary>
        private Windows.DataReportWindow _dataReportWindow;

        #endregion

        #region ~ctor

        /// <summary>
        /// Default constructor.  Initializes a <see cref="Windows.DataReportWindow"/>. 
        /// </summary>
        public DataReportWindow(IList<VariableViewModel> variables, ICollection<LocationTreeViewItemViewModel> locations, ICollection<LocationTypeViewModel> locationTypes)
        {
            // The inner window builds its view model from these three collections.
            _dataReportWindow = new Windows.DataReportWindow(variables, locations, locationTypes);
        }

        #endregion

        #region Methods
        
        /// <inheritdoc/>
        public void Show()
        {
            _dataReportWindow.Show();
        }

        /// <inheritdoc/>
        public bool? ShowDialog()
        {
            // Returns the inner window's dialog result unchanged.
            return _dataReportWindow.ShowDialog();
        }

        /// <inheritdoc/>
        public void Close()
        {
            _dataReportWindow.Close();
        }

        #endregion
    }
}
