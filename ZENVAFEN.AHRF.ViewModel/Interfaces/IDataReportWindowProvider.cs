using System.Collections.Generic;
using ZENVAFEN.AHRF.ViewModel.ViewModels;
using ZENVAFEN.Core.Interfaces;

namespace ZENVAFEN.AHRF.ViewModel.Interfaces
{
    /// <summary>Creates data report windows of the variables, locations and location types set beforehand.</summary>
    public interface IDataReportWindowProvider
    {
        /// <summary>The variables to report.</summary>
        IList<VariableViewModel> Variables { get; set; }

        /// <summary>The locations to report.</summary>
        ICollection<LocationTreeViewItemViewModel> Locations { get; set; }

        /// <summary>The location types to report.</summary>
        ICollection<LocationTypeViewModel> LocationTypes { get; set; }

        /// <summary>Creates a new data report window.</summary>
        IWindow Create();
    }
}
