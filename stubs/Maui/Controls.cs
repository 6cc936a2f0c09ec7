// Stand-in for MAUI's element tree (Microsoft.Maui.Controls): the elements, layouts and views that the app's
// code and XAML use, with their called members only. Nothing is drawn: stubs' Phone shows the tree as text.
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Microsoft.Maui.Graphics;

namespace Microsoft.Maui
{
    public interface IView { }
}

namespace Microsoft.Maui.Controls
{
    public class Element : BindableObject
    {
        Element? parent;
        internal Dictionary<string, object>? NameScope;

        public Element? Parent
        {
            get => parent;
            set { parent = value; InheritContext(value?.BindingContext); }
        }

        public string? StyleId { get; set; }

        internal virtual IEnumerable<Element> LogicalChildren => [];

        protected override void OnBindingContextChanged()
        {
            foreach (var child in LogicalChildren)
                child.InheritContext(BindingContext);
        }

        /// <summary>
        /// Throws KeyNotFoundException for an unknown name, unlike MAUI, which returns null.
        /// </summary>
        public T FindByName<T>(string name)
        {
            for (var element = this; element != null; element = element.Parent)
                if (element.NameScope?.TryGetValue(name, out var found) == true)
                    return (T)found;
            throw new KeyNotFoundException($"x:Name '{name}' not found");
        }
    }

    public class ResourceDictionary : Dictionary<string, object> { }

    public class Setter
    {
        public required BindableProperty Property { get; init; }
        public required object Value { get; init; }
    }

    public class Style(Type targetType)
    {
        public Type TargetType { get; } = targetType;
        public List<Setter> Setters { get; } = [];
    }

    public class VisualElement : Element
    {
        public static readonly BindableProperty IsVisibleProperty = BindableProperty.Create(nameof(IsVisible), typeof(bool), typeof(VisualElement), true);

        public bool IsVisible { get => (bool)GetValue(IsVisibleProperty)!; set => SetValue(IsVisibleProperty, value); }
        public Color? BackgroundColor { get; set; }
        public double MaximumWidthRequest { get; set; } = double.PositiveInfinity;
        public ResourceDictionary Resources { get; set; } = [];

        /// <summary>
        /// Applies each setter at once as a local value and ignores TargetType. In MAUI, a style's
        /// setters give way to values set directly on the element, and a style whose TargetType
        /// does not fit the element throws.
        /// </summary>
        public Style? Style
        {
            get;
            set
            {
                field = value;
                foreach (var setter in value?.Setters ?? [])
                    SetValue(setter.Property, setter.Value);
            }
        }

        public event EventHandler? MeasureInvalidated;

        internal void InvalidateMeasure() => MeasureInvalidated?.Invoke(this, EventArgs.Empty);
    }

    public static class ViewExtensions
    {
        public static void InvalidateMeasure(this VisualElement view) => view.InvalidateMeasure();
    }

    public class View : VisualElement, IView { }

    sealed class ViewList(Element owner) : Collection<IView>
    {
        protected override void InsertItem(int index, IView item)
        {
            base.InsertItem(index, item);
            ((Element)item).Parent = owner;
        }

        protected override void RemoveItem(int index)
        {
            ((Element)this[index]).Parent = null;
            base.RemoveItem(index);
        }
    }

    public abstract class Layout : View
    {
        protected Layout() => Children = new ViewList(this);

        public IList<IView> Children { get; }

        public void Add(IView child) => Children.Add(child);

        internal override IEnumerable<Element> LogicalChildren => Children.Cast<Element>();
    }

    public abstract class StackBase : Layout { }

    public class VerticalStackLayout : StackBase { }

    public class HorizontalStackLayout : StackBase { }

    public class Grid : Layout { }

    // ContentView and ScrollView hold one view, seen both as Content and as Children[0].
    public class ContentView : View
    {
        public View? Content
        {
            get;
            set { field = value; value?.Parent = this; }
        }

        public IReadOnlyList<IView> Children => Content is null ? [] : [Content];

        internal override IEnumerable<Element> LogicalChildren => Children.Cast<Element>();
    }

    public enum ScrollToPosition { MakeVisible, Start, Center, End }

    public class ScrollView : ContentView
    {
        // The element the app last asked to show, for the phone's screen.
        internal Element? Shown { get; private set; }

