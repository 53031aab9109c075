using ZENVAFEN.AHRF.ViewModel.Interfaces;
using ZENVAFEN.Core.Interfaces;

namespace ZENVAFEN.AHRF.View
{
    /// <summary>
    /// Simple providing class for <see cref="DatabaseNewTableNameChooserWindow"/> and 
    /// <see cref="Windows.DatabaseNewTableNameChooserWindow"/>.
    /// </summary>
    public class DatabaseNewTableNameChooserWindowProvider : IDatabaseNewTableNameChooserWindowProvider
    {
        /// <inheritdoc/>
        public IWindow Create()
        {
            // Returns a new wrapper and window on every call, because a closed WPF window cannot
            // be reopened.
            return new DatabaseNewTableNameChooserWindow();
        }
    }
}
