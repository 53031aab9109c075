// Stand-in for Xceed's DataGrid for WPF, which no registry here serves: a read-only WPF DataGrid
// that makes one Column a column of the DataTable it shows, in order.
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/datagrid", "Xceed.Wpf.DataGrid")]

namespace Xceed.Wpf.DataGrid
{
    /// <summary>A read-only grid of a DataTable, with a <see cref="Column"/> a table column.</summary>
    public class DataGridControl : System.Windows.Controls.DataGrid
    {
        /// <summary>Default constructor.</summary>
        public DataGridControl()
        {
            IsReadOnly = true;
            AutoGenerateColumns = false;
        }

        /// <summary>The columns, in the order of the table's columns.</summary>
        public new IList<Column> Columns { get { return base.Columns.OfType<Column>().ToList(); } }

        /// <inheritdoc/>
        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            base.OnItemsSourceChanged(oldValue, newValue);
            base.Columns.Clear();

            var view = newValue as DataView;
            if (view == null)
            {
                return;
            }

            foreach (DataColumn dataColumn in view.Table.Columns)
            {
                base.Columns.Add(new Column(dataColumn.ColumnName));
            }
        }
    }

    /// <summary>A column of a <see cref="DataGridControl"/>, whose cells show their value through <see cref="CellContentTemplate"/>.</summary>
    public class Column : DataGridBoundColumn
    {
        /// <summary>Makes the column of the table column of the given name.</summary>
        public Column(string fieldName)
        {
            Header = fieldName;
            Binding = new Binding("[" + fieldName + "]");
        }

        /// <summary>The template that shows a cell's value; null shows it as text.</summary>
        public DataTemplate CellContentTemplate { get; set; }

        /// <inheritdoc/>
        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            var presenter = new ContentPresenter { ContentTemplate = CellContentTemplate };
            BindingOperations.SetBinding(presenter, ContentPresenter.ContentProperty, Binding);
            return presenter;
        }

        /// <inheritdoc/>
        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            return GenerateElement(cell, dataItem);
        }
    }
}
