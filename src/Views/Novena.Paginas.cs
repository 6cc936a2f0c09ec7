/*
 * Builds the six pages of the prayer carousel from labels bound to NovenaVM, then adjusts the ten
 * verse labels for the current culture and device type. IniciarPaginas must run CrearPaginas
 * first, because CrearPaginas calls BuildGozoLayout, which assigns the Gozo4 to Gozo13 fields that
 * the language switch then uses. Labels are first created in temporary stacks by
 * CreateNovenaContent and BuildGozoLayout. Pagina then moves them into each page's own stack, so
 * the fields keep pointing at labels that end up on the fifth page. Carousel position changes
 * trigger a label refresh for the current page.
 */
using Microsoft.Maui.Graphics;
using ValviLor.ViewModels;

namespace ValviLor.Views;

public partial class Novena : ContentPage
{
    /// <summary>
    /// Only BuildGozoLayout assigns these, so they stay null until CrearPaginas has run. They keep
    /// referring to the same Label objects after Pagina moves those labels onto the fifth carousel
    /// page.
    /// </summary>
    private Label Gozo4, Gozo5, Gozo6, Gozo7, Gozo8, Gozo9, Gozo10, Gozo11, Gozo12, Gozo13;

    // Las páginas del carrusel, y los gozos de cada idioma en teléfonos y tabletas.
    private void IniciarPaginas()
    {
        // This must come first, because it fills the Gozo fields that every branch below uses;
        // calling the switch before it would dereference null labels.
        CrearPaginas();

        // This is the thread culture's language code, e.g. "en" for en-US. Filipino has no
        // two-letter ISO 639-1 code, so .NET returns the three-letter "fil" here, which is why one
        // case label below has three letters.
        var iso = System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
        // Every branch caps each verse label at 400 units wide on phones. On tablets it replaces
        // each verse text with that language's member of Novena4 to Novena13. Other idioms, such
        // as desktop, get neither change, and the branches differ only in which member they read.
        switch (iso)
        {
            case "en":
                if (DeviceInfo.Idiom == DeviceIdiom.Phone)
                {
                    Gozo4.MaximumWidthRequest = 400;
                    Gozo5.MaximumWidthRequest = 400;
                    Gozo6.MaximumWidthRequest = 400;
                    Gozo7.MaximumWidthRequest = 400;
                    Gozo8.MaximumWidthRequest = 400;
                    Gozo9.MaximumWidthRequest = 400;
                    Gozo10.MaximumWidthRequest = 400;
                    Gozo11.MaximumWidthRequest = 400;
                    Gozo12.MaximumWidthRequest = 400;
                    Gozo13.MaximumWidthRequest = 400;
                }
                // The interpolated string turns each member into its string form, so a null member
                // yields an empty text rather than an exception.
                if (DeviceInfo.Idiom == DeviceIdiom.Tablet)
                {
                    Gozo4.Text = $"{Novena4.Textoen}";
                    Gozo5.Text = $"{Novena5.Textoen}";
                    Gozo6.Text = $"{Novena6.Textoen}";
                    Gozo7.Text = $"{Novena7.Textoen}";
                    Gozo8.Text = $"{Novena8.Textoen}";
                    Gozo9.Text = $"{Novena9.Textoen}";
                    Gozo10.Text = $"{Novena10.Textoen}";
                    Gozo11.Text = $"{Novena11.Textoen}";
                    Gozo12.Text = $"{Novena12.Textoen}";
                    Gozo13.Text = $"{Novena13.Textoen}";
                }
                break;

            case "es":
                if (DeviceInfo.Idiom == DeviceIdiom.Phone)
                {
                    Gozo4.MaximumWidthRequest = 400;
                    Gozo5.MaximumWidthRequest = 400;
                    Gozo6.MaximumWidthRequest = 400;
                    Gozo7.MaximumWidthRequest = 400;
                    Gozo8.MaximumWidthRequest = 400;
                    Gozo9.MaximumWidthRequest = 400;
                    Gozo10.MaximumWidthRequest = 400;
                    Gozo11.MaximumWidthRequest = 400;
                    Gozo12.MaximumWidthRequest = 400;
                    Gozo13.MaximumWidthRequest = 400;
                }
                if (DeviceInfo.Idiom == DeviceIdiom.Tablet)
                {
                    Gozo4.Text = $"{Novena4.Textoes}";
                    Gozo5.Text = $"{Novena5.Textoes}";
                    Gozo6.Text = $"{Novena6.Textoes}";
                    Gozo7.Text = $"{Novena7.Textoes}";
                    Gozo8.Text = $"{Novena8.Textoes}";
                    Gozo9.Text = $"{Novena9.Textoes}";
                    Gozo10.Text = $"{Novena10.Textoes}";
                    Gozo11.Text = $"{Novena11.Textoes}";
                    Gozo12.Text = $"{Novena12.Textoes}";
                    Gozo13.Text = $"{Novena13.Textoes}";
                }
                break;

            case "fr":
                if (DeviceInfo.Idiom == DeviceIdiom.Phone)
                {
                    Gozo4.MaximumWidthRequest = 400;
                    Gozo5.MaximumWidthRequest = 400;
                    Gozo6.MaximumWidthRequest = 400;
                    Gozo7.MaximumWidthRequest = 400;
                    Gozo8.MaximumWidthRequest = 400;
                    Gozo9.MaximumWidthRequest = 400;
                    Gozo10.MaximumWidthRequest = 400;
                    Gozo11.MaximumWidthRequest = 400;
                    Gozo12.MaximumWidthRequest = 400;
                    Gozo13.MaximumWidthRequest = 400;
                }
                if (DeviceInfo.Idiom == DeviceIdiom.Tablet)
                {
                    Gozo4.Text = $"{Novena4.Textofr}";
                    Gozo5.Text = $"{Novena5.Textofr}";
                    Gozo6.Text = $"{Novena6.Textofr}";
                    Gozo7.Text = $"{Novena7.Textofr}";
                    Gozo8.Text = $"{Novena8.Textofr}";
                    Gozo9.Text = $"{Novena9.Textofr}";
                    Gozo10.Text = $"{Novena10.Textofr}";
                    Gozo11.Text = $"{Novena11.Textofr}";
                    Gozo12.Text = $"{Novena12.Textofr}";
                    Gozo13.Text = $"{Novena13.Textofr}";
                }
                break;

            case "de":
                if (DeviceInfo.Idiom == DeviceIdiom.Phone)
                {
                    Gozo4.MaximumWidthRequest = 400;
                    Gozo5.MaximumWidthRequest = 400;
                    Gozo6.MaximumWidthRequest = 400;
                    Gozo7.MaximumWidthRequest = 400;
                    Gozo8.MaximumWidthRequest = 400;
                    Gozo9.MaximumWidthRequest = 400;
                    Gozo10.MaximumWidthRequest = 400;
                    Gozo11.MaximumWidthRequest = 400;
                    Gozo12.MaximumWidthRequest = 400;
                    Gozo13.MaximumWidthRequest = 400;
                }
                if (DeviceInfo.Idiom == DeviceIdiom.Tablet)
                {
                    Gozo4.Text = $"{Novena4.Textode}";
                    Gozo5.Text = $"{Novena5.Textode}";
                    Gozo6.Text = $"{Novena6.Textode}";
                    Gozo7.Text = $"{Novena7.Textode}";
                    Gozo8.Text = $"{Novena8.Textode}";
                    Gozo9.Text = $"{Novena9.Textode}";
                    Gozo10.Text = $"{Novena10.Textode}";
                    Gozo11.Text = $"{Novena11.Textode}";
                    Gozo12.Text = $"{Novena12.Textode}";
                    Gozo13.Text = $"{Novena13.Textode}";
                }
                break;

            case "it":
                if (DeviceInfo.Idiom == DeviceIdiom.Phone)
                {
                    Gozo4.MaximumWidthRequest = 400;
                    Gozo5.MaximumWidthRequest = 400;
                    Gozo6.MaximumWidthRequest = 400;
                    Gozo7.MaximumWidthRequest = 400;
                    Gozo8.MaximumWidthRequest = 400;
                    Gozo9.MaximumWidthRequest = 400;
                    Gozo10.MaximumWidthRequest = 400;
                    Gozo11.MaximumWidthRequest = 400;
                    Gozo12.MaximumWidthRequest = 400;
                    Gozo13.MaximumWidthRequest = 400;
                }
                if (DeviceInfo.Idiom == DeviceIdiom.Tablet)
                {
                    Gozo4.Text = $"{Novena4.Textoit}";
                    Gozo5.Text = $"{Novena5.Textoit}";
                    Gozo6.Text = $"{Novena6.Textoit}";
                    Gozo7.Text = $"{Novena7.Textoit}";
                    Gozo8.Text = $"{Novena8.Textoit}";
                    Gozo9.Text = $"{Novena9.Textoit}";
                    Gozo10.Text = $"{Novena10.Textoit}";
                    Gozo11.Text = $"{Novena11.Textoit}";
                    Gozo12.Text = $"{Novena12.Textoit}";
                    Gozo13.Text = $"{Novena13.Textoit}";
                }
                break;

            case "pt":
                if (DeviceInfo.Idiom == DeviceIdiom.Phone)
                {
                    Gozo4.MaximumWidthRequest = 400;
                    Gozo5.MaximumWidthRequest = 400;
                    Gozo6.MaximumWidthRequest = 400;
                    Gozo7.MaximumWidthRequest = 400;
                    Gozo8.MaximumWidthRequest = 400;
                    Gozo9.MaximumWidthRequest = 400;
                    Gozo10.MaximumWidthRequest = 400;
                    Gozo11.MaximumWidthRequest = 400;
                    Gozo12.MaximumWidthRequest = 400;
                    Gozo13.MaximumWidthRequest = 400;
                }
                if (DeviceInfo.Idiom == DeviceIdiom.Tablet)
                {
                    Gozo4.Text = $"{Novena4.Textopt}";
                    Gozo5.Text = $"{Novena5.Textopt}";
                    Gozo6.Text = $"{Novena6.Textopt}";
                    Gozo7.Text = $"{Novena7.Textopt}";
                    Gozo8.Text = $"{Novena8.Textopt}";
                    Gozo9.Text = $"{Novena9.Textopt}";
                    Gozo10.Text = $"{Novena10.Textopt}";
                    Gozo11.Text = $"{Novena11.Textopt}";
                    Gozo12.Text = $"{Novena12.Textopt}";
                    Gozo13.Text = $"{Novena13.Textopt}";
                }
                break;

            // Filipino reads the Textoph members.
            case "fil":
                if (DeviceInfo.Idiom == DeviceIdiom.Phone)
                {
                    Gozo4.MaximumWidthRequest = 400;
                    Gozo5.MaximumWidthRequest = 400;
                    Gozo6.MaximumWidthRequest = 400;
                    Gozo7.MaximumWidthRequest = 400;
                    Gozo8.MaximumWidthRequest = 400;
                    Gozo9.MaximumWidthRequest = 400;
                    Gozo10.MaximumWidthRequest = 400;
                    Gozo11.MaximumWidthRequest = 400;
                    Gozo12.MaximumWidthRequest = 400;
                    Gozo13.MaximumWidthRequest = 400;
                }
                if (DeviceInfo.Idiom == DeviceIdiom.Tablet)
                {
                    Gozo4.Text = $"{Novena4.Textoph}";
                    Gozo5.Text = $"{Novena5.Textoph}";
                    Gozo6.Text = $"{Novena6.Textoph}";
                    Gozo7.Text = $"{Novena7.Textoph}";
                    Gozo8.Text = $"{Novena8.Textoph}";
                    Gozo9.Text = $"{Novena9.Textoph}";
                    Gozo10.Text = $"{Novena10.Textoph}";
                    Gozo11.Text = $"{Novena11.Textoph}";
                    Gozo12.Text = $"{Novena12.Textoph}";
                    Gozo13.Text = $"{Novena13.Textoph}";
                }
                break;

            // Any culture not listed, e.g. "ja", falls back to the Textopt members, which are the
            // same texts the "pt" case uses.
            default:
                if (DeviceInfo.Idiom == DeviceIdiom.Phone)
                {
                    Gozo4.MaximumWidthRequest = 400;
                    Gozo5.MaximumWidthRequest = 400;
                    Gozo6.MaximumWidthRequest = 400;
                    Gozo7.MaximumWidthRequest = 400;
                    Gozo8.MaximumWidthRequest = 400;
                    Gozo9.MaximumWidthRequest = 400;
                    Gozo10.MaximumWidthRequest = 400;
                    Gozo11.MaximumWidthRequest = 400;
                    Gozo12.MaximumWidthRequest = 400;
                    Gozo13.MaximumWidthRequest = 400;
                }
                if (DeviceInfo.Idiom == DeviceIdiom.Tablet)
                {
                    Gozo4.Text = $"{Novena4.Textopt}";
                    Gozo5.Text = $"{Novena5.Textopt}";
                    Gozo6.Text = $"{Novena6.Textopt}";
                    Gozo7.Text = $"{Novena7.Textopt}";
                    Gozo8.Text = $"{Novena8.Textopt}";
                    Gozo9.Text = $"{Novena9.Textopt}";
                    Gozo10.Text = $"{Novena10.Textopt}";
                    Gozo11.Text = $"{Novena11.Textopt}";
                    Gozo12.Text = $"{Novena12.Textopt}";
                    Gozo13.Text = $"{Novena13.Textopt}";
                }
                break;
        }
    }

