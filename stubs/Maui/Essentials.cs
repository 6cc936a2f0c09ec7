// Stand-in for the MAUI Essentials members the app calls: the device (set by stubs' Phone), its display,
// the app's version and its preferences, kept in a small file beside the program as a phone keeps them.
using System.Globalization;

namespace Microsoft.Maui.Devices
{
    public readonly record struct DeviceIdiom(string Name)
    {
        public static DeviceIdiom Phone { get; } = new("Phone");
        public static DeviceIdiom Tablet { get; } = new("Tablet");

        public override string ToString() => Name;
    }

    public readonly record struct DevicePlatform(string Name)
    {
        public static DevicePlatform Android { get; } = new("Android");

        public override string ToString() => Name;
    }

    public static class DeviceInfo
    {
        public static DeviceIdiom Idiom { get; internal set; } = DeviceIdiom.Phone;
        /// <summary>
        /// The platform is always Android in this stub, unlike MAUI, where it reports the platform
        /// the app is running on.
        /// </summary>
        public static DevicePlatform Platform { get; internal set; } = DevicePlatform.Android;
    }

    public readonly record struct DisplayInfo(double Width, double Height, double Density);

    public class DisplayInfoChangedEventArgs(DisplayInfo displayInfo) : EventArgs
    {
        public DisplayInfo DisplayInfo { get; } = displayInfo;
    }

    public class DeviceDisplay
    {
        public static DeviceDisplay Current { get; } = new();

        public DisplayInfo MainDisplayInfo
        {
            get;
            internal set { field = value; MainDisplayInfoChanged?.Invoke(this, new DisplayInfoChangedEventArgs(value)); }
        }

        public event EventHandler<DisplayInfoChangedEventArgs>? MainDisplayInfoChanged;
    }
}

namespace Microsoft.Maui.ApplicationModel
{
    public static class AppInfo
    {
        /// <summary>
        /// Reads the version of the current Application's assembly, cut to three parts, or gives
        /// empty when there is no application. MAUI reads the app package's version.
        /// </summary>
        public static string VersionString => Controls.Application.Current?.GetType().Assembly.GetName().Version?.ToString(3) ?? "";
    }
}

namespace Microsoft.Maui.Storage
{
    public static class Preferences
    {
        static readonly string File = Path.Combine(AppContext.BaseDirectory, "preferences.txt");

        static Dictionary<string, string> Load() => System.IO.File.Exists(File)
            ? System.IO.File.ReadAllLines(File).Select(line => line.Split('\t', 2)).ToDictionary(pair => pair[0], pair => pair[1])
            : [];

        public static T Get<T>(string key, T defaultValue)
            => Load().TryGetValue(key, out var text) ? (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture) : defaultValue;

        public static void Set<T>(string key, T value)
        {
            var all = Load();
            all[key] = Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
            System.IO.File.WriteAllLines(File, all.Select(pair => $"{pair.Key}\t{pair.Value}"));
        }

        public static void Clear() => System.IO.File.Delete(File);
    }
}
