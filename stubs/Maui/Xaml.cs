// Stand-in for MAUI's XAML runtime loader: builds the tree of an x:Class from its embedded .xaml, with
// {Binding}, {StaticResource}, {x:Reference}, OnPlatform, DataTemplate and event handlers. Visual-only
// attributes and property elements that the text host never shows (the Dropped list) are read and dropped;
// an unknown element, attribute or resource is an error, not silence.
using System.Reflection;
using System.Xml.Linq;
using Microsoft.Maui.Devices;

namespace Microsoft.Maui.Controls.Xaml
{
    public static class Extensions
    {
        const string X = "http://schemas.microsoft.com/winfx/2009/xaml";
        const string Maui = "http://schemas.microsoft.com/dotnet/2021/maui";

        static readonly HashSet<string> Dropped =
        [
            "Background", "Shadow", "Visual", "FontFamily", "CornerRadius", "BorderColor", "HorizontalOptions", "VerticalOptions",
            "Margin", "Padding", "Spacing", "HeightRequest", "WidthRequest", "HorizontalTextAlignment", "TextTransform", "Aspect",
            "RowDefinitions", "Grid.Row", "FontAttributes",
        ];

        sealed record Scope(Element Root, Dictionary<string, object> Names);

        public static TXaml LoadFromXaml<TXaml>(this TXaml view, Type callingType) where TXaml : Element
        {
            var assembly = callingType.Assembly;
            var xaml = assembly.GetManifestResourceNames()
                .Select(name => XElement.Load(assembly.GetManifestResourceStream(name)!))
                .Single(root => (string?)root.Attribute(XName.Get("Class", X)) == callingType.FullName);
            Fill(view, xaml, new Scope(view, view.NameScope = []));
            return view;
        }

        static object Create(XElement element, Scope scope)
        {
            switch (element.Name.LocalName)
            {
                case "OnPlatform":
                    // Matches only when the whole Platform attribute equals the platform name, so
                    // a list such as "Android, iOS" never matches and there is no Default. First
                    // throws when nothing matches. MAUI splits the list and falls back to Default.
                    return element.Elements().Where(on => (string?)on.Attribute("Platform") == DeviceInfo.Platform.ToString())
                        .Select(on => (string)on.Attribute("Value")!).First();
                case "DataTemplate":
                    var content = element.Elements().Single();
                    // Every item built from this template records its x:Name entries in the page's
                    // scope, so a later item replaces an earlier one's. MAUI gives each template
                    // instance a namescope of its own.
                    return new DataTemplate(() => Create(content, scope));
            }
            var instance = Activator.CreateInstance(TypeOf(element.Name))!;
            Fill(instance, element, scope);
            return instance;
        }

        static Type TypeOf(XName name)
        {
            // The assembly part of a clr-namespace is ignored, and only assemblies already loaded
            // are searched. MAUI also accepts using: namespaces.
            var space = name.NamespaceName == Maui ? "Microsoft.Maui.Controls"
                : name.NamespaceName.StartsWith("clr-namespace:") ? name.NamespaceName[14..].Split(';')[0]
                : throw new NotSupportedException($"XAML: unknown namespace {name.NamespaceName}");
            return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType($"{space}.{name.LocalName}")).FirstOrDefault(t => t != null)
                ?? throw new TypeLoadException($"XAML: unknown element {name}");
        }

        static void Fill(object target, XElement element, Scope scope)
        {
            foreach (var attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                if (attribute.Name == XName.Get("Name", X))
                {
                    scope.Names[attribute.Value] = target;
                    if (target is Element named)
                        named.StyleId = attribute.Value;
                }
                else if (attribute.Name.NamespaceName != X)
                    Set(target, attribute.Name.LocalName, attribute.Value, scope);
            }
            foreach (var child in element.Elements())
            {
                var dot = child.Name.LocalName.IndexOf('.');
                if (dot < 0)
                    AddContent(target, Create(child, scope));
                else if (!Dropped.Contains(child.Name.LocalName[(dot + 1)..]))
                    Set(target, child.Name.LocalName[(dot + 1)..], Create(child.Elements().Single(), scope), scope);
            }
        }

        static void AddContent(object target, object child)
        {
            if (target is Layout layout)
                layout.Add((IView)child);
            else
                (target.GetType().GetProperty("Content") ?? throw new NotSupportedException($"XAML: {target.GetType().Name} holds no content"))
                    .SetValue(target, child);
        }

        static void Set(object target, string name, object value, Scope scope)
        {
            // Any value starting with { is read as markup. MAUI's {} escape for a literal brace is
            // not handled here.
            if (value is string text && text.StartsWith('{'))
                value = Markup(text, scope)!;
            if (Dropped.Contains(name))
                return;
            var type = target.GetType();
            if (type.GetEvent(name) is { } handler)
            {
                handler.AddEventHandler(target, Delegate.CreateDelegate(handler.EventHandlerType!, scope.Root, (string)value));
                return;
            }
            if (value is Binding binding)
            {
                var property = type.GetField(name + "Property", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy)?.GetValue(null) as BindableProperty
                    ?? throw new MissingMemberException($"XAML: {type.Name}.{name} cannot be bound");
                ((BindableObject)target).SetBinding(property, binding);
                return;
            }
            var member = type.GetProperty(name) ?? throw new MissingMemberException($"XAML: {type.Name} has no property {name}");
            member.SetValue(target, Values.To(value, member.PropertyType));
        }

        // {Binding Path}, {Binding Source={x:Reference name}, Path=P, Mode=M}, {StaticResource Key}, {x:Reference name}
        static object? Markup(string text, Scope scope)
        {
            var body = text[1..^1].Trim();
            var space = body.IndexOf(' ');
            var kind = space < 0 ? body : body[..space];
            var args = Split(space < 0 ? "" : body[(space + 1)..]).ToDictionary(
                arg => arg.Contains('=') && !arg.StartsWith('{') ? arg[..arg.IndexOf('=')].Trim() : "",
                arg => arg.Contains('=') && !arg.StartsWith('{') ? arg[(arg.IndexOf('=') + 1)..].Trim() : arg.Trim());
            string Arg(string key) => args.GetValueOrDefault(key) ?? args.GetValueOrDefault("") ?? "";
            // StaticResource searches only the root element's Resources and then the
            // application's. MAUI also searches every enclosing element. Other markup, such as
            // DynamicResource or x:Static, throws here, while MAUI supports it.
            return kind switch
            {
                "Binding" => new Binding(Arg("Path") is { Length: > 0 } path ? path : ".",
                    args.TryGetValue("Mode", out var mode) ? Enum.Parse<BindingMode>(mode) : BindingMode.Default,
                    args.TryGetValue("Source", out var source) ? Markup(source, scope) : null),
                "StaticResource" => (scope.Root as VisualElement)?.Resources.GetValueOrDefault(Arg("Key"))
                    ?? Application.Current?.Resources.GetValueOrDefault(Arg("Key"))
                    ?? throw new KeyNotFoundException($"XAML: no resource {Arg("Key")}"),
                "x:Reference" => scope.Names[Arg("Name")],
                _ => throw new NotSupportedException($"XAML: unknown markup {kind}"),
            };
        }

        static IEnumerable<string> Split(string args)
        {
            int depth = 0, start = 0;
            for (var i = 0; i < args.Length; i++)
            {
                depth += args[i] == '{' ? 1 : args[i] == '}' ? -1 : 0;
                if (args[i] == ',' && depth == 0)
                {
                    yield return args[start..i];
                    start = i + 1;
                }
            }
            if (args.Trim().Length > 0)
                yield return args[start..];
        }
    }
}
