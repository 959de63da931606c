// Stand-in for the Infragistics XamDataGrid (Infragistics.Windows.DataPresenter), which no package
// registry serves. It holds only the members that DemoApp's XAML uses and hands the work on to
// WPF's own DataGrid: the records of DataSource under the declared fields, sorted by SortedFields.
// AllowRecordFiltering has no effect here, and there is neither sample data nor a group-by area.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://infragistics.com/DataPresenter", "Infragistics.Windows.DataPresenter")]

namespace Infragistics.Windows.DataPresenter
{
    public enum GroupByAreaLocation
    {
        None
    }

    public class XamDataGrid : DataGrid
    {
        public static readonly DependencyProperty DataSourceProperty = DependencyProperty.Register("DataSource", typeof(IEnumerable), typeof(XamDataGrid), new PropertyMetadata(null, DataSourcePropertyCallback));

        public IEnumerable DataSource
        {
            get { return (IEnumerable)GetValue(DataSourceProperty); }
            set { SetValue(DataSourceProperty, value); }
        }

        private static void DataSourcePropertyCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var grid = (XamDataGrid)d;
            grid.ItemsSource = (IEnumerable)e.NewValue;
            // DataGrid drops its sort when the source is replaced.
            grid.ApplySortedFields();
        }

        /// <summary>
        /// The record of the selected row. Two-way by default; setting it selects that record's row,
        /// and null clears the selection.
        /// </summary>
        public static readonly DependencyProperty ActiveDataItemProperty = DependencyProperty.Register("ActiveDataItem", typeof(object), typeof(XamDataGrid), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public object ActiveDataItem
        {
            get { return GetValue(ActiveDataItemProperty); }
            set { SetValue(ActiveDataItemProperty, value); }
        }

        public bool BindToSampleData { get; set; }

        public GroupByAreaLocation GroupByAreaLocation { get; set; }

        public FieldLayoutSettings FieldLayoutSettings { get; set; }

        public Collection<FieldLayout> FieldLayouts { get; } = new Collection<FieldLayout>();

        public XamDataGrid()
        {
            // Records are only shown, never added from the grid.
            this.CanUserAddRows = false;
            this.SetBinding(SelectedItemProperty, new Binding("ActiveDataItem") { Source = this, Mode = BindingMode.TwoWay });
        }

        /// <summary>
        /// Runs once the XAML has set the field layouts: one column for each declared field.
        /// </summary>
        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            if (this.FieldLayoutSettings != null && !this.FieldLayoutSettings.AutoGenerateFields)
                this.AutoGenerateColumns = false;

            foreach (var layout in this.FieldLayouts)
            {
                if (layout.Settings != null && !layout.Settings.AutoGenerateFields)
                    this.AutoGenerateColumns = false;

                foreach (var field in layout.Fields)
                {
                    this.Columns.Add(new DataGridTextColumn
                    {
                        Binding = new Binding(field.Name),
                        Header = field.Label,
                        Width = field.Width,
                        IsReadOnly = field.Settings != null && !field.Settings.AllowEdit,
                    });
                }
            }
            this.ApplySortedFields();
        }

        private void ApplySortedFields()
        {
            this.Items.SortDescriptions.Clear();
            foreach (var layout in this.FieldLayouts)
            {
                foreach (var sorted in layout.SortedFields)
                    this.Items.SortDescriptions.Add(new SortDescription(sorted.FieldName, ListSortDirection.Ascending));
            }
        }
    }

    public class FieldLayoutSettings
    {
        public bool AutoGenerateFields { get; set; } = true;
    }

    public class FieldLayout
    {
        public string Key { get; set; }

        public Collection<Field> Fields { get; } = new Collection<Field>();

        public FieldLayoutSettings Settings { get; set; }

        public Collection<FieldSortDescription> SortedFields { get; } = new Collection<FieldSortDescription>();
    }

    public class Field
    {
        public string Name { get; set; }

        public string Label { get; set; }

        public DataGridLength Width { get; set; }

        public FieldSettings Settings { get; set; }
    }

    public class FieldSettings
    {
        public bool AllowEdit { get; set; } = true;

        public bool AllowRecordFiltering { get; set; }
    }

    public class FieldSortDescription
    {
        public string FieldName { get; set; }
    }
}
