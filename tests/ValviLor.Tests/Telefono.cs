using Microsoft.Maui.Storage;
using StandIn;
using ValviLor.Services.AudioServices;

// The tests share the app's static state (App.Help, the player, Application.Current, the preferences).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ValviLor.Tests;

static class Telefono
{
    /// <summary>
    /// Kept so the next restart can close this phone's pages first.
    /// </summary>
    static Phone? anterior;

    // A fresh phone with nothing saved, started as the text host starts it.
    public static Phone Arrancar(string idiom = "Phone")
    {
        App.Help.paso = 0;
        AudioService.mediaElement?.Stop();
        Preferences.Clear();
        return Reiniciar(idiom);
    }

    // The app started again, with what it saved, once the last phone's pages are closed.
    public static Phone Reiniciar(string idiom = "Phone")
    {
        // Pops back to the root page, because only the root stays when the stack count is 1.
        while (anterior?.Root.NavigationStack.Count > 1)
            anterior.Input("back");
        return anterior = Phone.Start(MauiProgram.CreateMauiApp, idiom);
    }

    /// <summary>
    /// Walks the page tree depth-first in child order. Items that are not elements, and views of
    /// any other kind, add no labels.
    /// </summary>
    public static IEnumerable<Label> Etiquetas(Element element) => element switch
    {
        Label label => [label],
        ContentPage page => Etiquetas(page.Content!),
        ContentView view => view.Content is null ? [] : Etiquetas(view.Content),
        Layout layout => layout.Children.Cast<Element>().SelectMany(Etiquetas),
        ItemsView items => items.ItemsSource!.OfType<Element>().SelectMany(Etiquetas),
        _ => [],
    };
}
