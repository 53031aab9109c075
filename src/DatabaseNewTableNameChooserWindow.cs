/*
 * Puts the table-name chooser window behind IDatabaseNewTableNameChooserWindow and copies the name
 * the user entered into its own TableName after a modal showing.
 */
using ZENVAFEN.AHRF.ViewModel.Interfaces;
using ZENVAFEN.Core.Interfaces;

namespace ZENVAFEN.AHRF.View
{
    /// <summary>
    /// Simple wrapping class for <see cref="Windows.DatabaseNewTableNameChooserWindow"/>.
    /// </summary>
    public class DatabaseNewTableNameChooserWindow : IDatabaseNewTableNameChooserWindow
    {
        #region Fields and Properties

        /// <summary>
        /// One inner window per wrapper, created together with the wrapper.
        /// </summary>
        private Windows.DatabaseNewTableNameChooserWindow _databaseNewTableNameChooserWindow = new Windows.DatabaseNewTableNameChooserWindow();

        /// <inheritdoc/>
        public string TableName { get; private set; }

        #endregion

        #region Methods

        /// <inheritdoc/>
        public void Show()
        {
            _databaseNewTableNameChooserWindow.Show();
        }

        /// <inheritdoc/>
        public bool? ShowDialog()
        {
            bool? results = _databaseNewTableNameChooserWindow.ShowDialog();
            // TableName is copied only here, so after Show alone it stays null. The inner window
            // records a name only when it closes with a true dialog result, so Cancel also leaves
            // it null.
            TableName = _databaseNewTableNameChooserWindow.TableName;

            return results;
        }

        /// <inheritdoc/>
        public void Close()
        {
            _databaseNewTableNameChooserWindow.Close();
        }

        #endregion
    }
}
