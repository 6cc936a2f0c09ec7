/*
 * Open the pages behind the main page's help, settings, reflections and history buttons and check
 * their content by label text and count. Labels are read through Etiquetas, which walks the page's
 * layout and any ItemsSource.
 */
using ValviLor.Helpers;
using ValviLor.Strings;
using ValviLor.Views;
using static ValviLor.Tests.Telefono;

namespace ValviLor.Tests;

public class PaginasTests
{
    [Fact]
    public void El_tamano_de_letra_de_los_ajustes_se_guarda_y_lo_usa_la_novena()
    {
        var phone = Arrancar();
        Assert.Contains("[1] TamanoLetra: 24", phone.Input("2"));

        // A value that is not a number is ignored, so the size stays at its default of 24; only a
        // positive integer is saved.
        phone.Input("1 treinta");
        Assert.Equal(24, Settings.Size);
        phone.Input("1 30");
        // Reiniciar first pops the old phone's settings page. The new phone then reads the saved
        // 30, which the novena's labels also use.
        phone = Reiniciar();
        Assert.Contains("[1] TamanoLetra: 30", phone.Input("2"));
        phone.Input("back");
        phone.Input("4");

        Assert.Equal(30, Etiquetas(phone.Top).Single(l => l.Text == Textos.OracionSanJose).FontSize);
        Assert.Equal(30, Settings.Size);
    }

    [Fact]
    public void La_ayuda_muestra_sus_paginas_e_inicio_y_ajustes()
    {
        var phone = Arrancar();

        var screen = phone.Input("1");
        Assert.Contains("Privacidad", screen);
        Assert.Contains(Textos.Privacidad().Split("\r\n")[0], screen);
        Assert.Contains("Términos de uso", phone.Input(">"));
        Assert.Contains("Agradecimientos", phone.Input(">"));
        phone.Input("2");
        Assert.IsType<SettingsPage>(phone.Top);
        phone.Input("back");
        phone.Input("1");
        Assert.IsType<MainPage>(phone.Top);
    }

    [Fact]
    public void Las_consideraciones_muestran_los_nueve_dias_en_orden()
    {
        var phone = Arrancar();
        phone.Input("5");

        var textos = Etiquetas(phone.Top).Select(l => l.Text).ToList();
        // Nine days of three labels each, a heading and two texts, give 27.
        Assert.Equal(27, textos.Count);
        Assert.Equal(["Día Primero", Textos.TextoDia1, Textos.TextoDia1a], textos[..3]);
        Assert.Equal(["Día Noveno", Textos.TextoDia9, Textos.TextoDia9a], textos[24..]);
    }

    [Fact]
    public void La_historia_muestra_los_villancicos_y_las_recetas()
    {
        var phone = Arrancar();
        phone.Input("6");

        var textos = Etiquetas(phone.Top).Select(l => l.Text!).ToList();
        Assert.Equal(Textos.Historia(), textos[0]);
        // Labels 12 to 17 pair each recipe's story with its recipe.
        Assert.Equal(18, textos.Count);
        Assert.StartsWith("TUTAINA", textos[3]);
        Assert.StartsWith("PASTORES VENID", textos[11]);
        Assert.Equal([Textos.RecetaBuHistoria(), Textos.RecetaBU(), Textos.RecetaNaHistoria(), Textos.RecetaNA(), Textos.RecetaHoHistoria(), Textos.RecetaHO()], textos[12..]);
    }
}
