/*
 * Holds two lists of 10,000 records and a selected record for each, and reports changes to them
 * through PropertyChanged. When a new non-null record is selected in one list, its name goes to
 * LastItem1 or LastItem2. A changed name rebuilds the other list as fresh copies of its records.
 * That list's setter then picks its previous selection again by name among the copies. The copy is
 * a new object, so its selection setter runs. The name is the same, though, so the rebuild does
 * not bounce back to the first list.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace DemoApp
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The one view model instance, which becomes the window's DataContext.
        /// </summary>
        private ViewModel _viewModel = new ViewModel();

        public MainWindow()
        {
            InitializeComponent();

            this.DataContext = _viewModel;
        }
    }

    public class ViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Both lists start empty and are replaced in the constructor. The new lists are different
        /// references, so the setters run.
        /// </summary>
        List<CustomClass> _list = new List<CustomClass>();
        List<CustomClass> _list2 = new List<CustomClass>();

        public ViewModel()
        {
            this.List = this.CreateList();
            this.List2 = this.CreateList();
        }

        public List<CustomClass> List
        {
            get { return _list; }
            set 
            {
                // Lists are compared by reference, so only a new list instance counts as a change.
                // Changing items inside the existing list raises nothing.
                if (_list != value)
                {
                    _list = value;

                    // The selected name is read before the notification, because listeners of
                    // "List" may change CurrentItem when they handle it.
                    string name = null;
                    if (CurrentItem != null)
                    {
                        name = CurrentItem.Name;
                    }

                    if (this.PropertyChanged != null)
                        this.PropertyChanged(this, new PropertyChangedEventArgs("List"));

                    // Selects the matching record in the new list by name. CreateList makes unique
                    // names, so "Name: 42" matches one copy. If no record matches, CurrentItem
                    // becomes null. LastItem1 normally gets the same name again, so List2 is not
                    // rebuilt.
                    if (name != null)
                        CurrentItem = _list.FirstOrDefault(result => result.Name == name);

                }
            }
        }

        /// <summary>
        /// Makes records 0 to 9999. For example, record 7 has ID "7", Name "Name: 7" and
        /// Description "Description: 7".
        /// </summary>
        List<CustomClass> CreateList()
        {
            var list = new List<CustomClass>();
            for (int i = 0; i < 10000; i++)
            {
                var item = new CustomClass
                {
                    ID = i.ToString(),
                    Name = "Name: " + i,
                    Description = "Description: " + i,
                };
                list.Add(item);
            }

            return list;
        }

        string _lastItem1;
        public string LastItem1
        {
            get { return _lastItem1; }
            set
            {
                // Only a different name starts a rebuild, and this is what stops the two lists
                // from refreshing each other without end.
                if (_lastItem1 != value)
                {
                    _lastItem1 = value;
                    RefreshList2();
                }
            }
        }


        CustomClass _currentItem;
        public CustomClass CurrentItem
        {
            get { return _currentItem; }
            set
            {
                if (_currentItem != value)
                {
                    _currentItem = value;
                    // A null selection leaves LastItem1 as it was, so clearing the selection never
                    // rebuilds List2.
                    if (_currentItem != null)
                        this.LastItem1 = _currentItem.Name;

                    // LastItem1 is set before CurrentItem is announced, so List2 may already be
                    // rebuilt when listeners see the new selection.
                    if (this.PropertyChanged != null)
                        this.PropertyChanged(this, new PropertyChangedEventArgs("CurrentItem"));
                }
            }
        }

        /// <summary>
        /// Copies each record field by field, so the list and every item are new references.
        /// Assigning the copy through List makes the setter notify and select the record again by
        /// name.
        /// </summary>
        public void RefreshList1()
        {
            var tempList = new List<CustomClass>();
            foreach (var item in _list)
            {
                var temp = new CustomClass();
                temp.ID = item.ID;
                temp.Name = item.Name;
                temp.Description = item.Description;
                tempList.Add(temp);
            }
            this.List = tempList;
        }

        /// <summary>
        /// Works like RefreshList1 for the second list. It runs when LastItem1 changes.
        /// </summary>
        public void RefreshList2()
        {
            var tempList = new List<CustomClass>();
            foreach (var item in _list2)
            {
                var temp = new CustomClass();
                temp.ID = item.ID;
                temp.Name = item.Name;
                temp.Description = item.Description;
                tempList.Add(temp);
            }
            this.List2 = tempList;
        }

        public List<CustomClass> List2
        {
            get { return _list2; }
            set
            {
                if (_list2 != value)
                {
                    _list2 = value;

                    string name = null;
                    if (CurrentItem2 != null)
                    {
                        name = CurrentItem2.Name;
                    }

                    if (this.PropertyChanged != null)
                        this.PropertyChanged(this, new PropertyChangedEventArgs("List2"));

                    if (name != null)
                        CurrentItem2 = _list2.FirstOrDefault(result => result.Name == name);
                }
            }
        }

        string _lastItem2;
        public string LastItem2
        {
            get { return _lastItem2; }
            set
            {
                if (_lastItem2 != value)
                {
                    _lastItem2 = value;
                    // Works like LastItem1 in the other direction: a new name from the second
                    // list's selection rebuilds the first list.
                    RefreshList1();
                }
            }
        }

        CustomClass _currentItem2;
        public CustomClass CurrentItem2
        {
            get { return _currentItem2; }
            set
            {
                if (_currentItem2 != value)
                {
                    _currentItem2 = value;
                    // A null selection leaves LastItem2 as it was, so clearing this selection
                    // never rebuilds List.
                    if (_currentItem2 != null)
                        this.LastItem2 = _currentItem2.Name;

                    if (this.PropertyChanged != null)
                        this.PropertyChanged(this, new PropertyChangedEventArgs("CurrentItem2"));
                }
            }
        }
    }

    /// <summary>
    /// A plain record with no equality override, so every comparison of records in the view model
    /// is by reference.
    /// </summary>
    public class CustomClass
    {
        string _id;
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        string _description;
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
    }
}