    // Each verse label is followed by the refrain label; both follow the view model's font size.
    private View BuildGozoLayout()
    {
        // This ends with twenty children, because each verse label is immediately followed by its
        // own refrain label.
        var layout = new VerticalStackLayout();
        // Each field keeps only the returned verse label, so the refrain labels can be reached
        // only through the layout's children.
        Gozo4 = AddGozo(layout, nameof(NovenaVM.Gozo4));
        Gozo5 = AddGozo(layout, nameof(NovenaVM.Gozo5));
        Gozo6 = AddGozo(layout, nameof(NovenaVM.Gozo6));
        Gozo7 = AddGozo(layout, nameof(NovenaVM.Gozo7));
        Gozo8 = AddGozo(layout, nameof(NovenaVM.Gozo8));
        Gozo9 = AddGozo(layout, nameof(NovenaVM.Gozo9));
        Gozo10 = AddGozo(layout, nameof(NovenaVM.Gozo10));
        Gozo11 = AddGozo(layout, nameof(NovenaVM.Gozo11));
        Gozo12 = AddGozo(layout, nameof(NovenaVM.Gozo12));
        Gozo13 = AddGozo(layout, nameof(NovenaVM.Gozo13));
        return layout;
    }

    /// <summary>
    /// This gives no BindingContext to either label, so their bindings resolve against whatever
    /// context the labels inherit once they sit inside a page. It returns only the verse label,
    /// which has already been added to the layout.
    /// </summary>
    private static Label AddGozo(Layout layout, string gozoPath)
    {
        var gozo = new Label();
        gozo.SetBinding(Label.TextProperty, gozoPath, BindingMode.TwoWay);
        gozo.SetBinding(Label.FontSizeProperty, nameof(NovenaVM.FontSizeValue), BindingMode.TwoWay);
        layout.Add(gozo);

        // Each verse gets a new refrain label, because a MAUI view can have only one parent and a
        // single label cannot appear in ten places.
        var ven = new Label();
        ven.SetBinding(Label.TextProperty, nameof(NovenaVM.Ven), BindingMode.TwoWay);
        ven.SetBinding(Label.FontSizeProperty, nameof(NovenaVM.FontSizeValue), BindingMode.TwoWay);
        layout.Add(ven);

        return gozo;
    }

