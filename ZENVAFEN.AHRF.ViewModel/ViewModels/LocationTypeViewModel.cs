using GalaSoft.MvvmLight;

namespace ZENVAFEN.AHRF.ViewModel.ViewModels
{
    /// <summary>A level of locations, such as State or County.</summary>
    public class LocationTypeViewModel : ObservableObject
    {
        #region Fields

        private readonly string _name;
        private bool _isSelected;

        #endregion

        #region ~ctor

        /// <summary>Makes the view model of the given values.</summary>
        public LocationTypeViewModel(string name)
        {
            _name = name;
        }

        #endregion

        #region Properties

        /// <summary>The name of the location type.</summary>
        public string Name { get { return _name; } }

        /// <summary>Whether locations of this type go into the report.</summary>
        public bool IsSelected { get { return _isSelected; } set { Set(ref _isSelected, value); } }

        #endregion
    }
}
