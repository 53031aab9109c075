using System.Windows.Controls;

namespace ZENVAFEN.AHRF.View.Controls
{
    /// <summary>
    /// Interaction logic for VariableSelectorControl.xaml. A simple user control encapsulating a
    /// user interface for the user selecting variables to display in a data report.  The user 
    /// selects categories of variables to search; from which the user selects individual variables.
    /// </summary>
    public partial class VariableSelectorControl
    {
        #region ~ctor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public VariableSelectorControl()
            : base()
        {
            // Loads the XAML layout, including the chosenVariables list. Named elements are null
            // until this call completes.
            InitializeComponent();
        }

        #endregion
    }
}
