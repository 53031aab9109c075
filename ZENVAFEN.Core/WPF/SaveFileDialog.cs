using ZENVAFEN.Core.Interfaces;

namespace ZENVAFEN.Core.WPF
{
    /// <summary><see cref="ISaveFileDialog"/> over <see cref="Microsoft.Win32.SaveFileDialog"/>.</summary>
    public class SaveFileDialog : FileDialog<Microsoft.Win32.SaveFileDialog>, ISaveFileDialog
    {
    }
}
