/*
 * Backs a support screen with three text slides for privacy, terms of use and acknowledgements,
 * plus the current slide position, a font size string and the screen's width, height and density
 * in bindable properties. The constructor wires the two commands, reads the saved size setting,
 * builds the slides, reads the screen metrics and subscribes to main display changes so those
 * metrics are re-read whenever the display info changes. Dispose is the only place that handler is
 * removed. Each command pushes the home or settings page onto the first window's navigation stack,
 * or writes an error to the console when that window has no page.
 */
using System.Collections.ObjectModel;
using Microsoft.Maui.Devices;
using ValviLor.Model;
using ValviLor.ViewModel;
using ValviLor.Views;

namespace ValviLor.ViewModels;

public class SupportPageVM : BaseViewModel
{
    private int _MyPosition;
    private bool _pagina;
    private string _FontSizeValue;
    private double _AlturaPantalla;
    private double _AnchoPantalla;
    private double _DensidadPantalla;
    public ObservableCollection<Slide> Slides { get; set; }
    public Command HomeCommand { get; set; }
    public Command SettingsCommand { get; set; }
    public bool IsNotUWP { get; set; }

    /// <summary>
    /// Each property setter stores the value and then raises PropertyChanged with the property's
    /// name, so bound views pick up the new value.
    /// </summary>
    public int MyPosition
    {
        get => _MyPosition;
        set
        {
            _MyPosition = value;
            OnPropertyChanged(nameof(MyPosition));
        }
    }

    public bool PaginaUno
    {
        get => _pagina;
        set
        {
            _pagina = value;
            OnPropertyChanged(nameof(PaginaUno));
        }
    }

    public string FontSizeValue
    {
        get => _FontSizeValue;
        set
        {
            _FontSizeValue = value;
            OnPropertyChanged(nameof(FontSizeValue));
        }
    }

    public double AlturaPantalla
    {
        get => _AlturaPantalla;
        set
        {
            _AlturaPantalla = value;
            OnPropertyChanged(nameof(AlturaPantalla));
        }
    }

    public double AnchoPantalla
    {
        get => _AnchoPantalla;
        set
        {
            _AnchoPantalla = value;
            OnPropertyChanged(nameof(AnchoPantalla));
        }
    }

    public double DensidadPantalla
    {
        get => _DensidadPantalla;
        set
        {
            _DensidadPantalla = value;
            OnPropertyChanged(nameof(DensidadPantalla));
        }
    }

    public SupportPageVM()
    {
        HomeCommand = new Command(async () => await Click_Home());
        SettingsCommand = new Command(async () => await Click_Settings());
        IsNotUWP = true;
        // Convert.ToInt32 turns the stored size into a whole number before it becomes the string
        // the view binds to.
        FontSizeValue = Convert.ToInt32(Helpers.Settings.Size).ToString();
        //Slides
        CrearSlides();
        // Metrics are read once here so the bound values are filled before any display change
        // event arrives.
        ActualizarMetricasPantalla();
        // The event source holds a reference to this instance through the handler until Dispose
        // unsubscribes it.
        DeviceDisplay.Current.MainDisplayInfoChanged += OnDisplayInfoChanged;
    }

    private void OnDisplayInfoChanged(object sender, DisplayInfoChangedEventArgs e)
    {
        ActualizarMetricasPantalla();
    }

    private void ActualizarMetricasPantalla()
    {
        // Actualizar todas las propiedades relacionadas con las métricas de la pantalla
        AnchoPantalla = Helpers.DisplayHelper.GetScreenWidthInDp();
        AlturaPantalla = Helpers.DisplayHelper.GetScreenHeightInDp();
        DensidadPantalla = Helpers.DisplayHelper.GetScreenDensity();
    }

    public void Dispose()
    {
        // Limpiar el evento para evitar fugas de memoria
        DeviceDisplay.Current.MainDisplayInfoChanged -= OnDisplayInfoChanged;
    }

    /// <summary>
    /// Resolved on every access, so it follows whatever page the first window holds at that moment.
    /// </summary>
    private static INavigation Navigation => Application.Current?.Windows[0]?.Page?.Navigation;


    private static async Task Click_Home()
    {
        // This check matches the Navigation lookup, which yields null when the first window has no
        // page.
        if (Application.Current?.Windows[0]?.Page != null)
            await Navigation.PushAsync(new MainPage());
        else
            Console.WriteLine("Error: La página principal no está configurada.");
    }

    private static async Task Click_Settings()
    {
        if (Application.Current?.Windows[0]?.Page != null)
            await Navigation.PushAsync(new SettingsPage());
        else
            Console.WriteLine("Error: La página principal no está configurada.");
    }

    public void CrearSlides()
    {
        // Acknowledgements text, with lines separated by CRLF pairs.
        var thankyou =
            "La imagen de la portada por:\r\nLaura Gómez Ríos\r\n \r\nAgradecimientos especiales a\r\n \r\nCarla Ruiz\r\nVoz femenina en las canciones\r\n\r\nPedro Lozano\r\nPor la música, los coros, los gozos incluídos en esta APP.\r\n \r\nDios les pague !\r\nCel: 5550000000 - contacto@musica.example\r\nwww.musica-coros.example";

        // The collection expression builds the three slides in this order: privacy, terms,
        // acknowledgements.
        Slides =
        [
            new Slide("Privacidad", Strings.Textos.Privacidad()),
            new Slide("Términos de uso", Strings.Textos.TerminosUso()),
            new Slide("Agradecimientos", thankyou)
        ];
    }
}
