// Stand-in for MAUI's bindable objects and bindings (Microsoft.Maui.Controls): values really flow from the
// BindingContext, inherited from parent to child, and follow PropertyChanged; TwoWay writes back to the source.
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.Maui.Graphics;

namespace Microsoft.Maui.Controls;

/// <summary>
/// Has only three modes, while MAUI's BindingMode also has OneWayToSource and OneTime.
/// </summary>
public enum BindingMode { Default, TwoWay, OneWay }

public sealed class BindableProperty
{
    BindableProperty(string name, Type type, object? defaultValue, BindingMode mode, Action<BindableObject, object?, object?>? changed)
        => (PropertyName, ReturnType, DefaultValue, DefaultBindingMode, Changed) = (name, type, defaultValue, mode, changed);

    public string PropertyName { get; }
    public Type ReturnType { get; }
    public object? DefaultValue { get; }
    public BindingMode DefaultBindingMode { get; }
    internal Action<BindableObject, object?, object?>? Changed { get; }

    public static BindableProperty Create(string propertyName, Type returnType, Type declaringType, object? defaultValue = null,
        BindingMode defaultBindingMode = BindingMode.OneWay, Action<BindableObject, object?, object?>? propertyChanged = null)
        => new(propertyName, returnType, defaultValue, defaultBindingMode, propertyChanged);
}

public sealed class Binding(string path = ".", BindingMode mode = BindingMode.Default, object? source = null)
{
    public string Path { get; } = path;
    public BindingMode Mode { get; } = mode;
    public object? Source { get; } = source;
}

public abstract class BindableObject : INotifyPropertyChanged
{
    readonly Dictionary<BindableProperty, object?> values = [];
    readonly Dictionary<BindableProperty, BindingExpression> bindings = [];
    object? bindingContext;
    bool contextSet;

    public event PropertyChangedEventHandler? PropertyChanged;

    public object? BindingContext
    {
        get => bindingContext;
        set { contextSet = true; ChangeContext(value); }
    }

    internal void InheritContext(object? value)
    {
        if (!contextSet)
            ChangeContext(value);
    }

    void ChangeContext(object? value)
    {
        if (ReferenceEquals(bindingContext, value))
            return;
        bindingContext = value;
        foreach (var binding in bindings.Values.ToList())
            binding.Attach();
        OnBindingContextChanged();
    }

    protected virtual void OnBindingContextChanged() { }

    public object? GetValue(BindableProperty property) => values.TryGetValue(property, out var value) ? value : property.DefaultValue;

    /// <summary>
    /// Stores any value without checking it against ReturnType, unlike MAUI, which throws
    /// ArgumentException when a value does not fit the property's type.
    /// </summary>
    public void SetValue(BindableProperty property, object? value)
    {
        var old = GetValue(property);
        if (Equals(old, value))
            return;
        values[property] = value;
        property.Changed?.Invoke(this, old, value);
        OnPropertyChanged(property.PropertyName);
        if (bindings.TryGetValue(property, out var binding))
            binding.UpdateSource(value);
    }

    public void SetBinding(BindableProperty targetProperty, string path, BindingMode mode = BindingMode.Default)
        => SetBinding(targetProperty, new Binding(path, mode));

    public void SetBinding(BindableProperty targetProperty, Binding binding)
    {
        if (bindings.Remove(targetProperty, out var old))
            old.Detach();
        (bindings[targetProperty] = new BindingExpression(this, targetProperty, binding)).Attach();
    }

    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
}

sealed class BindingExpression(BindableObject target, BindableProperty property, Binding binding)
{
    object? source;
    bool updating;

    public void Attach()
    {
        Detach();
        source = binding.Source ?? target.BindingContext;
        if (source is null)
            return;
        if (source is INotifyPropertyChanged observed)
            observed.PropertyChanged += SourceChanged;
        Push();
    }

    public void Detach()
    {
        if (source is INotifyPropertyChanged observed)
            observed.PropertyChanged -= SourceChanged;
        source = null;
    }

    void SourceChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == binding.Path)
            Push();
    }

    /// <summary>
    /// Treats the path as a single property name and throws when the name is missing. MAUI also
    /// follows dotted paths and indexers, and for a missing property it logs a binding warning
    /// instead of throwing.
    /// </summary>
    PropertyInfo? Member => binding.Path == "." ? null
        : source!.GetType().GetProperty(binding.Path)
          ?? throw new InvalidOperationException($"Binding: '{binding.Path}' is not a property of {source.GetType().Name}");

    void Push()
    {
        var member = Member;
        updating = true;
        try { target.SetValue(property, Values.To(member is null ? source : member.GetValue(source), property.ReturnType) ?? property.DefaultValue); }
        finally { updating = false; }
    }

    public void UpdateSource(object? value)
    {
        var mode = binding.Mode == BindingMode.Default ? property.DefaultBindingMode : binding.Mode;
        if (updating || mode != BindingMode.TwoWay || source is null || Member is not { } member)
            return;
        member.SetValue(source, Values.To(value, member.PropertyType));
    }
}

static class Values
{
    /// <summary>
    /// Fixed numbers, whereas MAUI takes named font sizes from the platform.
    /// </summary>
    static readonly Dictionary<string, double> NamedSizes = new() { ["Micro"] = 10, ["Small"] = 14, ["Medium"] = 17, ["Large"] = 22 };

    // Converts a XAML string or a bound value to the type of the property it is set on.
    public static object? To(object? value, Type type)
    {
        type = Nullable.GetUnderlyingType(type) ?? type;
        if (value is null || type.IsInstanceOfType(value))
            return value;
        if (value is string text)
        {
            if (type == typeof(Color))
                return Color.Parse(text);
            if (type.IsEnum)
                return Enum.Parse(type, text);
            if (type == typeof(double) && NamedSizes.TryGetValue(text, out var size))
                return size;
        }
        return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
    }
}
