namespace ValviLor.Views;

/// <summary>
/// La ayuda: las páginas de SupportPageVM en un carrusel, con los botones de inicio y de ajustes.
/// </summary>
public partial class CarruselMvvmStart : ContentPage
{
    public CarruselMvvmStart()
    {
        // All pages and buttons come from the page's XAML.
        InitializeComponent();
    }
}