        /// <summary>
        /// Only records the element and completes at once, so nothing scrolls, unlike MAUI, which
        /// scrolls the element into view, with animation when asked.
        /// </summary>
        public Task ScrollToAsync(Element element, ScrollToPosition position, bool animated)
        {
            ArgumentNullException.ThrowIfNull(element);
            Shown = element;
            return Task.CompletedTask;
        }
    }

    public class Label : View
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(Label));
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(Label), 14d);
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(Label));

        public string? Text { get => (string?)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public double FontSize { get => (double)GetValue(FontSizeProperty)!; set => SetValue(FontSizeProperty, value); }
        public Color? TextColor { get => (Color?)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
    }

    /// <summary>
    /// Text, FontSize and TextColor are plain properties here, so they cannot be bound or set by a
    /// Style, unlike MAUI, where they are bindable.
    /// </summary>
    public class Button : View
    {
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(Button));

        public string? Text { get; set; }
        public double FontSize { get; set; } = 14;
        public Color? TextColor { get; set; }
        public ICommand? Command { get => (ICommand?)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }

        public event EventHandler? Clicked;

        internal void SendClicked()
        {
            Clicked?.Invoke(this, EventArgs.Empty);
            if (Command?.CanExecute(null) == true)
                Command.Execute(null);
        }
    }

    public class TextChangedEventArgs(string? oldTextValue, string? newTextValue) : EventArgs
    {
        public string? OldTextValue { get; } = oldTextValue;
        public string? NewTextValue { get; } = newTextValue;
    }

    public class Entry : View
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(Entry), null, BindingMode.TwoWay,
            (entry, old, now) => ((Entry)entry).TextChanged?.Invoke(entry, new TextChangedEventArgs((string?)old, (string?)now)));

        public string? Text { get => (string?)GetValue(TextProperty); set => SetValue(TextProperty, value); }

        public event EventHandler<TextChangedEventArgs>? TextChanged;
    }

    public class Image : View
    {
        public string? Source { get; set; }
    }

    public class DataTemplate(Func<object> loadTemplate)
    {
        public object CreateContent() => loadTemplate();
    }

    public class ItemsView : View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ItemsView), null,
            BindingMode.OneWay, (view, _, _) => ((ItemsView)view).CreateItems());

        public IEnumerable? ItemsSource { get => (IEnumerable?)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }

        public DataTemplate? ItemTemplate
        {
            get;
            set { field = value; CreateItems(); }
        }

        // The view shown for each item: the item itself when it is a view, else the template with the item as its context.
        internal List<View> Items { get; private set; } = [];

        void CreateItems()
        {
            Items = ItemsSource?.Cast<object>().Select(item => item as View ?? ItemTemplate?.CreateContent() as View ?? new Label { Text = item.ToString() }).ToList() ?? [];
            foreach (var (view, item) in Items.Zip(ItemsSource?.Cast<object>() ?? []))
            {
                if (view != item)
                    view.BindingContext = item;
                view.Parent = this;
            }
        }

        internal override IEnumerable<Element> LogicalChildren => Items;
    }

    public class PositionChangedEventArgs(int previousPosition, int currentPosition) : EventArgs
    {
        public int PreviousPosition { get; } = previousPosition;
        public int CurrentPosition { get; } = currentPosition;
    }

    public class CarouselView : ItemsView
    {
        public static readonly BindableProperty PositionProperty = BindableProperty.Create(nameof(Position), typeof(int), typeof(CarouselView), 0, BindingMode.TwoWay,
            (view, old, now) => ((CarouselView)view).PositionChanged?.Invoke(view, new PositionChangedEventArgs((int)old!, (int)now!)));

        public int Position { get => (int)GetValue(PositionProperty)!; set => SetValue(PositionProperty, value); }

        public event EventHandler<PositionChangedEventArgs>? PositionChanged;
    }

    /// <summary>
    /// CanExecute always returns true and CanExecuteChanged drops its handlers. MAUI's Command can
    /// also take a canExecute check and raises CanExecuteChanged when ChangeCanExecute is called.
    /// </summary>
    public sealed class Command(Action execute) : ICommand
    {
        public event EventHandler? CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object? parameter) => true;

        public void Execute(object? parameter) => execute();
    }
}

// MITABEX/Views/Novena.xaml.cs names these namespaces with a using and uses none of their types.
namespace Microsoft.Maui.Layouts
{
    public interface ILayoutManager { }
}

namespace Microsoft.Maui.Controls.Shapes
{
    public abstract class Shape : View { }
}
