using System.Collections.ObjectModel;
using GalaSoft.MvvmLight;

namespace ZENVAFEN.AHRF.ViewModel.ViewModels
{
    /// <summary>A location in the tree of locations, one row of the Locations table.</summary>
    public class LocationTreeViewItemViewModel : ObservableObject
    {
        #region Fields

        private readonly string _code;
        private readonly string _name;
        private readonly string _locationType;
        private readonly ObservableCollection<LocationTreeViewItemViewModel> _children = new ObservableCollection<LocationTreeViewItemViewModel>();
        private bool _isChecked;

        #endregion

        #region ~ctor

        /// <summary>Makes the view model of the given values.</summary>
        public LocationTreeViewItemViewModel(string code, string name, string locationType)
        {
            _code = code;
            _name = name;
            _locationType = locationType;
        }

        #endregion

        #region Properties

        /// <summary>The code of the location.</summary>
        public string Code { get { return _code; } }

        /// <summary>The name of the location.</summary>
        public string Name { get { return _name; } }

        /// <summary>The level of the location, such as State or County.</summary>
        public string LocationType { get { return _locationType; } }

        /// <summary>The locations under this one.</summary>
        public ObservableCollection<LocationTreeViewItemViewModel> Children { get { return _children; } }

        /// <summary>Whether the location goes into the report; setting it sets every location under it alike.</summary>
        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                Set(ref _isChecked, value);
                foreach (var child in _children)
                {
                    child.IsChecked = value;
                }
            }
        }

        #endregion
    }
}
