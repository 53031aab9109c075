using GalaSoft.MvvmLight;

namespace ZENVAFEN.AHRF.ViewModel.ViewModels
{
    /// <summary>A variable of the data source, one row of its Variables table.</summary>
    public class VariableViewModel : ObservableObject
    {
        #region Fields

        private readonly string _name;
        private readonly string _category;
        private readonly string _description;
        private bool _isSelected;

        #endregion

        #region ~ctor

        /// <summary>Makes the view model of the given values.</summary>
        public VariableViewModel(string name, string category, string description)
        {
            _name = name;
            _category = category;
            _description = description;
        }

        #endregion

        #region Properties

        /// <summary>The name of the variable, a column of the Locations table.</summary>
        public string Name { get { return _name; } }

        /// <summary>The category the variable is listed under.</summary>
        public string Category { get { return _category; } }

        /// <summary>What the variable holds.</summary>
        public string Description { get { return _description; } }

        /// <summary>Whether the variable goes into the report.</summary>
        public bool IsSelected { get { return _isSelected; } set { Set(ref _isSelected, value); } }

        #endregion
    }
}
