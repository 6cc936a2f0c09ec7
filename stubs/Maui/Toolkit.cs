// Stand-in for CommunityToolkit.Maui's MediaElement and Plugin.AdMob. The device's player is not rebuilt:
// MediaElement keeps its Source and moves CurrentState as a player would; nothing is heard. No ad is shown.
using CommunityToolkit.Maui.Core.Primitives;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Hosting;

namespace CommunityToolkit.Maui
{
    public static class AppBuilderExtensions
    {
        internal static bool MediaElementRegistered;

        public static MauiAppBuilder UseMauiCommunityToolkitMediaElement(this MauiAppBuilder builder)
        {
            MediaElementRegistered = true;
            return builder;
        }
    }
}

namespace CommunityToolkit.Maui.Core.Primitives
{
    public enum MediaElementState { None, Opening, Buffering, Playing, Paused, Stopped, Failed }
}

namespace CommunityToolkit.Maui.Views
{
    public class MediaSource
    {
        readonly string name;

        MediaSource(string name) => this.name = name;

        public static MediaSource FromResource(string path) => new(path);

        public override string ToString() => name;
    }

    public class MediaElement : View
    {
        public MediaElement()
        {
            if (!AppBuilderExtensions.MediaElementRegistered)
                throw new InvalidOperationException("Call UseMauiCommunityToolkitMediaElement() on the MauiAppBuilder to use MediaElement");
        }

        public MediaSource? Source { get; set; }
        /// <summary>
        /// Stored but never acted on. The toolkit's player starts playing once the source has
        /// loaded.
        /// </summary>
        public bool ShouldAutoPlay { get; set; }
        public MediaElementState CurrentState { get; private set; } = MediaElementState.None;

        /// <summary>
        /// Jumps straight to Playing. The toolkit's player passes through Opening and Buffering
        /// first.
        /// </summary>
        public void Play() => CurrentState = Source is null ? CurrentState : MediaElementState.Playing;

        public void Pause() => CurrentState = CurrentState == MediaElementState.Playing ? MediaElementState.Paused : CurrentState;

        public void Stop() => CurrentState = MediaElementState.Stopped;
    }
}

namespace Plugin.AdMob
{
    public interface IConsentInformation { }

    public interface IAppOpenAd
    {
        void Show();
    }
}

namespace Plugin.AdMob.Services
{
    public interface IAppOpenAdService { }
}
