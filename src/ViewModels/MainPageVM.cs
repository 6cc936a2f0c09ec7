/*
 * Backs the main page. On construction it works out today's novena day and stores it in the shared
 * Textos.Dia, which NovenaVM reads later. It then builds commands that push pages onto the
 * navigation stack of the first window's page. Praying starts the Novena page at step 1, while
 * continuing resumes at the saved Settings.Paso. Both set App.Help.paso before the push.
 */
using Microsoft.Maui.ApplicationModel;
using ValviLor.Helpers;
using ValviLor.Strings;
using ValviLor.ViewModel;
using ValviLor.Views;

namespace ValviLor.ViewModels;

public class MainPageVM : BaseViewModel
{
    /// <summary>
    /// Index 0 to 8 lines up with NovenaVM.Consideraciones. DiaDeNovena and NovenaVM's
    /// Array.IndexOf lookup both depend on this order.
    /// </summary>
    public static readonly string[] Dias = ["Primero", "Segundo", "Tercero", "Cuarto", "Quinto", "Sexto", "Séptimo", "Octavo", "Noveno"];

    public string TextoNovena { get; }
    public string TextoNovenaWelcome { get; } = "Bienvenido. Pulsa «Recemos la novena» y luego reproducir para rezarla con audio, paso a paso.";
    public string FontSizeValue { get; }
    public bool Visibility { get; }
    public string Version { get; }
    public Command HelpCommand { get; set; }
    public Command SettingsCommand { get; set; }
    public Command RezarCommand { get; set; }
    public Command ContinuarCommand { get; set; }
    public Command ConsideracionesCommand { get; set; }
    public Command HistoryCommand { get; set; }

    public MainPageVM()
    {
        // This must run before any NovenaVM is created, because NovenaVM's initializers read
        // Textos.Dia. For 20 December the index is 20 - 16 = 4, giving "Quinto". For 3 March it
        // falls back to "Primero".
        Textos.Dia = DiaDeNovena(DateTime.Today);
        TextoNovena = $"Hoy rezamos el día {Textos.Dia} de la Novena de Aguinaldos.";
        FontSizeValue = Convert.ToInt32(Settings.Size).ToString();
        // The continue option is shown only when the saved step is above 1, so with the default 0
        // it stays hidden. The value is read once and is not refreshed while this view model
        // lives.
        Visibility = Settings.Paso > 1;
        Version = $"Versión {AppInfo.VersionString} - {Textos.Footer()}";
        HelpCommand = new Command(async () => await Navigation.PushAsync(new CarruselMvvmStart()));
        SettingsCommand = new Command(async () => await Navigation.PushAsync(new SettingsPage()));
        RezarCommand = new Command(async () => await Rezar(1));
        ContinuarCommand = new Command(async () => await Rezar(Settings.Paso));
        // Zip pairs each day name with its two-part consideration. SelectMany then emits a heading
        // such as "Día Primero" followed by the two texts, giving 3 × 9 = 27 paragraphs.
        ConsideracionesCommand = new Command(async () => await Navigation.PushAsync(new LecturaPage("Consideraciones día a día",
            Dias.Zip(NovenaVM.Consideraciones).SelectMany(dia => new[] { $"Día {dia.First}" }.Concat(dia.Second)))));
        HistoryCommand = new Command(async () => await Navigation.PushAsync(new LecturaPage("Historia, Villancicos y Recetas",
        [
            Textos.Historia(), Textos.Historia1(), Textos.Historia2(),
            Textos.Villancico1(), Textos.Villancico2(), Textos.Villancico3(), Textos.Villancico4(), Textos.Villancico5(),
            Textos.Villancico6(), Textos.Villancico7(), Textos.Villancico8(), Textos.Villancico9(),
            Textos.RecetaBuHistoria(), Textos.RecetaBU(), Textos.RecetaNaHistoria(), Textos.RecetaNA(), Textos.RecetaHoHistoria(), Textos.RecetaHO(),
        ])));
    }

    /// <summary>
    /// El día de la novena que se reza en una fecha: del 16 de diciembre (Primero) al 24 (Noveno); cualquier otra fecha, el Primero.
    /// </summary>
    public static string DiaDeNovena(DateTime fecha)
        => fecha.Month == 12 && fecha.Day >= 16 && fecha.Day <= 24 ? Dias[fecha.Day - 16] : Dias[0];

    /// <summary>
    /// The navigation is looked up on every call instead of being stored, so it follows whatever
    /// page the first window holds at that moment.
    /// </summary>
    private static INavigation Navigation => Application.Current?.Windows[0]?.Page?.Navigation;

    private static async Task Rezar(int paso)
    {
        // The shared step is set before the page is pushed, so it is already in place when the
        // Novena page is created.
        App.Help.paso = paso;
        await Navigation.PushAsync(new Novena());
    }
}
