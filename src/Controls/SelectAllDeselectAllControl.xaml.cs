using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Threading;

namespace ZENVAFEN.AHRF.View.Controls
{
    /// <summary>
    /// Interaction logic for SelectAllDeselectAllControl.xaml
    /// </summary>
    public partial class SelectAllDeselectAllControl : UserControl
    {
        #region ~ctor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SelectAllDeselectAllControl()
            : base()
        {
            // Loads the layout declared in the XAML. Nothing in it exists until this call returns.
            InitializeComponent();
        }

        #endregion
    }
}
