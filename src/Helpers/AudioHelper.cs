using CommunityToolkit.Mvvm.ComponentModel;

namespace ValviLor.Helpers;

/// <summary>
/// El paso de la novena que suena y la grabación de cada paso, en el orden del carrusel.
/// </summary>
public class AudioHelper : ObservableObject
{
    public const int ultimoPaso = 52;

    private int _paso;

    public int paso
    {
        get => _paso;
        set => SetProperty(ref _paso, value);
    }

    /// <summary>
    /// Step n plays ListaAudios[n - 1]: step 1 is novena_01.mp3, step 52 is novena_52.mp3.
    /// </summary>
    public List<string> ListaAudios { get; } = Enumerable.Range(1, ultimoPaso).Select(n => $"novena_{n:00}.mp3").ToList();
}
