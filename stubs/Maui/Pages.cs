// Stand-in for MAUI's pages, navigation, windows and application (Microsoft.Maui.Controls).
namespace Microsoft.Maui
{
    public interface IActivationState { }
}

namespace Microsoft.Maui.Controls
{
    public interface INavigation
    {
        IReadOnlyList<Page> NavigationStack { get; }
        Task PushAsync(Page page);
        Task<Page?> PopAsync();
    }

    public class Page : VisualElement
    {
        public string? Title { get; set; }

        /// <summary>
        /// The stub throws for a page outside a NavigationPage. MAUI still gives that page a
        /// navigation object.
        /// </summary>
        public virtual INavigation Navigation => (Parent as Page)?.Navigation ?? throw new InvalidOperationException("The page is not in a NavigationPage");

        protected virtual void OnAppearing() { }

        protected virtual void OnDisappearing() { }

        internal void SendAppearing() => OnAppearing();

        internal void SendDisappearing() => OnDisappearing();
    }

    public class ContentPage : Page
    {
        public View? Content
        {
            get;
            set { field = value; value?.Parent = this; }
        }

        internal override IEnumerable<Element> LogicalChildren => Content is null ? [] : [Content];
    }

    public class NavigationPage : Page, INavigation
    {
        public static readonly BindableProperty HasNavigationBarProperty = BindableProperty.Create("HasNavigationBar", typeof(bool), typeof(NavigationPage), true);

        readonly List<Page> stack = [];

        public NavigationPage(Page root) => Push(root);

        public static void SetHasNavigationBar(BindableObject page, bool value) => page.SetValue(HasNavigationBarProperty, value);

        public static bool GetHasNavigationBar(BindableObject page) => (bool)page.GetValue(HasNavigationBarProperty)!;

        public override INavigation Navigation => this;

        public IReadOnlyList<Page> NavigationStack => stack;

        public Page CurrentPage => stack[^1];

        void Push(Page page)
        {
            stack.Add(page);
            page.Parent = this;
        }

        /// <summary>
        /// Completes at once with no animation. MAUI's task finishes only after the push has been
        /// carried out on the platform.
        /// </summary>
        public Task PushAsync(Page page)
        {
            CurrentPage.SendDisappearing();
            Push(page);
            page.SendAppearing();
            return Task.CompletedTask;
        }

        public Task<Page?> PopAsync()
        {
            if (stack.Count < 2)
                return Task.FromResult<Page?>(null);
            var page = CurrentPage;
            stack.Remove(page);
            page.SendDisappearing();
            CurrentPage.SendAppearing();
            return Task.FromResult<Page?>(page);
        }
    }

    public class Window : Element
    {
        public Window(Page page)
        {
            Page = page;
            page.Parent = this;
        }

        public Page Page { get; }
    }

    public class Application : Element
    {
        readonly List<Window> windows = [];

        public Application() => Current = this;

        public static Application? Current { get; private set; }

        public ResourceDictionary Resources { get; } = [];

        public IReadOnlyList<Window> Windows => windows;

        /// <summary>
        /// Always throws here. MAUI's version builds a window from MainPage when one is set.
        /// </summary>
        protected virtual Window CreateWindow(IActivationState? activationState) => throw new NotImplementedException();

        // What the platform does when the app starts: it asks the application for its window.
        internal Window OpenWindow()
        {
            var window = CreateWindow(null);
            windows.Add(window);
            window.Parent = this;
            return window;
        }
    }
}
