/*
 * Runs the novena page. It sets a NovenaVM as the binding context, wires the transport buttons to
 * AudioService, and follows the shared step counter App.Help.paso while the page is on screen.
 * Each change of that counter is saved to Settings and scrolls the matching carousel page so the
 * label for that step sits at the top. The carousel then moves to the page whose first step is the
 * largest one not above the counter. The buttons start, pause or skip audio through AudioService
 * and swap which of Play or Pause is visible; they set the step directly only when it is still 0
 * on Play. Once the counter passes ultimoPaso while nothing plays, the page shows Play again and
 * returns to step 1.
 */
using CommunityToolkit.Maui.Core.Primitives;
using Microsoft.Maui.Controls.Shapes;
using ValviLor.Helpers;
using ValviLor.Services.AudioServices;
using ValviLor.ViewModels;
using System.Collections;
using static ValviLor.Helpers.AudioHelper;
using static ValviLor.Views.CarruselMvvmStart;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.ApplicationModel;

using System.ComponentModel;
using Microsoft.Maui.Controls;
using System.Diagnostics.Contracts;
using System.ComponentModel.Design;



namespace ValviLor.Views
{
    public partial class Novena : ContentPage
    {
        //En el codigo de abajo, si configuras Paso, abajo lo configura.
        public Novena()
        {
            // This runs first so that the XAML-named elements used in this class, such as
            // Carrusel, BtnPlay and BtnPause, exist before the rest of the constructor runs.
            InitializeComponent();

            // Child views inherit this context, so labels bound by NovenaVM property names resolve
            // against it.
            BindingContext = new NovenaVM();
            IniciarPaginas();
        }

        // La novena sigue los pasos mientras está en pantalla, también al volver a ella.
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Subscribing here and removing the handler in OnDisappearing keeps one handler
            // attached per visible page. Without the removal, each reappearance would add another
            // handler, and each step would then be handled more than once.
            App.Help.PropertyChanged += Help_PropertyChanged;
        }

