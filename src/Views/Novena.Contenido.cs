/*
 * Builds the novena's text as a vertical stack of labels whose text is bound by property name to
 * NovenaVM, running from the opening prayers to the closing verses. CreateNovenaContent calls one
 * of the two label factories for each entry and adds the results to a single VerticalStackLayout
 * in the listed order. Body labels follow the view model's FontSizeValue, while titles keep a
 * fixed size.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using ValviLor.ViewModels;

namespace ValviLor.Views;

public partial class Novena : ContentPage
{
    /// <summary>
    /// These eight labels are kept as fields of the partial page. The rest exist only as locals
    /// inside CreateNovenaContent and can be reached afterwards only through the returned layout.
    /// </summary>
    private Label TituloPaginaMisterio0, TituloPaginaMisterio1, TituloPaginaMisterio2, TituloPaginaMisterio3, Consideracion, Gozo1, Gozo2, Gozo3;

    private VerticalStackLayout CreateNovenaContent()
    {
        // A MAUI view can have only one parent, so each repeat of a prayer gets its own Label
        // bound to the same property: Gloria appears three times, AveMaria four times and Ven
        // three times.
        Label Gloria = CreateLabel(nameof(NovenaVM.Gloria), Color.FromArgb("#8B0000"));
        Label Gloria2 = CreateLabel(nameof(NovenaVM.Gloria), Color.FromArgb("#00008B"));
        TituloPaginaMisterio0 = CreateTitleLabel(nameof(NovenaVM.TituloPaginaMisterio0), Color.FromArgb("#003F91"));
        Label OracionSantisimaVirgen = CreateLabel(nameof(NovenaVM.OracionSantisimaVirgen), Color.FromArgb("#000000"));
        Label AveMaria = CreateLabel(nameof(NovenaVM.AveMaria), Color.FromArgb("#000000"));
        Label AveMaria2 = CreateLabel(nameof(NovenaVM.AveMaria), Color.FromArgb("#000000"));
        Label AveMaria3 = CreateLabel(nameof(NovenaVM.AveMaria), Color.FromArgb("#000000"));
        TituloPaginaMisterio1 = CreateTitleLabel(nameof(NovenaVM.TituloPaginaMisterio1), Color.FromArgb("#003F91"));
        Label OracionSanJose = CreateLabel(nameof(NovenaVM.OracionSanJose), Color.FromArgb("#000000"));
        Label PadreNuestro = CreateLabel(nameof(NovenaVM.PadreNuestro), Color.FromArgb("#00008B"));
        Label AveMaria4 = CreateLabel(nameof(NovenaVM.AveMaria), Color.FromArgb("#000000"));
        Label Gloria3 = CreateLabel(nameof(NovenaVM.Gloria), Color.FromArgb("#8B0000"));
        TituloPaginaMisterio2 = CreateTitleLabel(nameof(NovenaVM.TituloPaginaMisterio2), Color.FromArgb("#003F91"));
        Consideracion = CreateLabel(nameof(NovenaVM.Consideracion), Color.FromArgb("#00008B"));
        TituloPaginaMisterio3 = CreateTitleLabel(nameof(NovenaVM.TituloPaginaMisterio3), Color.FromArgb("#003F91"));
        Gozo1 = CreateLabel(nameof(NovenaVM.Gozo1), Color.FromArgb("#00008B"));
        Label Ven = CreateLabel(nameof(NovenaVM.Ven), Color.FromArgb("#006400"));
        Gozo2 = CreateLabel(nameof(NovenaVM.Gozo2), Color.FromArgb("#00008B"));
        Label Ven2 = CreateLabel(nameof(NovenaVM.Ven), Color.FromArgb("#006400"));
        Gozo3 = CreateLabel(nameof(NovenaVM.Gozo3), Color.FromArgb("#00008B"));
        Label Ven3 = CreateLabel(nameof(NovenaVM.Ven), Color.FromArgb("#006400"));

        // Positions in Children are what index-based access sees: Children[2] is
        // TituloPaginaMisterio0, Children[7] is TituloPaginaMisterio1 and Children[14] is
        // TituloPaginaMisterio3, so reordering this list shifts every later index.
        return new VerticalStackLayout
        {
            Children =
            {
                Gloria,
                Gloria2,
                TituloPaginaMisterio0,
                OracionSantisimaVirgen,
                AveMaria,
                AveMaria2,
                AveMaria3,
                TituloPaginaMisterio1,
                OracionSanJose,
                PadreNuestro,
                AveMaria4,
                Gloria3,
                TituloPaginaMisterio2,
                Consideracion,
                TituloPaginaMisterio3,
                Gozo1,
                Ven,
                Gozo2,
                Ven2,
                Gozo3,
                Ven3,
            }
        };
    }

    /// <summary>
    /// Text and font size are both bindings resolved against the label's BindingContext at run
    /// time. The callers' nameof only guarantees at compile time that the names exist on NovenaVM,
    /// so a context of another type would not find them.
    /// </summary>
    private static Label CreateLabel(string textPath, Color textColor)
    {
        var label = new Label { TextColor = textColor };
        label.SetBinding(Label.TextProperty, textPath);
        label.SetBinding(Label.FontSizeProperty, nameof(NovenaVM.FontSizeValue));
        return label;
    }

    /// <summary>
    /// Titles take their text from the view model but keep the fixed 24-point size instead of
    /// following FontSizeValue.
    /// </summary>
    private static Label CreateTitleLabel(string textPath, Color textColor)
    {
        var label = new Label { TextColor = textColor, FontSize = 24 };
        label.SetBinding(Label.TextProperty, textPath);
        return label;
    }
}
