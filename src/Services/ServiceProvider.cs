/*
 * Shortcuts resolving services from the running application's dependency-injection container.
 */
using Microsoft.Extensions.DependencyInjection;

namespace ValviLor.Services;

internal static class ServiceProvider
{
    public static TService? GetService<TService>()
        => Current.GetService<TService>();

    public static TService GetRequiredService<TService>() where TService : notnull
                                          => Current.GetRequiredService<TService>();

    /// <summary>
    /// Each access rereads the current application, so with none running calls fail here instead of
    /// returning null.
    /// </summary>
    public static IServiceProvider Current =>
        (IPlatformApplication.Current ?? throw new InvalidOperationException("Cannot resolve current application.")).Services;
}
