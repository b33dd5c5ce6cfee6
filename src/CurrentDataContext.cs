/*
 * Builds two fixed sets of Customer objects once, in the constructor, and exposes them through
 * read-only properties for binding. One is a flat list of three customers; the other is a tree of
 * three roots, each with three children of its own. Neither property has a setter, so the
 * inherited change notification is never raised for them.
 */
using System.Collections.Generic;
using System.Windows.Controls;

namespace SilverlightApplication
{

    public class CurrentDataContext : DataContextBase
    {
        private readonly IEnumerable<Customer> collectionData;
        public IEnumerable<Customer> CollectionData
        {
            get { return this.collectionData; }
        }

        private readonly IEnumerable<Customer> treeCollectionData;
        public IEnumerable<Customer> TreeCollectionData
        {
            get { return this.treeCollectionData; }
        }


        public CurrentDataContext()
        {
            List<Customer> rootItems = new List<Customer>();
            rootItems.Add(new Customer() { Name = "First" });
            rootItems.Add(new Customer() { Name = "Second" });
            rootItems.Add(new Customer() { Name = "Last" });
            this.collectionData = rootItems;

            List<Customer> rootItemsTree = new List<Customer>();
            // Tree items are separate instances from the flat list, so editing "First" in one set
            // leaves the other unchanged.
            rootItemsTree.Add(new Customer() { Name = "First" ,SubItems=new List<Customer>()
            {
                 new Customer(){ Name="SubItem1"},
                 new Customer(){ Name="SubItem2"},
                 new Customer(){ Name="SubItem3"}
            }});
            rootItemsTree.Add(new Customer() { Name = "Second", SubItems = new List<Customer>()
            {
                 new Customer(){ Name="SubItem1"},
                 new Customer(){ Name="SubItem2"},
                 new Customer(){ Name="SubItem3"}
            } });
            rootItemsTree.Add(new Customer() { Name = "Last", SubItems = new List<Customer>()
            {
                 new Customer(){ Name="SubItem1"},
                 new Customer(){ Name="SubItem2"},
                 new Customer(){ Name="SubItem3"}
            } });            
            // Each root holds its own child list, while the child names repeat under all three
            // roots.
            this.treeCollectionData = rootItemsTree;


        }
    }
}
