using ZENVAFEN.Core.Interfaces;

namespace ZENVAFEN.AHRF.ViewModel.Interfaces
{
    /// <summary>A window that asks for a new table name.</summary>
    public interface IDatabaseNewTableNameChooserWindow : IWindow
    {
        /// <summary>The name entered; null unless the dialog was accepted.</summary>
        string TableName { get; }
    }
}
