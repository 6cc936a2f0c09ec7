/*
 * Check the novena page against the shared step in App.Help. Setting paso on the main thread moves
 * the carousel to the page holding that step and saves it to Settings.Paso. The audio buttons move
 * the same step and drive the static AudioService player, whose state and source the tests read
 * directly.
 */
using System.Globalization;
using CommunityToolkit.Maui.Core.Primitives;
using ValviLor.Helpers;
using ValviLor.Services.AudioServices;
using static ValviLor.Tests.Telefono;

namespace ValviLor.Tests;

public class NovenaTests
{
    // The carousel's page of each step: 1-8, 9-14, 15-19, 20, 21-50, 51-52.
    static int Pagina(int paso) => paso <= 8 ? 1 : paso <= 14 ? 2 : paso <= 19 ? 3 : paso == 20 ? 4 : paso <= 50 ? 5 : 6;

    [Fact]
    public void Cada_paso_lleva_el_carrusel_a_su_pagina_y_tras_el_ultimo_vuelve_al_primero()
    {
        var phone = Arrancar();
        // Console output goes to a StringWriter during the loop, so any "Error:" line written
        // while stepping can be checked at the end.
        var (consola, salida) = (Console.Out, new StringWriter());
        Console.SetOut(salida);
        Assert.Contains("(página 1 de 6)", phone.Input("4"));

        for (var paso = 1; paso <= AudioHelper.ultimoPaso; paso++)
        {
            phone.Run(() => App.Help.paso = paso);
            var screen = phone.Screen();
            // For example, step 20 is alone on page 4 and step 51 lands on page 6; from step 5 on,
            // a label is also marked with >> as the one shown.
            Assert.Contains($"(página {Pagina(paso)} de 6)", screen);
            if (paso >= 5)
                Assert.Contains(">> ", screen);
        }
        Assert.Equal(AudioHelper.ultimoPaso, Settings.Paso);
        phone.Run(() => App.Help.paso = AudioHelper.ultimoPaso + 1);
        Console.SetOut(consola);

        Assert.Equal(1, App.Help.paso);
        Assert.Contains("(página 1 de 6)", phone.Screen());
        Assert.DoesNotContain("Error:", salida.ToString());
    }

    [Fact]
    public void Al_volver_a_la_novena_tapada_por_otra_pagina_sigue_los_pasos()
    {
        var phone = Arrancar();
        phone.Input("4");
        // SettingsPage is pushed over the novena and popped, and the novena must still follow the
        // step: 9 is the first step of page 2.
        phone.Run(() => phone.Top.Navigation.PushAsync(new Views.SettingsPage()));
        phone.Input("back");

        phone.Run(() => App.Help.paso = 9);

        Assert.Contains("(página 2 de 6)", phone.Screen());
        Assert.Equal(9, Settings.Paso);
    }

    [Theory]
    [InlineData("en-US")]
    [InlineData("fil-PH")]
    public void En_tableta_los_gozos_4_a_13_se_leen_en_el_idioma_del_dispositivo(string idioma)
    {
        var cultura = CultureInfo.CurrentCulture;
        // The culture is switched only for this test and restored in finally, since all tests
        // share one process with parallelization off.
        CultureInfo.CurrentCulture = new CultureInfo(idioma);
        try
        {
            var phone = Arrancar("Tablet");
            phone.Input("4");
            var textos = Etiquetas(phone.Top).Select(l => l.Text).ToList();
            var (gozo4, gozo13) = idioma == "en-US" ? (Views.Novena4.Textoen, Views.Novena13.Textoen) : (Views.Novena4.Textoph, Views.Novena13.Textoph);
            Assert.Contains(gozo4, textos);
            Assert.Contains(gozo13, textos);
            Assert.DoesNotContain(Strings.Textos.Gozo3, textos);
            Assert.Contains(Strings.Textos.Gozo0, textos);
        }
        finally
        {
            CultureInfo.CurrentCulture = cultura;
        }
    }

    [Fact]
    public void Los_botones_de_audio_recorren_los_pasos()
    {
        var phone = Arrancar();
        phone.Input("4");

        phone.Input("2");
        // Play from step 0 starts the first recording, index 0 of ListaAudios. Four taps on next
        // then reach step 5 and index 4, so the recording index trails the step by one.
        Assert.Equal(MediaElementState.Playing, AudioService.mediaElement.CurrentState);
        Assert.Equal(App.Help.ListaAudios[0], AudioService.mediaElement.Source!.ToString());
        for (var i = 0; i < 4; i++)
            phone.Input("4");
        Assert.Equal(5, App.Help.paso);
        Assert.Equal(App.Help.ListaAudios[4], AudioService.mediaElement.Source!.ToString());
        Assert.Contains(">> Oración para todos los días", phone.Screen());
        phone.Input("1");
        Assert.Equal(4, App.Help.paso);

        // Previous leaves step 0 unchanged, and next from the last step wraps to step 1 and page
        // 1.
        phone.Run(() => App.Help.paso = 0);
        phone.Input("1");
        Assert.Equal(0, App.Help.paso);

        phone.Run(() => App.Help.paso = AudioHelper.ultimoPaso);
        var screen = phone.Input("4");
        Assert.Equal(1, App.Help.paso);
        Assert.Contains("(página 1 de 6)", screen);
        Assert.Contains("[2] Reproducir", screen);
    }

    [Fact]
    public void Pausa_detiene_el_audio_y_vuelve_a_mostrar_reproducir()
    {
        var phone = Arrancar();
        phone.Input("4");
        Assert.Contains("[3] Pausa", phone.Input("2"));

        var screen = phone.Input("3");

        Assert.Equal(MediaElementState.Paused, AudioService.mediaElement.CurrentState);
        Assert.Contains("[2] Reproducir", screen);
        Assert.DoesNotContain("[3] Pausa", screen);
    }
}
