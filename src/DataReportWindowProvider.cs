/*
 * Supplies report windows through IDataReportWindowProvider. Callers set Variables, Locations and
 * LocationTypes, then call Create.
 */
using ZENVAFEN.AHRF.ViewModel.Interfaces;
using ZENVAFEN.AHRF.ViewModel.ViewModels;
using ZENVAFEN.Core.Interfaces;
using System.Collections.Generic;

namespace ZENVAFEN.AHRF.View
{
    /// <summary>
    /// Simple providing class for <see cref="DataReportWindow"/> and <see cref="Windows.DataReportWindow"/>.
    /// </summary>
    public class DataReportWindowProvider : IDataReportWindowProvider
    {
        #region IDataReportWindowProvider Implementation

        /// <inheritdoc/>
        public IList<VariableViewModel> Variables { get; set; }

        /// <inheritdoc/>
        public ICollection<LocationTreeViewItemViewModel> Locations { get; set; }

        /// <inheritdoc/>
        public ICollection<LocationTypeViewModel> LocationTypes { get; set; }

        /// <inheritdoc/>
        public IWindow Create()
        {
            // Passes the property values current at call time, so they must be set before this
            // call, and any left unset are passed as null. Each call builds a new window.
            return new DataReportWindow(Variables, Locations, LocationTypes);
        }

        #endregion
    }
}
