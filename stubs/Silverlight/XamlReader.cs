// Stand-in for Silverlight's XAML reader: the least that App.xaml and MainPage.xaml need.
using System.Linq;
using System.Reflection;
using System.Windows.Data;
using System.Xml.Linq;

namespace System.Windows.Markup
{
    internal static class XamlReader
    {
        // A default-namespace element is the stand-in type of its name; clr-namespace:N;assembly=A is N.Name in A.
        internal static object Load(XElement element)
        {
            string name = element.Name.LocalName;
            string space = element.Name.NamespaceName;
            Type type = space.StartsWith("clr-namespace:")
                ? Type.GetType(space.Substring(14).Replace(";assembly=", "." + name + ", "), true)
                : typeof(UIElement).Assembly.GetTypes().First(t => t.Name == name);
            object target = Activator.CreateInstance(type);
            Apply(target, element);
            return target;
        }

        internal static void Apply(object target, XElement element)
        {
            // x:Name sets Name; x:Class names the generated class and sets nothing.
            foreach (XAttribute attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration && a.Name.LocalName != "Class"))
            {
                PropertyInfo property = target.GetType().GetProperty(attribute.Name.LocalName);
                if (!attribute.Value.StartsWith("{Binding"))
                {
                    property.SetValue(target, attribute.Value);
                    continue;
                }
                Binding binding = new Binding { Path = attribute.Value.Substring(9).TrimEnd('}') };
                if (property.PropertyType == typeof(Binding))
                {
                    property.SetValue(target, binding);
                }
                else
                {
                    ((FrameworkElement)target).Bindings.Add((property, binding));
                }
            }
            foreach (XElement child in element.Elements())
            {
                if (target is DataTemplate template)
                {
                    template.Content = child;
                }
                else if (child.Name.LocalName.Contains('.'))
                {
                    // A property element sets that property to its child, if it has one.
                    XElement value = child.Elements().FirstOrDefault();
                    if (value != null)
                    {
                        target.GetType().GetProperty(child.Name.LocalName.Split('.')[1]).SetValue(target, Load(value));
                    }
                }
                else
                {
                    ((FrameworkElement)target).Add((FrameworkElement)Load(child));
                }
            }
        }
    }
}
