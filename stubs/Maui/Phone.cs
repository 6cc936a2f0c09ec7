// The phone's part, for the text host (stubs/Host) and the tests: it starts the app as a platform does, runs the
// main thread until the work a tap started has ended, shows the page on top as text and taps what the user types.
using System.Collections.Concurrent;
using System.Text;
using CommunityToolkit.Maui.Views;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Hosting;

namespace StandIn;

public sealed class Phone : IPlatformApplication
{
    readonly MainThread mainThread = new();
    readonly List<(View Input, bool Visible)> inputs = [];

    Phone() { }

    public IServiceProvider Services { get; private set; } = null!;
    public Application Application { get; private set; } = null!;
    public NavigationPage Root { get; private set; } = null!;
    public Page Top => Root.CurrentPage;

    public static Phone Start(Func<MauiApp> createMauiApp, string idiom = "Phone")
    {
        DeviceInfo.Idiom = new DeviceIdiom(idiom);
        DeviceDisplay.Current.MainDisplayInfo = idiom == "Tablet" ? new DisplayInfo(1600, 2560, 2) : new DisplayInfo(1080, 2400, 2.75);
        var phone = new Phone();
        phone.mainThread.Run(() =>
        {
            phone.Services = createMauiApp().Services;
            IPlatformApplication.Current = phone;
            phone.Application = phone.Services.GetRequiredService<Application>();
            phone.Root = (NavigationPage)phone.Application.OpenWindow().Page;
        });
        return phone;
    }

    // Runs work on the main thread, as the app's own code would run after a tap.
    public void Run(Action action) => mainThread.Run(action);

    // n taps button n; "n value" sets input n; > and < swipe the carousel; back pops the page.
    public string Input(string line)
    {
        var words = line.Trim().Split(' ', 2);
        var carousel = Descendants(Top).OfType<CarouselView>().FirstOrDefault();
        Screen();
        mainThread.Run(() =>
        {
            if (words[0] == "back")
                Root.PopAsync();
            else if (words[0] is ">" or "<" && carousel != null)
                carousel.Position = Math.Clamp(carousel.Position + (words[0] == ">" ? 1 : -1), 0, carousel.Items.Count - 1);
            else if (int.TryParse(words[0], out var n) && n >= 1 && n <= inputs.Count && inputs[n - 1].Visible)
            {
                if (inputs[n - 1].Input is Entry entry && words.Length > 1)
                    entry.Text = words[1];
                else
                    (inputs[n - 1].Input as Button)?.SendClicked();
            }
            else
                Console.WriteLine($"(nada que hacer con '{line}')");
        });
        return Screen();
    }

    // The page on top: labels, [n] buttons and inputs, the carousel's current item, and the speaker's state.
    public string Screen()
    {
        var screen = new StringBuilder();
        inputs.Clear();
        if (NavigationPage.GetHasNavigationBar(Top) && !string.IsNullOrEmpty(Top.Title))
            screen.AppendLine($"== {Top.Title} ==");
        Show(Top, true, null, screen);
        if (Root.NavigationStack.SelectMany(Descendants).OfType<MediaElement>().FirstOrDefault(m => m.Source != null) is { } player)
            screen.AppendLine($"audio: {player.CurrentState} {player.Source}");
        return screen.ToString();
    }

    void Show(Element element, bool visible, Element? shown, StringBuilder screen)
    {
        visible &= element is not VisualElement { IsVisible: false };
        switch (element)
        {
            case Label label when visible && !string.IsNullOrWhiteSpace(label.Text):
                screen.AppendLine((label == shown ? ">> " : "") + label.Text.Replace("\r\n", "\n").Trim('\n', ' '));
                break;
            case Button button:
                inputs.Add((button, visible));
                // An icon font's glyph cannot be printed: the button is named by its x:Name.
                var caption = button.Text?.Any(c => c >= '\uE000' && c <= '\uF8FF') == true ? button.StyleId : button.Text;
                if (visible)
                    screen.AppendLine($"[{inputs.Count}] {caption}");
                break;
            case Entry entry:
                inputs.Add((entry, visible));
                if (visible)
                    screen.AppendLine($"[{inputs.Count}] {entry.StyleId}: {entry.Text}");
                break;
            case CarouselView carousel when carousel.Items.Count > 0:
                if (visible)
                    screen.AppendLine($"(página {carousel.Position + 1} de {carousel.Items.Count})");
                Show(carousel.Items[carousel.Position], visible, shown, screen);
                break;
            default:
                foreach (var child in element.LogicalChildren)
                    Show(child, visible, (element as ScrollView)?.Shown ?? shown, screen);
                break;
        }
    }

    static IEnumerable<Element> Descendants(Element element) => element.LogicalChildren.SelectMany(Descendants).Prepend(element);

    // A single main thread: it runs every continuation that the work posts until none is pending, counting the
    // async void handlers (taps, commands, property changes) that are still running.
    sealed class MainThread : SynchronizationContext
    {
        readonly BlockingCollection<(SendOrPostCallback Callback, object? State)> queue = [];
        int running;

        public override void Post(SendOrPostCallback d, object? state) => queue.Add((d, state));

        public override void OperationStarted() => Interlocked.Increment(ref running);

        public override void OperationCompleted() => Interlocked.Decrement(ref running);

        public void Run(Action action)
        {
            var previous = Current;
            SetSynchronizationContext(this);
            try
            {
                action();
                while (Volatile.Read(ref running) > 0 || queue.Count > 0)
                {
                    if (!queue.TryTake(out var work, TimeSpan.FromSeconds(10)))
                        throw new TimeoutException("The main thread waited 10 s for work that never came");
                    work.Callback(work.State);
                }
            }
            finally
            {
                SetSynchronizationContext(previous);
            }
        }
    }
}
