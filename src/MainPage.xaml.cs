using ValviLor.ViewModels;
using Plugin.AdMob.Services;
using ValviLor.Services.AudioServices;

/// <summary>
/// MainPage contiene la interfaz de usuario principal de la aplicación.
/// </summary>
namespace ValviLor
{
    public partial class MainPage : ContentPage
    {
        /// <summary>
        /// Referencia al ViewModel que maneja la lógica de negocio.
        /// </summary>
        readonly MainPageVM vm;

        /// <summary>
        /// Servicio de anuncios AdMob de apertura de la aplicación.
        /// </summary>
        readonly IAppOpenAdService _appOpenAdService;

        /// <summary>
        /// Instancia del servicio del Audio, para la reproducción de fondo en la app.
        /// </summary>
        readonly AudioService _audioService = new AudioService();

        /// <summary>
        /// Constructor de la página principal. Inicializa el ViewModel y conecta
        /// la interfaz de usuario con el servicio de audio para reproducción musical.
        /// </summary>
        public MainPage()
        {
            // Inicializar componentes de la interfaz definidos en XAML
            InitializeComponent();

            // Ocultar barra de navegación
            NavigationPage.SetHasNavigationBar(this, false);

            // Crear e inicializar el ViewModel
            vm = new MainPageVM();

            // Establecer el contexto de datos para data binding
            this.BindingContext = vm;

            // Configurar el servicio de audio con el elemento multimedia de la página
            _audioService.SetPlayer(mediaElementCore);
        }

        /// <summary>
        /// Se ejecuta cuando la página aparece en pantalla.
        /// </summary>
        protected override void OnAppearing()
        {
            // Keep the base call so the page's standard appearing handling still runs before
            // anything added to this override.
            base.OnAppearing();
        }

        /// <summary>
        /// Se ejecuta cuando la página deja de mostrarse.
        /// </summary>
        protected override void OnDisappearing()
        {
            // Keep the base call so the page's standard disappearing handling still runs alongside
            // anything added to this override.
            base.OnDisappearing();
        }

        /// <summary>
        /// Actualiza la capacidad para solicitar anuncios.
        /// </summary>
        private static void UpdateCanRequestAds()
        {
        }

        /// <summary>
        /// Evento que se dispara cuando la información de consentimiento se actualiza.
        /// </summary>
        /// <param name="sender">El objeto que dispara el evento.</param>
        /// <param name="e">La información de consentimiento actualizada.</param>
        private void OnConsentInfoUpdated(object? sender, Plugin.AdMob.IConsentInformation e)
        {
            // The consent data in e is not passed on because UpdateCanRequestAds takes no
            // arguments, so every consent update, including a repeated one, leads to the same
            // call.
            UpdateCanRequestAds();
        }

        /// <summary>
        /// Evento que se dispara cuando un anuncio de banner se ha cargado exitosamente.
        /// </summary>
        /// <param name="sender">El objeto que dispara el evento.</param>
        /// <param name="e">Los argumentos del evento.</param>
        private void BannerAd_OnAdLoaded(object? sender, EventArgs e)
        {
        }

        /// <summary>
        /// Se ejecuta cuando un anuncio "App Open" ha cargado exitosamente en la aplicación.
        /// </summary>
        /// <param name="sender">El objeto que invoca el evento (se espera que implemente IAppOpenAd).</param>
        /// <param name="e">Argumentos adicionales del evento.</param>
        private void AppOpenAd_OnAdLoaded(object? sender, EventArgs e)
        {
            // Verifica si el objeto es un IAppOpenAd y, si es así, lo muestra.
            (sender as Plugin.AdMob.IAppOpenAd)?.Show();
        }

        /// <summary>
        /// Se ejecuta cuando un anuncio "App Open" recibe una impresión (es visualizado por el usuario) en la aplicación.
        /// </summary>
        /// <param name="sender">El objeto que invoca el evento (se espera que implemente IAppOpenAd).</param>
        /// <param name="e">Argumentos adicionales del evento.</param>
        private void AppOpenAd_OnAdImpression(object? sender, EventArgs e)
        {
        }

        /// <summary>
        /// Se ejecuta cuando un anuncio "App Open" es cerrado por el usuario en la aplicación.
        /// </summary>
        /// <param name="sender">El objeto que invoca el evento (se espera que implemente IAppOpenAd).</param>
        /// <param name="e">Argumentos adicionales del evento.</param>
        private void AppOpenAd_OnAdDismissed(object? sender, EventArgs e)
        {
        }

        /// <summary>
        /// Se ejecuta cuando un anuncio nativo se ha cargado exitosamente en la aplicación.
        /// </summary>
        /// <param name="sender">El objeto que invoca el evento (se espera que implemente INativeAd).</param>
        /// <param name="e">Argumentos adicionales del evento.</param>
        private void NativeAdView_OnAdLoaded(object? sender, EventArgs e)
        {
        }

        /// <summary>
        /// Se ejecuta cuando un anuncio nativo recibe una impresión (es visualizado por el usuario) en la aplicación.
        /// </summary>
        /// <param name="sender">El objeto que invoca el evento (se espera que implemente INativeAd).</param>
        /// <param name="e">Argumentos adicionales del evento.</param>
        private void NativeAdView_OnAdImpression(object? sender, EventArgs e)
        {
        }

        /// <summary>
        /// Se ejecuta cuando un anuncio nativo es clickeado por el usuario en la aplicación.
        /// </summary>
        /// <param name="sender">El objeto que invoca el evento (se espera que implemente INativeAd).</param>
        /// <param name="e">Argumentos adicionales del evento.</param>
        private void NativeAdView_OnAdClicked(object? sender, EventArgs e)
        {
        }

        /// <summary>
        /// Se ejecuta cuando un anuncio nativo se ha abierto en la aplicación.
        /// </summary>
        /// <param name="sender">El objeto que invoca el evento (se espera que implemente INativeAd).</param>
        /// <param name="e">Argumentos adicionales del evento.</param>
        private void NativeAdView_OnAdOpened(object? sender, EventArgs e)
        {
        }

        /// <summary>
        /// Se ejecuta cuando un anuncio nativo se ha deslizado en la aplicación.
        /// </summary>
        /// <param name="sender">El objeto que invoca el evento (se espera que implemente INativeAd).</param>
        /// <param name="e">Argumentos adicionales del evento.</param>
        private void NativeAdView_OnAdSwiped(object? sender, EventArgs e)
        {
        }

        /// <summary>
        /// Se ejecuta cuando un anuncio nativo se cierra en la aplicación.
        /// </summary>
        /// <param name="sender">El objeto que invoca el evento (se espera que implemente INativeAd).</param>
        /// <param name="e">Argumentos adicionales del evento.</param>
        private void NativeAdView_OnAdClosed(object? sender, EventArgs e)
        {
        }
    }
}
