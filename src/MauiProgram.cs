/*
 * Builds the MAUI app with App as its root and registers the toolkit's media element for audio
 * playback.
 */
using CommunityToolkit.Maui;

namespace ValviLor;

public static class MauiProgram
{
    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();
        builder.UseMauiApp<App>().UseMauiCommunityToolkitMediaElement();
        return builder.Build();
    }
}
