/*
 * Supplies the texts for one sitting of the novena. Each property gets its value once, when the
 * instance is created, from the shared Textos strings and the font-size setting. The consideration
 * and its title depend on Textos.Dia, which MainPageVM sets. An instance therefore shows whichever
 * day was stored at the moment it was built.
 */
using ValviLor.Helpers;
using ValviLor.Strings;
using ValviLor.ViewModel;

namespace ValviLor.ViewModels;

public class NovenaVM : BaseViewModel
{
    /// <summary>
    /// La consideración de cada día de la novena, del Primero al Noveno, en sus dos partes.
    /// </summary>
    public static readonly string[][] Consideraciones =
    [
        [Textos.TextoDia1, Textos.TextoDia1a], [Textos.TextoDia2, Textos.TextoDia2a], [Textos.TextoDia3, Textos.TextoDia3a],
        [Textos.TextoDia4, Textos.TextoDia4a], [Textos.TextoDia5, Textos.TextoDia5a], [Textos.TextoDia6, Textos.TextoDia6a],
        [Textos.TextoDia7, Textos.TextoDia7a], [Textos.TextoDia8, Textos.TextoDia8a], [Textos.TextoDia9, Textos.TextoDia9a],
    ];

    /// <summary>
    /// The size is read once, so a size changed later in the settings only affects instances
    /// created after the change.
    /// </summary>
    public string FontSizeValue { get; set; } = Convert.ToInt32(Settings.Size).ToString();
    public string Santiguar { get; set; } = Textos.Santiguar;
    public string Gloria { get; set; } = Textos.Gloria1 + Textos.Gloria2;
    public string AveMaria { get; set; } = Textos.AveMaria1 + Textos.AveMaria2;
    public string PadreNuestro { get; set; } = Textos.PadreNuestro1 + Textos.PadreNuestro2;
    public string OracionTodosLosDias { get; set; } = Textos.OracionTodosLosDias;
    public string OracionSantisimaVirgen { get; set; } = Textos.OracionSantisimaVirgen;
    public string OracionSanJose { get; set; } = Textos.OracionSanJose;
    public string OracionNinoJesus { get; set; } = Textos.OracionNinoJesus;
    /// <summary>
    /// Finds the position of Textos.Dia in MainPageVM.Dias and joins that day's two parts with no
    /// separator. "Tercero" gives index 2, so the text is TextoDia3 followed by TextoDia3a. An
    /// unknown day gives -1, which Math.Max turns into 0, the first day's text.
    /// </summary>
    public string Consideracion { get; set; } = string.Concat(Consideraciones[Math.Max(0, Array.IndexOf(MainPageVM.Dias, Textos.Dia))]);
    public string Ven { get; set; } = Textos.Coro;
    /// <summary>
    /// Each GozoN property reads Textos.Gozo(N-1). Gozo1 is Textos.Gozo0 and Gozo13 is
    /// Textos.Gozo12, thirteen in all.
    /// </summary>
    public string Gozo1 { get; set; } = Textos.Gozo0;
    public string Gozo2 { get; set; } = Textos.Gozo1;
    public string Gozo3 { get; set; } = Textos.Gozo2;
    public string Gozo4 { get; set; } = Textos.Gozo3;
    public string Gozo5 { get; set; } = Textos.Gozo4;
    public string Gozo6 { get; set; } = Textos.Gozo5;
    public string Gozo7 { get; set; } = Textos.Gozo6;
    public string Gozo8 { get; set; } = Textos.Gozo7;
    public string Gozo9 { get; set; } = Textos.Gozo8;
    public string Gozo10 { get; set; } = Textos.Gozo9;
    public string Gozo11 { get; set; } = Textos.Gozo10;
    public string Gozo12 { get; set; } = Textos.Gozo11;
    public string Gozo13 { get; set; } = Textos.Gozo12;
    public string TituloPaginaMisterio0 { get; set; } = "Oración a la Santísima Virgen";
    public string TituloPaginaMisterio1 { get; set; } = "Oración a San José";
    /// <summary>
    /// The title uses the day stored when this instance was created, matching the Consideracion
    /// text above.
    /// </summary>
    public string TituloPaginaMisterio2 { get; set; } = $"Consideración para el día {Textos.Dia}";
    public string TituloPaginaMisterio3 { get; set; } = "Gozos";
    public string TituloPaginaMisterio4 { get; set; } = "Oración al Niño Jesús";
    public string TituloPaginaMisterio5 { get; set; } = "Por la señal de la Santa Cruz";
}
