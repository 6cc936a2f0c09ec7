/*
 * Binds the Novena page's labels to NovenaVM properties and makes the carousel's labels measure
 * themselves again. EnlazarEtiquetas binds by property name, so values come from whatever
 * BindingContext the labels inherit. Both refresh methods expect each carousel item to be a
 * ContentView holding a ScrollView holding a VerticalStackLayout, and they skip any item with
 * another shape.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using ValviLor.ViewModels;

namespace ValviLor.Views
{
    public partial class Novena : ContentPage
    {
        /// <summary>
        /// These fields must be assigned before EnlazarEtiquetas runs, because it calls SetBinding
        /// on them directly.
        /// </summary>
        private Label TituloPaginaMisterio4, TituloPaginaMisterio5, Santiguar;

        /// <summary>
        /// Enlaza los textos de la novena y el tamaño de letra con el modelo de vista.
        /// </summary>
        private void EnlazarEtiquetas(Label ven, Label oracionNinoJesus)
        {
            ven.SetBinding(Label.TextProperty, nameof(NovenaVM.Ven));
            // Three labels share FontSizeValue, so one change to it resizes them together; the two
            // title labels get only text.
            ven.SetBinding(Label.FontSizeProperty, nameof(NovenaVM.FontSizeValue));
            TituloPaginaMisterio4.SetBinding(Label.TextProperty, nameof(NovenaVM.TituloPaginaMisterio4));
            oracionNinoJesus.SetBinding(Label.TextProperty, nameof(NovenaVM.OracionNinoJesus));
            oracionNinoJesus.SetBinding(Label.FontSizeProperty, nameof(NovenaVM.FontSizeValue));
            Santiguar.SetBinding(Label.TextProperty, nameof(NovenaVM.Santiguar));
            Santiguar.SetBinding(Label.FontSizeProperty, nameof(NovenaVM.FontSizeValue));
            TituloPaginaMisterio5.SetBinding(Label.TextProperty, nameof(NovenaVM.TituloPaginaMisterio5));
        }

        /// <summary>
        /// Vuelve a medir las etiquetas de todas las páginas del carrusel.
        /// </summary>
        private async void RefrescarEtiquetasCarrusel()
        {
            // Being async void, the method returns to its caller at this await, so the caller
            // cannot await the remeasure or catch its exceptions.
            await Task.Delay(50);

            var paginas = Carrusel.ItemsSource as Array;
            if (paginas != null && paginas.Length > 0)
            {
                for (int i = 0; i < paginas.Length; i++)
                {
                    // Only direct Label children are invalidated; labels nested inside another
                    // layout are not reached.
                    var contenido = ((paginas.GetValue(i) as ContentView)?.Content as ScrollView)?.Content as VerticalStackLayout;
                    if (contenido?.Children != null)
                    {
                        foreach (var etiqueta in contenido.Children.OfType<Label>())
                        {
                            Microsoft.Maui.Controls.ViewExtensions.InvalidateMeasure(etiqueta);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Vuelve a medir las etiquetas de la página visible del carrusel.
        /// </summary>
        private async void RefrescarEtiquetasPaginaActual()
        {
            await Task.Delay(50);

            var paginas = Carrusel.ItemsSource as Array;
            if (paginas != null && paginas.Length > 0)
            {
                int posicion = Carrusel.Position;
                // With 9 pages, a Position of -1 or 9 fails this check and nothing is remeasured.
                if (posicion >= 0 && posicion < paginas.Length)
                {
                    var contenido = ((paginas.GetValue(posicion) as ContentView)?.Content as ScrollView)?.Content as VerticalStackLayout;
                    if (contenido?.Children != null)
                    {
                        foreach (var etiqueta in contenido.Children.OfType<Label>())
                        {
                            Microsoft.Maui.Controls.ViewExtensions.InvalidateMeasure(etiqueta);
                        }
                    }
                }
            }
        }
    }
}
