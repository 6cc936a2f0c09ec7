using ValviLor.Helpers;

namespace ValviLor.Views;

/// <summary>
/// Una página de lectura: sus textos uno tras otro, con el tamaño de letra de los ajustes.
/// </summary>
public partial class LecturaPage : ContentPage
{
    public LecturaPage(string titulo, IEnumerable<string> textos)
    {
        InitializeComponent();
        Title = titulo;
        foreach (var texto in textos)
            Parrafos.Add(new Label { Text = texto, FontSize = Settings.Size });
    }
}
