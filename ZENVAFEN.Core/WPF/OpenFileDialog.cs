using ZENVAFEN.Core.Interfaces;

namespace ZENVAFEN.Core.WPF
{
    /// <summary><see cref="IOpenFileDialog"/> over <see cref="Microsoft.Win32.OpenFileDialog"/>.</summary>
    public class OpenFileDialog : FileDialog<Microsoft.Win32.OpenFileDialog>, IOpenFileDialog
    {
    }
}
