/*
 * Code-behind for the location selector control. Its only logic is the constructor, which loads
 * the XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;
using ZENVAFEN.AHRF.ViewModel.ViewModels;
using GalaSoft.MvvmLight.Command;


namespace ZENVAFEN.AHRF.View.Controls
{
    /// <summary>
    /// Interaction logic for LocationSelectorControl.xaml
    /// </summary>
    public partial class LocationSelectorControl
    {
        #region ~ctor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public LocationSelectorControl()
            : base()
        {
            // Must run first so the elements declared in the XAML exist before anything uses them.
            InitializeComponent();
        }

        #endregion
    }
}