    // Las seis páginas, cada una ContentView, ScrollView y VerticalStackLayout de etiquetas, en el orden de la novena:
    // la señal de la cruz y la oración para todos los días, las nueve avemarías de los nueve meses, la novena con
    // sus gozos y la oración al Niño Jesús.
    private void CrearPaginas()
    {
        // The children of this container are later moved onto the fifth page, which leaves the
        // container itself empty.
        var novena = CreateNovenaContent();
        // The cast gives access to Children so they can be spread into the fifth page; once Pagina
        // has run, this stack is empty too.
        var gozos = (Layout)BuildGozoLayout();
        var ven = new Label();
        var oracionNinoJesus = new Label();
        // These three fields are replaced on every call and end up on the sixth page, between and
        // around the two local labels.
        TituloPaginaMisterio4 = new Label();
        TituloPaginaMisterio5 = new Label();
        Santiguar = new Label();
        // This receives the two local labels before Pagina places them on the sixth page.
        EnlazarEtiquetas(ven, oracionNinoJesus);

        // Six ContentViews are listed in prayer order. Page one holds five title/text pairs, i.e.
        // ten labels. Enumerable.Range(1, 5) yields 1 to 5 for page two and Range(6, 4) yields 6,
        // 7, 8, 9 for page three, so the titles run from "Ave María (1 de 9)" to "(9 de 9)" across
        // the two pages. Page four has two pairs. Page five holds the novena's children followed
        // by the twenty gozo and refrain labels.
        Carrusel.ItemsSource = new[]
        {
            Pagina([.. Par("Por la señal de la Santa Cruz", nameof(NovenaVM.Santiguar)), .. Par("Oración para todos los días", nameof(NovenaVM.OracionTodosLosDias)),
                .. Par("Padre Nuestro", nameof(NovenaVM.PadreNuestro)), .. Par("Ave María", nameof(NovenaVM.AveMaria)), .. Par("Gloria", nameof(NovenaVM.Gloria))]),
            Pagina([.. Enumerable.Range(1, 5).SelectMany(n => Par($"Ave María ({n} de 9)", nameof(NovenaVM.AveMaria)))]),
            Pagina([.. Enumerable.Range(6, 4).SelectMany(n => Par($"Ave María ({n} de 9)", nameof(NovenaVM.AveMaria))), .. Par("Gloria", nameof(NovenaVM.Gloria))]),
            Pagina([.. Par("Padre Nuestro", nameof(NovenaVM.PadreNuestro)), .. Par("Gloria", nameof(NovenaVM.Gloria))]),
            Pagina([.. novena.Children.Cast<View>(), .. gozos.Children.Cast<View>()]),
            Pagina([TituloPaginaMisterio4, ven, oracionNinoJesus, TituloPaginaMisterio5, Santiguar]),
        };
        // This runs once after ItemsSource is set; later page changes reach
        // RefrescarEtiquetasPaginaActual through the handler below.
        RefrescarEtiquetasCarrusel();
        // Each call to CrearPaginas attaches another handler to the same carousel, so a second
        // call would run the refresh twice per position change.
        Carrusel.PositionChanged += (sender, e) => RefrescarEtiquetasPaginaActual();
        // This receives the shared App.Help.paso value only once the six pages and the handler are
        // in place.
        cambiarPagina(App.Help.paso);
    }

