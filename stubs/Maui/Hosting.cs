// Stand-in for MAUI's app hosting (Microsoft.Maui, Microsoft.Maui.Hosting): the builder that MauiProgram
// uses and the platform application whose services the app reads.
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;

namespace Microsoft.Maui
{
    public interface IPlatformApplication
    {
        static IPlatformApplication? Current { get; set; }

        IServiceProvider Services { get; }
    }
}

namespace Microsoft.Maui.Hosting
{
    public sealed class MauiAppBuilder
    {
        public IServiceCollection Services { get; } = new ServiceCollection();

        public MauiAppBuilder UseMauiApp<TApp>() where TApp : Application
        {
            Services.AddSingleton<Application, TApp>();
            return this;
        }

        public MauiApp Build() => new(Services.BuildServiceProvider());
    }

    public sealed class MauiApp(IServiceProvider services)
    {
        public IServiceProvider Services { get; } = services;

        public static MauiAppBuilder CreateBuilder() => new();
    }
}