        // Una página cerrada o tapada deja de seguir los pasos: solo la novena en pantalla atiende el paso tras el último.
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            App.Help.PropertyChanged -= Help_PropertyChanged;
        }

        /// <summary>
        /// This is async void because it is an event handler. It awaits each scroll animation and
        /// catches all exceptions itself, since an exception escaping an async void method is
        /// raised on the UI context rather than returned to a caller.
        /// </summary>
        private async void Help_PropertyChanged(object? sender, PropertyChangedEventArgs e )
        {
            // The name is compared as a string literal, so it must exactly match the name App.Help
            // raises for the step; any other property change returns at once.
            if(e.PropertyName == "paso")
            {
                Console.WriteLine(App.Help.paso);
            }
            else
            {
                return;
            }
            try
            {


                // The step is saved before any scrolling, so it is stored even when a later lookup
                // throws.
                Settings.Paso = App.Help.paso;

                // Steps 1 to 8 belong to carousel page 0, but only steps 5 to 8 have a case. Steps
                // 1 to 4 leave the scroll where it is, and only the page change below applies.
                if (App.Help.paso > 0 && App.Help.paso <=8 )
                {
                    var paginas = Carrusel.ItemsSource as IList;
                    // The Count check rules out only a null or empty list; a list shorter than the
                    // index used throws and ends in the catch. Each page is expected to be a
                    // ContentView wrapping a ScrollView that wraps a VerticalStackLayout, and any
                    // other shape yields null and skips the scroll.
                    var contentView = (paginas?.Count > 0) ? paginas[0] as ContentView : null;
                    var scrollView = contentView?.Children[0] as ScrollView;

                    if(scrollView != null)
                        {
                        var stackpadre = scrollView?.Children[0] as VerticalStackLayout;
                        if(stackpadre != null)
                        {
                            switch (App.Help.paso) {
                            case 6:
                                // ScrollToPosition.Start brings the label's top to the top of the
                                // viewport with animation. Indexes such as 4 are positions in that
                                // page's stack, so reordering a page's children changes which
                                // label each step shows.
                                await scrollView.ScrollToAsync(stackpadre.Children[4] as Label, ScrollToPosition.Start, true);
                                break;
                            case 7:
                                await scrollView.ScrollToAsync(stackpadre.Children[6] as Label, ScrollToPosition.Start, true);
                                break;
                            case 8:
                                await scrollView.ScrollToAsync(stackpadre.Children[8] as Label, ScrollToPosition.Start, true);
                                break;
                            case 5:
                                await scrollView.ScrollToAsync(stackpadre.Children[2] as Label, ScrollToPosition.Start, true);
                                break;
                           }
                        }
                    }
                }
                // Page 1 covers steps 9 to 13, each scrolling to an even child from 0 to 8. Step
                // 14 matches none of these ranges, so it scrolls nothing, while cambiarPagina
                // still keeps it on page 1.
                if (App.Help.paso > 8 && App.Help.paso <=13)
                {
                    var paginas = Carrusel.ItemsSource as IList;
                    var contentView = (paginas?.Count > 0) ? paginas[1] as ContentView : null;
                    var scrollView = contentView?.Children[0] as ScrollView;

                    if (scrollView != null)
                    {
                        var stackpadre = scrollView?.Children[0] as VerticalStackLayout;
                        if (stackpadre != null)
                        {
                            switch (App.Help.paso)
                            {
                                case 9:
                                    await scrollView.ScrollToAsync(stackpadre.Children[0] as Label, ScrollToPosition.Start, true);
                                    break;
                                case 10:
                                    await scrollView.ScrollToAsync(stackpadre.Children[2] as Label, ScrollToPosition.Start, true);
                                    break;
                                case 11:
                                    await scrollView.ScrollToAsync(stackpadre.Children[4] as Label, ScrollToPosition.Start, true);
                                    break;
                                case 12:
                                    await scrollView.ScrollToAsync(stackpadre.Children[6] as Label, ScrollToPosition.Start, true);
                                    break;
                                case 13:
                                    await scrollView.ScrollToAsync(stackpadre.Children[8] as Label, ScrollToPosition.Start, true);
                                    break;
                            }
                        }
                    }
                }

                // Page 2 starts at step 15. Step 19 goes to child 9 rather than continuing the
                // even pattern of the earlier cases.
                if (App.Help.paso > 14 && App.Help.paso <= 19)
                {
                    var paginas = Carrusel.ItemsSource as IList;
                    var contentView = (paginas?.Count > 0) ? paginas[2] as ContentView : null;
                    var scrollView = contentView?.Children[0] as ScrollView;

                    if (scrollView != null)
                    {
                        var stackpadre = scrollView?.Children[0] as VerticalStackLayout;
                        if (stackpadre != null)
                        {
                            switch (App.Help.paso)
                            {
                                case 15:
                                    await scrollView.ScrollToAsync(stackpadre.Children[2] as Label, ScrollToPosition.Start, true);
                                    break;
                                case 16:
                                    await scrollView.ScrollToAsync(stackpadre.Children[4] as Label, ScrollToPosition.Start, true);
                                    break;
                                case 17:
                                    await scrollView.ScrollToAsync(stackpadre.Children[6] as Label, ScrollToPosition.Start, true);
                                    break;
                                case 18:
                                    await scrollView.ScrollToAsync(stackpadre.Children[8] as Label, ScrollToPosition.Start, true);
                                    break;
                                case 19:
                                    await scrollView.ScrollToAsync(stackpadre.Children[9] as Label, ScrollToPosition.Start, true);
                                    break;

                            }
                        }
                    }
                }

                // Step 20 is the only step on page 3, and it always scrolls to child 2.
                if(App.Help.paso == 20)
                {
                    var paginas = Carrusel.ItemsSource as IList;
                    var contentView = (paginas?.Count > 0) ? paginas[3] as ContentView : null;
                    var scrollView = contentView?.Children[0] as ScrollView;

                    if (scrollView != null)
                    {
                        var stackpadre = scrollView?.Children[0] as VerticalStackLayout;
                        if (stackpadre != null  && App.Help.paso == 20)
                        {
                            await scrollView.ScrollToAsync(stackpadre.Children[2] as Label, ScrollToPosition.Start, true);
                        }

                    }
                }
                // Page 4 takes steps 21 to 48, but only 21, 22 and the odd steps 23 to 47 have
                // cases. From step 25 on, each odd step moves three children further: 25→5, 27→8,
                // 29→11, and so on up to 47→38. Even steps and step 48 keep the previous scroll.
                if (App.Help.paso > 20 && App.Help.paso <= 48)
                {
                    var paginas = Carrusel.ItemsSource as IList;
                    var contentView = (paginas?.Count > 0) ? paginas[4] as ContentView : null;
                    var scrollView = contentView?.Children[0] as ScrollView;

                    if (scrollView != null)
                    {
                        var stackpadre = scrollView?.Children[0] as VerticalStackLayout;
                        if (stackpadre != null)
                        {
                            switch (App.Help.paso)
                            {
                                case 21:
                                    await scrollView.ScrollToAsync(stackpadre.Children[1] as Label, ScrollToPosition.Start, true);
                                    break;
                                case 22:
                                    await scrollView.ScrollToAsync(stackpadre.Children[1] as Label, ScrollToPosition.Start, true);
                                    break;
                                case 23:
                                    await scrollView.ScrollToAsync(stackpadre.Children[3] as Label, ScrollToPosition.Start, true);
                                    break;
                                case 25:
                                    await scrollView.ScrollToAsync(stackpadre.Children[5] as Label, ScrollToPosition.Start, true);
                                    break;
                                case 27:
                                    await scrollView.ScrollToAsync(stackpadre.Children[8] as Label, ScrollToPosition.Start, true);
                                    break;
                                case 29:
                                    await scrollView.ScrollToAsync(stackpadre.Children[11] as Label, ScrollToPosition.Start, true);
                                    break;
                                case 31:
                                    await scrollView.ScrollToAsync(stackpadre.Children[14] as Label, ScrollToPosition.Start, true);
                                    break;
                                case 33:
                                    await scrollView.ScrollToAsync(stackpadre.Children[17] as Label, ScrollToPosition.Start, true);
                                    break;
                                case 35:
                                    await scrollView.ScrollToAsync(stackpadre.Children[20] as Label, ScrollToPosition.Start, true);
                                    break;
                                case 37:
                                    await scrollView.ScrollToAsync(stackpadre.Children[23] as Label, ScrollToPosition.Start, true);
                                    break;
                                case 39:
                                    await scrollView.ScrollToAsync(stackpadre.Children[26] as Label, ScrollToPosition.Start, true);
                                    break;
                                case 41:
                                    await scrollView.ScrollToAsync(stackpadre.Children[29] as Label, ScrollToPosition.Start, true);
                                    break;
                                case 43:
                                    await scrollView.ScrollToAsync(stackpadre.Children[32] as Label, ScrollToPosition.Start, true);
                                    break;
                                case 45:
                                    await scrollView.ScrollToAsync(stackpadre.Children[35] as Label, ScrollToPosition.Start, true);
                                    break;
                                case 47:
                                    await scrollView.ScrollToAsync(stackpadre.Children[38] as Label, ScrollToPosition.Start, true);
                                    break;

                            }
                        }

                    }
                }
                // The range reaches 55, but only steps 51 and 52 scroll. Steps 53 to 55, and steps
                // 49 and 50 outside every range, only change the page.
                if (App.Help.paso >= 51 && App.Help.paso <= 55)
                {
                    var paginas = Carrusel.ItemsSource as IList;
                    var contentView = (paginas?.Count > 0) ? paginas[5] as ContentView : null;
                    var scrollView = contentView?.Children[0] as ScrollView;

                    if (scrollView != null)
                    {
                        var stackpadre = scrollView?.Children[0] as VerticalStackLayout;
                        if (stackpadre != null)
                        {
                            switch (App.Help.paso)
                            {
                                case 51:
                                    await scrollView.ScrollToAsync(stackpadre.Children[2] as Label, ScrollToPosition.Start, true);
                                    break;
                                case 52:
                                    await scrollView.ScrollToAsync(stackpadre.Children[4] as Label, ScrollToPosition.Start, true);
                                    break;
                            }
                        }

                    }
                }


                // The page change runs after the awaited scroll, so the carousel moves once the
                // animation finishes. It runs for every step, including steps with no scroll case.
                cambiarPagina(App.Help.paso);
                // Past the last step, the sequence restarts only if the player is not playing;
                // while audio still plays, the counter is left as it is. Resetting to 1 and moving
                // to page 0 puts the page back at its first step with Play showing.
                if(App.Help.paso > ultimoPaso && AudioService.mediaElement.CurrentState != MediaElementState.Playing)
                {
                    ActivarBotonesPlay();
                    App.Help.paso = 1;
                    cambiarPagina(1);

                }
            }
            catch (Exception ex)
            {
                // Errors are only logged. The step stays saved, and if the throw came before
                // cambiarPagina, the carousel stays on its old page.
                Console.WriteLine($"Error: {ex.Message}");

            }
        }

        // Primer paso de cada página del carrusel; un paso entre dos páginas queda en la anterior.
        private static readonly int[] PrimerPasoDePagina = [1, 9, 15, 20, 21, 51];

        /// <summary>
        /// FindLastIndex picks the last page whose first step is not above paso. For example, step
        /// 14 gives index 1 (first step 9), step 50 gives 4 (first step 21) and step 60 gives 5.
        /// Step 0 matches no entry, so FindLastIndex returns -1 and Math.Max turns that into page
        /// 0. The table must stay sorted ascending for this to hold.
        /// </summary>
        private void cambiarPagina(int paso) => Carrusel.Position = Math.Max(0, Array.FindLastIndex(PrimerPasoDePagina, primero => primero <= paso));

        /// <summary>
        /// With the default true, Play shows and Pause hides, so exactly one of the two is visible
        /// after any call.
        /// </summary>
        private void ActivarBotonesPlay(bool play = true)
        {
            BtnPlay.IsVisible = play;
            BtnPause.IsVisible = !play;
        }

        private async void Anterior_Clicked(object? sender, EventArgs e)
        {
            // Pause is shown while the previous file is requested. After the await, the state the
            // player actually reached decides which button stays visible.
            ActivarBotonesPlay(false);
            await AudioService.PreviousAudioFile(App.Help);
            ActivarBotonesPlay(AudioService.mediaElement.CurrentState != MediaElementState.Playing);
        }

        private async void Play_Clicked(object? sender, EventArgs e)
        {
            ActivarBotonesPlay(false);
            // Steps start at 1, as PrimerPasoDePagina shows, so a counter still at 0 is moved to 1
            // before playing.
            if (App.Help.paso == 0)
                App.Help.paso = 1;
            await AudioService.PlayAudioFile(App.Help.paso, App.Help);
        }

        private async void Pause_Clicked(object? sender, EventArgs e)
        {
            // Play is shown before the pause is awaited, so the button flips at once even if
            // pausing takes time.
            ActivarBotonesPlay();
            await AudioService.PauseAudioFile();
        }

        private async void Siguiente_Clicked(object? sender, EventArgs e)
        {
            // Pause is shown for the skip. Whether Play comes back is left to the step handler,
            // which shows it once the steps run past ultimoPaso with nothing playing.
            ActivarBotonesPlay(false);
            await AudioService.NextAudioFile(App.Help);
        }
    }
}
