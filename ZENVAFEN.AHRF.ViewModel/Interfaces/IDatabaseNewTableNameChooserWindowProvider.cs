using ZENVAFEN.Core.Interfaces;

namespace ZENVAFEN.AHRF.ViewModel.Interfaces
{
    /// <summary>Creates windows that ask for a new table name.</summary>
    public interface IDatabaseNewTableNameChooserWindowProvider
    {
        /// <summary>Creates a new <see cref="IDatabaseNewTableNameChooserWindow"/>.</summary>
        IWindow Create();
    }
}
