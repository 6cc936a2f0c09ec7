using ValviLor.Helpers;
using ValviLor.ViewModels;
using ValviLor.Views;
using static ValviLor.Tests.Telefono;

namespace ValviLor.Tests;

public class MainPageTests
{
    [Fact]
    public void Arranca_en_la_pagina_principal_con_los_textos_de_su_modelo()
    {
        var phone = Arrancar();

        var page = Assert.IsType<MainPage>(phone.Top);
        var vm = Assert.IsType<MainPageVM>(page.BindingContext);
        var screen = phone.Screen();
        // Screen numbers every button, hidden or not, so the hidden continue button still takes
        // number 3 and the list jumps from [2] to [4]; the icon buttons print their x:Name instead
        // of their glyph.
        foreach (var texto in new[] { "Novena de Aguinaldos", "con Audio", vm.TextoNovena, vm.TextoNovenaWelcome, "[1] btnHelp", "[2] btnSettings",
                     "[4] Recemos la novena", "[5] Consideraciones día a día", "[6] Historia, Villancicos y Recetas", vm.Version })
            Assert.Contains(texto, screen);
        Assert.DoesNotContain("Continuar la novena", screen);
        Assert.Equal("24", Etiquetas(page).Single(l => l.Text == vm.TextoNovena).FontSize.ToString());
    }

    [Theory]
    [InlineData("1", typeof(CarruselMvvmStart))]
    [InlineData("2", typeof(SettingsPage))]
    [InlineData("4", typeof(Novena))]
    [InlineData("5", typeof(LecturaPage))]
    [InlineData("6", typeof(LecturaPage))]
    public void Cada_boton_abre_su_pagina_y_atras_vuelve(string boton, Type pagina)
    {
        var phone = Arrancar();

        phone.Input(boton);
        Assert.IsType(pagina, phone.Top);
        phone.Input("back");
        Assert.IsType<MainPage>(phone.Top);
    }

    [Fact]
    public void Continuar_aparece_con_un_paso_guardado_y_abre_la_novena_en_su_pagina()
    {
        var phone = Arrancar();
        phone.Input("4");
        phone.Run(() => App.Help.paso = 20);

        // Reiniciar keeps the preferences, so step 20, saved while the novena was open, comes back
        // after the restart. It shows the continue button, which opens the novena on carousel page
        // 4.
        phone = Reiniciar();
        Assert.Equal(20, Settings.Paso);
        Assert.Contains("[3] Continuar la novena", phone.Screen());
        Assert.Contains("(página 4 de 6)", phone.Input("3"));
        Assert.Equal(20, App.Help.paso);
    }

    [Theory]
    [InlineData(15, "Primero")]
    [InlineData(16, "Primero")]
    [InlineData(20, "Quinto")]
    [InlineData(24, "Noveno")]
    [InlineData(25, "Primero")]
    public void El_dia_de_la_novena_sigue_la_fecha(int dia, string esperado)
        => Assert.Equal(esperado, MainPageVM.DiaDeNovena(new DateTime(2026, 12, dia)));
}
