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
            InitializeComponent();

            BindingContext = new NovenaVM();
            IniciarPaginas();
        }

        // La novena sigue los pasos mientras está en pantalla, también al volver a ella.
        protected override void OnAppearing()
        {
            base.OnAppearing();
            App.Help.PropertyChanged += Help_PropertyChanged;
        }

        // Una página cerrada o tapada deja de seguir los pasos: solo la novena en pantalla atiende el paso tras el último.
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            App.Help.PropertyChanged -= Help_PropertyChanged;
        }

        private async void Help_PropertyChanged(object? sender, PropertyChangedEventArgs e )
        {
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


                AudioHelper model = (AudioHelper)sender;
                Settings.Paso = App.Help.paso;

                if (App.Help.paso > 0 && App.Help.paso <=8 )
                {
                    var primer = ((ItemsView)Carrusel).ItemsSource as IList;
                    var contentView = (primer?.Count > 0) ? primer[0] as ContentView : null;
                    var scrollView = contentView?.Children[0] as ScrollView;

                    if(scrollView != null)
                        {
                        var stackpadre = scrollView?.Children[0] as VerticalStackLayout;
                        if(stackpadre != null)
                        {
                            switch (App.Help.paso) {
                            case 6:
                                var labeltodo6 = stackpadre.Children[4] as Label;
                                await scrollView.ScrollToAsync(labeltodo6, ScrollToPosition.Start, true);
                                break;
                            case 7:
                                var labeltodo7 = stackpadre.Children[6] as Label;
                                await scrollView.ScrollToAsync(labeltodo7, ScrollToPosition.Start, true);
                                break;
                            case 8:
                                var labeltodo8 = stackpadre.Children[8] as Label;
                                await scrollView.ScrollToAsync(labeltodo8, ScrollToPosition.Start, true);
                                break;
                            case 5:
                                var labeltodo5 = stackpadre.Children[2] as Label;
                                await scrollView.ScrollToAsync(labeltodo5, ScrollToPosition.Start, true);
                                break;
                           }
                        }
                    }
                }
                if (App.Help.paso > 8 && App.Help.paso <=13)
                {
                    var segundo = ((ItemsView)Carrusel).ItemsSource as IList;
                    var contentView = (segundo?.Count > 0) ? segundo[1] as ContentView : null;
                    var scrollView = contentView?.Children[0] as ScrollView;

                    if (scrollView != null)
                    {
                        var stackpadre = scrollView?.Children[0] as VerticalStackLayout;
                        if (stackpadre != null)
                        {
                            switch (App.Help.paso)
                            {
                                case 9:
                                    var lab9 = stackpadre.Children[0] as Label;
                                    await scrollView.ScrollToAsync(lab9, ScrollToPosition.Start, true);
                                    break;
                                case 10:
                                    var lab10 = stackpadre.Children[2] as Label;
                                    await scrollView.ScrollToAsync(lab10, ScrollToPosition.Start, true);
                                    break;
                                case 11:
                                    var lab11 = stackpadre.Children[4] as Label;
                                    await scrollView.ScrollToAsync(lab11, ScrollToPosition.Start, true);
                                    break;
                                case 12:
                                    var lab12 = stackpadre.Children[6] as Label;
                                    await scrollView.ScrollToAsync(lab12, ScrollToPosition.Start, true);
                                    break;
                                case 13:
                                    var lab13 = stackpadre.Children[8] as Label;
                                    await scrollView.ScrollToAsync(lab13, ScrollToPosition.Start, true);
                                    break;
                            }
                        }
                    }
                }

                if (App.Help.paso > 14 && App.Help.paso <= 19)
                {
                    var tercer = ((ItemsView)Carrusel).ItemsSource as IList;
                    var contentView = (tercer?.Count > 0) ? tercer[2] as ContentView : null;
                    var scrollView = contentView?.Children[0] as ScrollView;

                    if (scrollView != null)
                    {
                        var stackpadre = scrollView?.Children[0] as VerticalStackLayout;
                        if (stackpadre != null)
                        {
                            switch (App.Help.paso)
                            {
                                case 15:
                                    var lab15 = stackpadre.Children[2] as Label;
                                    await scrollView.ScrollToAsync(lab15, ScrollToPosition.Start, true);
                                    break;
                                case 16:
                                    var lab16 = stackpadre.Children[4] as Label;
                                    await scrollView.ScrollToAsync(lab16, ScrollToPosition.Start, true);
                                    break;
                                case 17:
                                    var lab17 = stackpadre.Children[6] as Label;
                                    await scrollView.ScrollToAsync(lab17, ScrollToPosition.Start, true);
                                    break;
                                case 18:
                                    var lab18 = stackpadre.Children[8] as Label;
                                    await scrollView.ScrollToAsync(lab18, ScrollToPosition.Start, true);
                                    break;
                                case 19:
                                    var lab19 = stackpadre.Children[9] as Label;
                                    await scrollView.ScrollToAsync(lab19, ScrollToPosition.Start, true);
                                    break;

                            }
                        }
                    }
                }

                if(App.Help.paso == 20)
                {
                    var segundo = ((ItemsView)Carrusel).ItemsSource as IList;
                    var contentView = (segundo?.Count > 0) ? segundo[3] as ContentView : null;
                    var scrollView = contentView?.Children[0] as ScrollView;

                    if (scrollView != null)
                    {
                        var stackpadre = scrollView?.Children[0] as VerticalStackLayout;
                        if (stackpadre != null  && App.Help.paso == 20)
                        {
                            var lab20 = stackpadre.Children[2] as Label;
                            await scrollView.ScrollToAsync(lab20, ScrollToPosition.Start, true);
                        }

                    }
                }
                if (App.Help.paso > 20 && App.Help.paso <= 48)
                {
                    var segundo = ((ItemsView)Carrusel).ItemsSource as IList;
                    var contentView = (segundo?.Count > 0) ? segundo[4] as ContentView : null;
                    var scrollView = contentView?.Children[0] as ScrollView;

                    if (scrollView != null)
                    {
                        var stackpadre = scrollView?.Children[0] as VerticalStackLayout;
                        if (stackpadre != null)
                        {
                            switch (App.Help.paso)
                            {
                                case 21:
                                    var lab21 = stackpadre.Children[1] as Label;
                                    await scrollView.ScrollToAsync(lab21, ScrollToPosition.Start, true);
                                    break;
                                case 22:
                                    var lab22 = stackpadre.Children[1] as Label;
                                    await scrollView.ScrollToAsync(lab22, ScrollToPosition.Start, true);
                                    break;
                                case 23:
                                    var lab23 = stackpadre.Children[3] as Label;
                                    await scrollView.ScrollToAsync(lab23, ScrollToPosition.Start, true);
                                    break;
                                case 25:
                                    var lab25 = stackpadre.Children[5] as Label;
                                    await scrollView.ScrollToAsync(lab25, ScrollToPosition.Start, true);
                                    break;
                                case 27:
                                    var lab27 = stackpadre.Children[8] as Label;
                                    await scrollView.ScrollToAsync(lab27, ScrollToPosition.Start, true);
                                    break;
                                case 29:
                                    var lab29 = stackpadre.Children[11] as Label;
                                    await scrollView.ScrollToAsync(lab29, ScrollToPosition.Start, true);
                                    break;
                                case 31:
                                    var lab31 = stackpadre.Children[14] as Label;
                                    await scrollView.ScrollToAsync(lab31, ScrollToPosition.Start, true);
                                    break;
                                case 33:
                                    var lab33 = stackpadre.Children[17] as Label;
                                    await scrollView.ScrollToAsync(lab33, ScrollToPosition.Start, true);
                                    break;
                                case 35:
                                    var lab35 = stackpadre.Children[20] as Label;
                                    await scrollView.ScrollToAsync(lab35, ScrollToPosition.Start, true);
                                    break;
                                case 37:
                                    var lab37 = stackpadre.Children[23] as Label;
                                    await scrollView.ScrollToAsync(lab37, ScrollToPosition.Start, true);
                                    break;
                                case 39:
                                    var lab39 = stackpadre.Children[26] as Label;
                                    await scrollView.ScrollToAsync(lab39, ScrollToPosition.Start, true);
                                    break;
                                case 41:
                                    var lab41 = stackpadre.Children[29] as Label;
                                    await scrollView.ScrollToAsync(lab41, ScrollToPosition.Start, true);
                                    break;
                                case 43:
                                    var lab43 = stackpadre.Children[32] as Label;
                                    await scrollView.ScrollToAsync(lab43, ScrollToPosition.Start, true);
                                    break;
                                case 45:
                                    var lab45 = stackpadre.Children[35] as Label;
                                    await scrollView.ScrollToAsync(lab45, ScrollToPosition.Start, true);
                                    break;
                                case 47:
                                    var lab47 = stackpadre.Children[38] as Label;
                                    await scrollView.ScrollToAsync(lab47, ScrollToPosition.Start, true);
                                    break;

                            }
                        }

                    }
                }
                if (App.Help.paso >= 51 && App.Help.paso <= 55)
                {
                    var tercer = ((ItemsView)Carrusel).ItemsSource as IList;
                    var contentView = (tercer?.Count > 0) ? tercer[5] as ContentView : null;
                    var scrollView = contentView?.Children[0] as ScrollView;

                    if (scrollView != null)
                    {
                        var stackpadre = scrollView?.Children[0] as VerticalStackLayout;
                        if (stackpadre != null)
                        {
                            switch (App.Help.paso)
                            {
                                case 51:
                                    var lab51 = stackpadre.Children[2] as Label;
                                    await scrollView.ScrollToAsync(lab51, ScrollToPosition.Start, true);
                                    break;
                                case 52:
                                    var lab52 = stackpadre.Children[4] as Label;
                                    await scrollView.ScrollToAsync(lab52, ScrollToPosition.Start, true);
                                    break;
                            }
                        }

                    }
                }


                cambiarPagina(App.Help.paso);
                if(App.Help.paso > ultimoPaso && AudioService.mediaElement.CurrentState != MediaElementState.Playing)
                {
                    ActivarBotonesPlay();
                    App.Help.paso = 1;
                    cambiarPagina(1);

                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Error: {ex.Message}");

            }
        }

        // Primer paso de cada página del carrusel; un paso entre dos páginas queda en la anterior.
        private static readonly int[] PrimerPasoDePagina = [1, 9, 15, 20, 21, 51];

        private void cambiarPagina(int paso) => Carrusel.Position = Math.Max(0, Array.FindLastIndex(PrimerPasoDePagina, primero => primero <= paso));

        private void ActivarBotonesPlay(bool play = true)
        {
            BtnPlay.IsVisible = play;
            BtnPause.IsVisible = !play;
        }

        private async void Anterior_Clicked(object? sender, EventArgs e)
        {
            ActivarBotonesPlay(false);
            await AudioService.PreviousAudioFile(App.Help);
            ActivarBotonesPlay(AudioService.mediaElement.CurrentState != MediaElementState.Playing);
        }

        private async void Play_Clicked(object? sender, EventArgs e)
        {
            ActivarBotonesPlay(false);
            if (App.Help.paso == 0)
                App.Help.paso = 1;
            await AudioService.PlayAudioFile(App.Help.paso, App.Help);
        }

        private async void Pause_Clicked(object? sender, EventArgs e)
        {
            ActivarBotonesPlay();
            await AudioService.PauseAudioFile();
        }

        private async void Siguiente_Clicked(object? sender, EventArgs e)
        {
            ActivarBotonesPlay(false);
            await AudioService.NextAudioFile(App.Help);
        }
    }
}
