/*
 * Tests a ViewModel that holds two lists of records, List and List2, each selected through
 * CurrentItem or CurrentItem2. Picking a record in one list must rebuild the other list with new
 * objects and select again the record that has the same name there. LastItem1 and LastItem2 keep
 * the last selected names. Each test makes its own ViewModel, so no state carries over between
 * tests.
 */
using System.Collections.Generic;
using DemoApp;
using Xunit;

namespace DemoApp.Tests
{
    public class ViewModelTests
    {
        [Fact]
        public void StartHoldsTwoListsOfTenThousandNamedRecords()
        {
            var vm = new ViewModel();

            foreach (var list in new[] { vm.List, vm.List2 })
            {
                Assert.Equal(10000, list.Count);
                Assert.Equal("Name: 0", list[0].Name);
                Assert.Equal("Name: 9999", list[9999].Name);
            }
        }

        [Fact]
        public void SelectingInFirstListRebuildsSecondAndReselectsByName()
        {
            var vm = new ViewModel();
            vm.CurrentItem2 = vm.List2[7];
            var list = vm.List;
            var list2 = vm.List2;
            // Kept so the asserts below can compare by reference and show that List2 and its
            // selection are new objects.
            var old2 = vm.CurrentItem2;

            vm.CurrentItem = vm.List[5];

            Assert.Equal("Name: 5", vm.LastItem1);
            Assert.Same(list, vm.List);
            Assert.NotSame(list2, vm.List2);
            Assert.NotSame(old2, vm.CurrentItem2);
            // NotSame together with Contains shows that the selection was taken from the new list
            // and not carried over from the old one.
            Assert.Contains(vm.CurrentItem2, vm.List2);
            Assert.Equal("Name: 7", vm.CurrentItem2.Name);
            Assert.Equal("Name: 7", vm.LastItem2);
        }

        [Fact]
        public void SelectingInSecondListRebuildsFirstAndReselectsByName()
        {
            var vm = new ViewModel();
            vm.CurrentItem = vm.List[5];
            var list = vm.List;
            var list2 = vm.List2;
            var old = vm.CurrentItem;

            vm.CurrentItem2 = vm.List2[7];

            Assert.Equal("Name: 7", vm.LastItem2);
            Assert.Same(list2, vm.List2);
            Assert.NotSame(list, vm.List);
            Assert.NotSame(old, vm.CurrentItem);
            Assert.Contains(vm.CurrentItem, vm.List);
            Assert.Equal("Name: 5", vm.CurrentItem.Name);
            Assert.Equal("Name: 5", vm.LastItem1);
        }

        [Fact]
        public void NullSelectionRebuildsNothing()
        {
            var vm = new ViewModel();
            vm.CurrentItem = vm.List[5];
            vm.CurrentItem2 = vm.List2[7];
            var list = vm.List;
            var list2 = vm.List2;

            // Clearing either selection must leave both lists and both saved names as they were.
            vm.CurrentItem = null;
            vm.CurrentItem2 = null;

            Assert.Same(list, vm.List);
            Assert.Same(list2, vm.List2);
            Assert.Equal("Name: 5", vm.LastItem1);
            Assert.Equal("Name: 7", vm.LastItem2);
        }

        [Fact]
        public void NewListRestoresTheNameReadBeforeNotifying()
        {
            var vm = new ViewModel();
            vm.CurrentItem = vm.List[5];
            // As a grid clears its selection when its source is replaced.
            vm.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == "List")
                    vm.CurrentItem = null;
            };

            vm.RefreshList1();
            Assert.Contains(vm.CurrentItem, vm.List);
            Assert.Equal("Name: 5", vm.CurrentItem.Name);

            // The new list has no "Name: 5", so nothing is selected again, yet LastItem1 still
            // keeps that name.
            vm.List = new List<CustomClass> { new CustomClass { Name = "Other" } };
            Assert.Null(vm.CurrentItem);
            Assert.Equal("Name: 5", vm.LastItem1);
        }
    }
}
