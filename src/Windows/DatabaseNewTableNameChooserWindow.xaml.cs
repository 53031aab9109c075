using System.Windows;
using ZENVAFEN.Core.Interfaces;

namespace ZENVAFEN.AHRF.View.Windows
{
    /// <summary>
    /// Interaction logic for DatabaseNewTableNameChooserWindow.xaml
    /// </summary>
    public partial class DatabaseNewTableNameChooserWindow
    {
        #region Fields and Properties

        /// <summary>
        /// The table name entered by the user.  Only valid after the dialog is
        /// closed with an <see cref="DialogResult"/> value of <code>true</code>.
        /// </summary>
        public string TableName { get; private set; }

        #endregion
        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public DatabaseNewTableNameChooserWindow()
        {
            InitializeComponent();

            // Sets the TableName property
            Closing += (sender, e) =>
            {
                // DialogResult is a nullable bool, so null is checked first. The text is copied
                // only on a true result; after cancel or a plain close, TableName stays null.
                if (DialogResult != null && DialogResult.Value)
                {
                    TableName = tableName.Text;
                }
            };
        }

        #endregion

        #region Events Handlers

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        #endregion
    }
}
