using ValviLor.Helpers;

namespace ValviLor.Views;

/// <summary>
/// Ajustes: el tamaño de la letra de los textos de la app.
/// </summary>
public partial class SettingsPage : ContentPage
{
    public SettingsPage()
    {
        InitializeComponent();
        TamanoLetra.Text = Settings.Size.ToString();
    }

    private void TamanoLetra_TextChanged(object? sender, TextChangedEventArgs e)
    {
        if (int.TryParse(e.NewTextValue, out var size) && size > 0)
            Settings.Size = size;
    }
}
