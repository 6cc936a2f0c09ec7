using Microsoft.Maui.Graphics;
using ValviLor.Helpers;

namespace ValviLor;

public class App : Application
{
    /// <summary>
    /// El paso de la novena que suena, compartido por la página de la novena y el servicio de audio.
    /// </summary>
    public static AudioHelper Help { get; } = new AudioHelper();

    public App()
    {
        var verde = Color.FromArgb("#1B5E20");
        var rojo = Color.FromArgb("#8B0000");
        Resources["ColorBotonGreen"] = verde;
        Resources["ColorFontRed"] = rojo;
        Resources["Headline"] = new Style(typeof(Label)) { Setters = { new Setter { Property = Label.TextColorProperty, Value = rojo } } };
        Resources["Headline2"] = new Style(typeof(Label)) { Setters = { new Setter { Property = Label.TextColorProperty, Value = verde } } };
    }

    protected override Window CreateWindow(IActivationState? activationState) => new(new NavigationPage(new MainPage()));
}