    // Cada etiqueta pasa a la página, dejando el contenedor en que la crearon.
    private static ContentView Pagina(List<View> etiquetas)
    {
        // The caller's collection expression has already copied the children of the novena and
        // gozo stacks into this list. Removing them from those stacks below therefore never
        // changes the sequence being iterated.
        var pagina = new VerticalStackLayout();
        foreach (var etiqueta in etiquetas)
        {
            (etiqueta.Parent as Layout)?.Children.Remove(etiqueta);
            // Detaching first matters, because a view can have only one parent. Labels from Par
            // and the freshly created labels have no parent, so the null-conditional removal does
            // nothing for them.
            pagina.Add(etiqueta);
        }
        // The ScrollView lets a page that is longer than the screen scroll, such as the fifth page
        // with the novena's labels plus twenty gozo and refrain labels.
        return new ContentView { Content = new ScrollView { Content = pagina } };
    }

    /// <summary>
    /// Returns a title label with a fixed dark blue colour and size 24, not bound to the font size
    /// setting, followed by the text label that CreateLabel builds for the given view model path.
    /// Every caller spreads this pair into a page list, so order within the pair is the order on
    /// screen.
    /// </summary>
    private static Label[] Par(string titulo, string textPath)
        => [new Label { Text = titulo, TextColor = Colors.DarkBlue, FontSize = 24 }, CreateLabel(textPath, Colors.Black)];
}
