// Stand-in for Telerik's RadTreeView and HierarchicalDataTemplate: the tree writes its items as text rows.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Data;

namespace Telerik.Windows.Controls
{
    public class RadTreeView : FrameworkElement
    {
        private readonly HashSet<object> expanded = new HashSet<object>();

        public IEnumerable ItemsSource { get; set; }
        public DataTemplate ItemTemplate { get; set; }

        // Items have containers to expand once the tree is loaded.
        public void ExpandAll()
        {
            if (this.IsLoaded)
            {
                this.Expand(this.ItemsSource);
            }
        }

        private void Expand(IEnumerable items)
        {
            foreach (object item in items ?? new object[0])
            {
                // Expansion is kept per item in a set, so items that compare equal share one
                // state; Telerik keeps it on each item's container.
                this.expanded.Add(item);
                this.Expand(this.SubItems(item));
            }
        }

        private IEnumerable SubItems(object item)
        {
            return (this.ItemTemplate as HierarchicalDataTemplate)?.ItemsSource?.GetValue(item) as IEnumerable;
        }

        public override void Write(TextWriter screen, string indent)
        {
            this.Write(screen, indent, this.ItemsSource);
        }

        private void Write(TextWriter screen, string indent, IEnumerable items)
        {
            foreach (object item in items ?? new object[0])
            {
                if (this.ItemTemplate == null)
                {
                    screen.WriteLine(indent + item);
                }
                else
                {
                    FrameworkElement content = this.ItemTemplate.LoadContent();
                    content.DataContext = item;
                    content.Write(screen, indent);
                }
                if (this.expanded.Contains(item))
                {
                    this.Write(screen, indent + "  ", this.SubItems(item));
                }
            }
        }
    }

    public class HierarchicalDataTemplate : DataTemplate
    {
        public Binding ItemsSource { get; set; }
    }
}
