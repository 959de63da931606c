/*
 * Exposes two record collections and a selected record for each as dependency properties, to match
 * the view model's List, CurrentItem, List2 and CurrentItem2. All four bind two-way by default.
 * They send changes back to the bound source as soon as the property changes, so a selection made
 * in the control reaches those setters at once.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using Infragistics.Windows.DataPresenter;

namespace DemoApp
{
    /// <summary>
    /// Interaction logic for TestControl.xaml
    /// </summary>
    public partial class TestControl : UserControl
    {
        /// <summary>
        /// A collection of CustomClass objects
        /// </summary>
        public IEnumerable<CustomClass> List
        {
            // The property is typed as IEnumerable, so any sequence of records can be supplied,
            // such as the view model's List.
            get { return (IEnumerable<CustomClass>)GetValue(ListProperty); }
            set { SetValue(ListProperty, value); }
        }
        /// <summary>
        /// Metadata arguments in order: default null, two-way binding by default, a changed
        /// callback, no coercion callback, animation allowed, and a source update on every property
        /// change.
        /// </summary>
        public static DependencyProperty ListProperty = DependencyProperty.Register("List", typeof(IEnumerable<CustomClass>), typeof(TestControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, List1PropertyCallback, null, false, UpdateSourceTrigger.PropertyChanged));
        private static void List1PropertyCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        public CustomClass CurrentItem
        {
            get { return (CustomClass)GetValue(CurrentItemProperty); }
            set { SetValue(CurrentItemProperty, value); }
        }
        /// <summary>
        /// Registered without a changed callback. Otherwise it binds two-way like the collections.
        /// </summary>
        public static DependencyProperty CurrentItemProperty = DependencyProperty.Register("CurrentItem", typeof(CustomClass), typeof(TestControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, null, null, false, UpdateSourceTrigger.PropertyChanged));


        public IEnumerable<CustomClass> List2
        {
            get { return (IEnumerable<CustomClass>)GetValue(List2Property); }
            set { SetValue(List2Property, value); }
        }
        /// <summary>
        /// Uses the same options as ListProperty, for the second collection.
        /// </summary>
        public static DependencyProperty List2Property = DependencyProperty.Register("List2", typeof(IEnumerable<CustomClass>), typeof(TestControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, List2PropertyCallback, null, false, UpdateSourceTrigger.PropertyChanged));
        private static void List2PropertyCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        public CustomClass CurrentItem2
        {
            get { return (CustomClass)GetValue(CurrentItem2Property); }
            set { SetValue(CurrentItem2Property, value); }
        }
        /// <summary>
        /// Uses the same options as CurrentItemProperty, for the second list's selection.
        /// </summary>
        public static DependencyProperty CurrentItem2Property = DependencyProperty.Register("CurrentItem2", typeof(CustomClass), typeof(TestControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, null, null, false, UpdateSourceTrigger.PropertyChanged));

        public TestControl()
        {
            InitializeComponent();
        }

        private void button_Click(object sender, RoutedEventArgs e)
        {
        }
    }
}
