using Microsoft.Maui.Storage;
using ValviLor.Strings;

namespace ValviLor.Helpers;

/// <summary>
/// Los ajustes que la app guarda en el teléfono: el tamaño de la letra y el último paso de la novena.
/// </summary>
public static class Settings
{
    public static int Size
    {
        get => Preferences.Get(nameof(Size), Textos.Letra);
        set => Preferences.Set(nameof(Size), value);
    }

    public static int Paso
    {
        get => Preferences.Get(nameof(Paso), 0);
        set => Preferences.Set(nameof(Paso), value);
    }
}
