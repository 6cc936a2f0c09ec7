namespace ValviLor.Helpers;

/// <summary>
/// Las medidas de la pantalla principal, en unidades independientes de la densidad.
/// </summary>
public static class DisplayHelper
{
    public static double GetScreenWidthInDp() => DeviceDisplay.Current.MainDisplayInfo.Width / GetScreenDensity();

    public static double GetScreenHeightInDp() => DeviceDisplay.Current.MainDisplayInfo.Height / GetScreenDensity();

    public static double GetScreenDensity() => DeviceDisplay.Current.MainDisplayInfo.Density;
}
