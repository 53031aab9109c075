/*
 * Shows messages and yes-or-no questions through the WPF message box, turning its result into a
 * bool.
 */
using System.Windows;
using ZENVAFEN.Core.Interfaces;

namespace ZENVAFEN.Core.WPF
{
    /// <summary><see cref="IMessageBox"/> over <see cref="System.Windows.MessageBox"/>.</summary>
    public class MessageBox : IMessageBox
    {
        /// <inheritdoc/>
        public void Show(string message, string caption)
        {
            System.Windows.MessageBox.Show(message, caption);
        }

        /// <inheritdoc/>
        public bool ShowYesNo(string message, string caption)
        {
            // Only Yes gives true; any other result gives false.
            return System.Windows.MessageBox.Show(message, caption, MessageBoxButton.YesNo) == MessageBoxResult.Yes;
        }
    }
}
