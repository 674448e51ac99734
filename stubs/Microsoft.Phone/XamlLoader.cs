// Stand-in for the phone's XAML parser: builds a XAML file's element tree onto an object, wiring the
// events and x:Name elements that X vs O uses and skipping layout, styles and theme resources.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace System.Windows
{
    internal static class XamlLoader
    {
        const string Presentation = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        internal static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";

        internal static void Load(object component, Stream xaml)
        {
            var names = new Dictionary<string, object>();
            Fill(component, XElement.Load(xaml), component, names);
            if (component is FrameworkElement element)
                element.Names = names;
        }

        /// <summary>
        /// Sets the element's attributes on target (an event names a handler of component) and
        /// adds its children: a listed property element fills that list, others are skipped.
        /// </summary>
        static void Fill(object target, XElement element, object component, Dictionary<string, object> names)
        {
            Type type = target.GetType();
            foreach (XAttribute attribute in element.Attributes())
            {
                string name = attribute.Name.LocalName;
                if (attribute.IsNamespaceDeclaration || name.Contains('.'))
                    continue;
                if (attribute.Name.Namespace == Xaml)
                {
                    if (name == "Name")
                        names[attribute.Value] = target;
                    continue;
                }
                EventInfo handled = type.GetEvent(name);
                PropertyInfo property = type.GetProperty(name);
                if (handled != null)
                    handled.AddEventHandler(target, Delegate.CreateDelegate(handled.EventHandlerType, component, attribute.Value));
                else if (property != null && property.CanWrite && property.PropertyType.IsAssignableFrom(typeof(string)))
                    property.SetValue(target, attribute.Value);
            }
            foreach (XElement child in element.Elements())
            {
                int dot = child.Name.LocalName.IndexOf('.');
                if (dot >= 0)
                {
                    if (type.GetProperty(child.Name.LocalName.Substring(dot + 1))?.GetValue(target) is IList list)
                        foreach (XElement item in child.Elements())
                            list.Add(Create(item, component, names));
                }
                else if (target is Controls.Panel panel)
                    panel.Children.Add((UIElement)Create(child, component, names));
                else
                    ((Controls.ContentControl)target).Content = Create(child, component, names);
            }
        }

        static object Create(XElement element, object component, Dictionary<string, object> names)
        {
            object target = Activator.CreateInstance(TypeOf(element.Name));
            Fill(target, element, component, names);
            return target;
        }

        /// <summary>
        /// The default namespace holds the System.Windows.Controls types; a prefixed one is
        /// "clr-namespace:Namespace;assembly=Assembly".
        /// </summary>
        static Type TypeOf(XName name)
        {
            if (name.NamespaceName == Presentation)
                return typeof(XamlLoader).Assembly.GetType("System.Windows.Controls." + name.LocalName, true);
            string[] clr = name.NamespaceName.Substring("clr-namespace:".Length).Split(";assembly=");
            return Type.GetType(clr[0] + "." + name.LocalName + ", " + clr[1], true);
        }
    }
}
