// Stand-in for Silverlight's elements, templates and bindings; each element writes its rows as text.
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Data;
using System.Windows.Markup;
using System.Xml.Linq;

namespace System.Windows
{
    public abstract class UIElement
    {
        public abstract void Write(TextWriter screen, string indent);
    }

    public class FrameworkElement : UIElement
    {
        internal readonly List<FrameworkElement> Children = new List<FrameworkElement>();
        internal readonly List<(PropertyInfo, Binding)> Bindings = new List<(PropertyInfo, Binding)>();
        private FrameworkElement parent;
        private object dataContext;

        public event EventHandler Loaded;
        protected bool IsLoaded;

        public string Name { get; set; }

        public object DataContext
        {
            get { return this.dataContext ?? this.parent?.DataContext; }
            // Unlike Silverlight, where a binding follows the source's PropertyChanged, here bound
            // values change only through this setter.
            set
            {
                this.dataContext = value;
                this.Update();
            }
        }

        internal void Add(FrameworkElement child)
        {
            child.parent = this;
            this.Children.Add(child);
        }

        // Bindings are evaluated again here and below whenever a data context is assigned.
        private void Update()
        {
            foreach ((PropertyInfo property, Binding binding) in this.Bindings)
            {
                property.SetValue(this, binding.GetValue(this.DataContext));
            }
            foreach (FrameworkElement child in this.Children)
            {
                child.Update();
            }
        }

        internal void Load()
        {
            this.IsLoaded = true;
            this.Loaded?.Invoke(this, EventArgs.Empty);
            this.Children.ForEach(child => child.Load());
        }

        public object FindName(string name)
        {
            if (this.Name == name)
            {
                return this;
            }
            foreach (FrameworkElement child in this.Children)
            {
                object found = child.FindName(name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public override void Write(TextWriter screen, string indent)
        {
            foreach (FrameworkElement child in this.Children)
            {
                child.Write(screen, indent);
            }
        }
    }

    public class DataTemplate
    {
        internal XElement Content;

        public FrameworkElement LoadContent()
        {
            return (FrameworkElement)XamlReader.Load(this.Content);
        }
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
    }

    public class Grid : FrameworkElement
    {
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }

        public override void Write(TextWriter screen, string indent)
        {
            screen.WriteLine(indent + this.Text);
        }
    }
}

namespace System.Windows.Data
{
    public class Binding
    {
        /// <summary>
        /// Silverlight's Binding.Path is a PropertyPath that can follow dotted paths; here it is a
        /// string naming a single property of the source.
        /// </summary>
        public string Path { get; set; }

        public object GetValue(object source)
        {
            return source?.GetType().GetProperty(this.Path).GetValue(source);
        }
    }
}
