// Stand-in for Xamarin.Forms (not served here): the object model the app runs on; no renderer.
// Application, pages and navigation (stacks, modal stack, tabs, flyout) with Appearing/Disappearing as pages show and hide.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;
using Xamarin.Forms.PlatformConfiguration;

namespace Xamarin.Forms
{
    public interface INavigation
    {
        IReadOnlyList<Page> ModalStack { get; }
        IReadOnlyList<Page> NavigationStack { get; }
        void InsertPageBefore(Page page, Page before);
        Task<Page> PopAsync();
        Task<Page> PopAsync(bool animated);
        Task<Page> PopModalAsync();
        Task<Page> PopModalAsync(bool animated);
        Task PopToRootAsync();
        Task PopToRootAsync(bool animated);
        Task PushAsync(Page page);
        Task PushAsync(Page page, bool animated);
        Task PushModalAsync(Page page);
        Task PushModalAsync(Page page, bool animated);
        void RemovePage(Page page);
    }

    public interface IPageContainer<out T> where T : Page
    {
        T CurrentPage { get; }
    }

    // What an element's Navigation does: stack operations go to the nearest NavigationPage above it, modal ones to the Application.
    internal sealed class NavigationProxy : INavigation
    {
        readonly Element _owner;

        public NavigationProxy(Element owner)
        {
            _owner = owner;
        }

        NavigationPage Nav
        {
            get
            {
                for (var e = _owner; e != null; e = e.Parent)
                {
                    if (e is NavigationPage n)
                    {
                        return n;
                    }
                }
                return null;
            }
        }

        NavigationPage RequireNav(string what)
        {
            return Nav ?? throw new InvalidOperationException(what + " is not supported globally on Android, please use a NavigationPage.");
        }

        static Application App => Application.Current ?? throw new InvalidOperationException("No Application");

        public IReadOnlyList<Page> ModalStack => Application.Current?.ModalPages.ToList() ?? new List<Page>();
        public IReadOnlyList<Page> NavigationStack => Nav?.Stack.ToList() ?? new List<Page>();

        public void InsertPageBefore(Page page, Page before)
        {
            RequireNav("InsertPageBefore").InsertPageBefore(page, before);
        }

        public Task<Page> PopAsync()
        {
            return PopAsync(true);
        }

        public Task<Page> PopAsync(bool animated)
        {
            return RequireNav("PopAsync").PopAsync(animated);
        }

        public Task<Page> PopModalAsync()
        {
            return PopModalAsync(true);
        }

        public Task<Page> PopModalAsync(bool animated)
        {
            return Task.FromResult(App.PopModal());
        }

        public Task PopToRootAsync()
        {
            return PopToRootAsync(true);
        }

        public Task PopToRootAsync(bool animated)
        {
            return RequireNav("PopToRootAsync").PopToRootAsync(animated);
        }

        public Task PushAsync(Page page)
        {
            return PushAsync(page, true);
        }

        public Task PushAsync(Page page, bool animated)
        {
            return RequireNav("PushAsync").PushAsync(page, animated);
        }

        public Task PushModalAsync(Page page)
        {
            return PushModalAsync(page, true);
        }

        public Task PushModalAsync(Page page, bool animated)
        {
            App.PushModal(page);
            return Task.CompletedTask;
        }

        public void RemovePage(Page page)
        {
            RequireNav("RemovePage").RemovePage(page);
        }
    }

    public class NavigationEventArgs : EventArgs
    {
        public NavigationEventArgs(Page page)
        {
            Page = page;
        }

        public Page Page { get; }
    }

    public class ModalEventArgs : EventArgs
    {
        public ModalEventArgs(Page modal)
        {
            Modal = modal;
        }

        public Page Modal { get; }
    }

    public class Application : Element, IResourcesProvider, IElementConfiguration<Application>
    {
        static Application _current;
        readonly List<Page> _modal = new List<Page>();
        ResourceDictionary _resources;
        Page _mainPage;
        bool _started;

        public Application()
        {
            SetCurrentApplication(this);
        }

        public static Application Current
        {
            get { return _current; }
            set { _current = value; }
        }

        public static void SetCurrentApplication(Application value)
        {
            _current = value;
        }

        public Page MainPage
        {
            get { return _mainPage; }
            set
            {
                if (_mainPage == value)
                {
                    return;
                }
                var old = _mainPage;
                OnPropertyChanging();
                _mainPage = value;
                if (old != null)
                {
                    if (_started && _modal.Count == 0)
                    {
                        old.SendDisappearing();
                    }
                    RemoveLogicalChild(old);
                }
                if (value != null)
                {
                    AddLogicalChild(value);
                    if (_started && _modal.Count == 0)
                    {
                        value.SendAppearing();
                    }
                }
                OnPropertyChanged();
            }
        }

        public bool IsResourcesCreated => _resources != null;

        public ResourceDictionary Resources
        {
            get
            {
                if (_resources == null)
                {
                    Resources = new ResourceDictionary();
                }
                return _resources;
            }
            set
            {
                if (_resources != null)
                {
                    _resources.ValuesChanged -= ApplyResourcesToTree;
                }
                _resources = value;
                if (value != null)
                {
                    value.ValuesChanged += ApplyResourcesToTree;
                }
                ApplyResourcesToTree();
            }
        }

        public IDictionary<string, object> Properties { get; } = new Dictionary<string, object>();

        internal IReadOnlyList<Page> ModalPages
        {
            get
            {
                lock (_modal)
                {
                    return _modal.ToArray();
                }
            }
        }

        public event EventHandler<ModalEventArgs> ModalPushed;
        public event EventHandler<ModalEventArgs> ModalPopped;

        /// <summary>
        /// Properties are never written anywhere in this stub: SavePropertiesAsync returns a
        /// completed task and Properties starts empty on each run, unlike Xamarin.Forms, which
        /// serializes the dictionary to app storage and reloads it on the next launch.
        /// </summary>
        public Task SavePropertiesAsync()
        {
            return Task.CompletedTask;
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnSleep()
        {
        }

        protected virtual void OnResume()
        {
        }

        // The host calls these as Android runs the activity: start (the main page then appears), sleep, resume.
        public void SendStart()
        {
            _started = true;
            OnStart();
            (ModalPages.LastOrDefault() ?? MainPage)?.SendAppearing();
        }

        public void SendSleep()
        {
            OnSleep();
        }

        public void SendResume()
        {
            OnResume();
        }

        internal void PushModal(Page page)
        {
            var under = ModalPages.LastOrDefault() ?? MainPage;
            lock (_modal)
            {
                _modal.Add(page);
            }
            page.Parent = this;
            if (_started)
            {
                under?.SendDisappearing();
                page.SendAppearing();
            }
            ModalPushed?.Invoke(this, new ModalEventArgs(page));
        }

        internal Page PopModal()
        {
            Page page;
            lock (_modal)
            {
                if (_modal.Count == 0)
                {
                    return null;
                }
                page = _modal[_modal.Count - 1];
                _modal.RemoveAt(_modal.Count - 1);
            }
            if (_started)
            {
                page.SendDisappearing();
                (ModalPages.LastOrDefault() ?? MainPage)?.SendAppearing();
            }
            page.Parent = null;
            ModalPopped?.Invoke(this, new ModalEventArgs(page));
            return page;
        }

        public IPlatformElementConfiguration<T, Application> On<T>() where T : IConfigPlatform
        {
            return new PlatformElementConfiguration<T, Application>(this);
        }
    }

    public class Page : VisualElement, IElementConfiguration<Page>
    {
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(Page));
        public static readonly BindableProperty IconImageSourceProperty = BindableProperty.Create(nameof(IconImageSource), typeof(ImageSource), typeof(Page));
        public static readonly BindableProperty BackgroundImageSourceProperty = BindableProperty.Create(nameof(BackgroundImageSource), typeof(ImageSource), typeof(Page));
        public static readonly BindableProperty IsBusyProperty = BindableProperty.Create(nameof(IsBusy), typeof(bool), typeof(Page), false);
        public static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(Page), default(Thickness));

        readonly ElementCollection<ToolbarItem> _toolbarItems;
        bool _hasAppeared;

        public Page()
        {
            _toolbarItems = new ElementCollection<ToolbarItem>(this);
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        [TypeConverter(typeof(ImageSourceConverter))]
        public ImageSource IconImageSource
        {
            get { return (ImageSource)GetValue(IconImageSourceProperty); }
            set { SetValue(IconImageSourceProperty, value); }
        }

        [Obsolete("Icon is obsolete as of 4.0.0. Please use IconImageSource instead.")]
        public FileImageSource Icon
        {
            get { return IconImageSource as FileImageSource; }
            set { IconImageSource = value; }
        }

        [TypeConverter(typeof(ImageSourceConverter))]
        public ImageSource BackgroundImageSource
        {
            get { return (ImageSource)GetValue(BackgroundImageSourceProperty); }
            set { SetValue(BackgroundImageSourceProperty, value); }
        }

        public bool IsBusy
        {
            get { return (bool)GetValue(IsBusyProperty); }
            set { SetValue(IsBusyProperty, value); }
        }

        public Thickness Padding
        {
            get { return (Thickness)GetValue(PaddingProperty); }
            set { SetValue(PaddingProperty, value); }
        }

        public IList<ToolbarItem> ToolbarItems => _toolbarItems;

        // True between SendAppearing and SendDisappearing: the page is on the screen.
        public bool IsAppeared => _hasAppeared;

        public event EventHandler Appearing;
        public event EventHandler Disappearing;
        public event EventHandler LayoutChanged;

        // Pages shown together with this one (current page of a stack or tabs, flyout and detail).
        internal virtual IEnumerable<Page> ShownChildren => Enumerable.Empty<Page>();

        protected virtual void OnAppearing()
        {
        }

        protected virtual void OnDisappearing()
        {
        }

        protected virtual bool OnBackButtonPressed()
        {
            if (Parent is Application app && app.MainPage != this && app.ModalPages.Contains(this))
            {
                app.PopModal();
                return true;
            }
            return false;
        }

        public bool SendBackButtonPressed()
        {
            return OnBackButtonPressed();
        }

        public void SendAppearing()
        {
            if (_hasAppeared)
            {
                return;
            }
            _hasAppeared = true;
            OnAppearing();
            Appearing?.Invoke(this, EventArgs.Empty);
            foreach (var child in ShownChildren.Where(c => c != null).ToList())
            {
                child.SendAppearing();
            }
        }

        public void SendDisappearing()
        {
            if (!_hasAppeared)
            {
                return;
            }
            foreach (var child in ShownChildren.Where(c => c != null).ToList())
            {
                child.SendDisappearing();
            }
            _hasAppeared = false;
            OnDisappearing();
            Disappearing?.Invoke(this, EventArgs.Empty);
        }

        public void ForceLayout()
        {
            LayoutChanged?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void LayoutChildren(double x, double y, double width, double height)
        {
        }

        public Task DisplayAlert(string title, string message, string cancel)
        {
            return DisplayAlert(title, message, null, cancel);
        }

        public async Task<bool> DisplayAlert(string title, string message, string accept, string cancel)
        {
            var buttons = new List<string>();
            if (accept != null)
            {
                buttons.Add(accept);
            }
            if (cancel != null)
            {
                buttons.Add(cancel);
            }
            var result = await DeviceDialogs.Show(new DeviceDialog { Title = title, Message = message, Buttons = buttons });
            return accept != null && result == accept;
        }

        public Task<string> DisplayActionSheet(string title, string cancel, string destruction, params string[] buttons)
        {
            var list = new List<string>(buttons ?? new string[0]);
            if (destruction != null)
            {
                list.Add(destruction);
            }
            if (cancel != null)
            {
                list.Add(cancel);
            }
            return DeviceDialogs.Show(new DeviceDialog { Title = title, Buttons = list });
        }

        /// <summary>
        /// The placeholder, maxLength-free keyboard and other display hints only partly reach the
        /// device dialog here: placeholder and keyboard are ignored, while Xamarin.Forms passes
        /// both to the platform prompt so the hint text and keyboard type appear.
        /// </summary>
        public async Task<string> DisplayPromptAsync(string title, string message, string accept = "OK", string cancel = "Cancel", string placeholder = null,
            int maxLength = -1, Keyboard keyboard = default(Keyboard), string initialValue = "")
        {
            var dialog = new DeviceDialog
            {
                Title = title, Message = message, Buttons = new List<string> { accept, cancel }, Ok = accept, Text = initialValue ?? "",
                Validate = maxLength < 0 ? (Func<string, bool>)null : t => (t ?? "").Length <= maxLength
            };
            var result = await DeviceDialogs.Show(dialog);
            return result == accept ? dialog.Text : null;
        }

        public IPlatformElementConfiguration<T, Page> On<T>() where T : IConfigPlatform
        {
            return new PlatformElementConfiguration<T, Page>(this);
        }
    }

    [ContentProperty("Content")]
    public class ContentPage : TemplatedPage
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(ContentPage),
            propertyChanged: (b, o, n) => ((Element)b).ReplaceLogicalChild((Element)o, (Element)n));

        public View Content
        {
            get { return (View)GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }
    }

    public class TemplatedPage : Page
    {
    }

    public class NavigationPage : Page, IPageContainer<Page>, IElementConfiguration<NavigationPage>
    {
        public static readonly BindableProperty HasNavigationBarProperty = BindableProperty.CreateAttached("HasNavigationBar", typeof(bool), typeof(Page), true);
        public static readonly BindableProperty HasBackButtonProperty = BindableProperty.CreateAttached("HasBackButton", typeof(bool), typeof(NavigationPage), true);
        public static readonly BindableProperty BackButtonTitleProperty = BindableProperty.CreateAttached("BackButtonTitle", typeof(string), typeof(Page), null);
        public static readonly BindableProperty TitleIconImageSourceProperty = BindableProperty.CreateAttached("TitleIconImageSource", typeof(ImageSource), typeof(NavigationPage), null);
        public static readonly BindableProperty TitleViewProperty = BindableProperty.CreateAttached("TitleView", typeof(View), typeof(NavigationPage), null);
        public static readonly BindableProperty IconColorProperty = BindableProperty.CreateAttached("IconColor", typeof(Color), typeof(NavigationPage), Color.Default);
        public static readonly BindableProperty BarBackgroundColorProperty = BindableProperty.Create(nameof(BarBackgroundColor), typeof(Color), typeof(NavigationPage), Color.Default);
        public static readonly BindableProperty BarBackgroundProperty = BindableProperty.Create(nameof(BarBackground), typeof(Brush), typeof(NavigationPage));
        public static readonly BindableProperty BarTextColorProperty = BindableProperty.Create(nameof(BarTextColor), typeof(Color), typeof(NavigationPage), Color.Default);

        readonly List<Page> _stack = new List<Page>();

        public NavigationPage()
        {
        }

        public NavigationPage(Page root)
        {
            PushAsync(root);
        }

        public Color BarBackgroundColor
        {
            get { return (Color)GetValue(BarBackgroundColorProperty); }
            set { SetValue(BarBackgroundColorProperty, value); }
        }

        public Brush BarBackground
        {
            get { return (Brush)GetValue(BarBackgroundProperty); }
            set { SetValue(BarBackgroundProperty, value); }
        }

        public Color BarTextColor
        {
            get { return (Color)GetValue(BarTextColorProperty); }
            set { SetValue(BarTextColorProperty, value); }
        }

        public Page CurrentPage => Last();

        public Page RootPage
        {
            get
            {
                lock (_stack)
                {
                    return _stack.FirstOrDefault();
                }
            }
        }

        internal IReadOnlyList<Page> Stack
        {
            get
            {
                lock (_stack)
                {
                    return _stack.ToArray();
                }
            }
        }

        internal override IEnumerable<Page> ShownChildren => new[] { CurrentPage };

        public event EventHandler<NavigationEventArgs> Pushed;
        public event EventHandler<NavigationEventArgs> Popped;
        public event EventHandler<NavigationEventArgs> PoppedToRoot;

        Page Last()
        {
            lock (_stack)
            {
                return _stack.LastOrDefault();
            }
        }

        public static bool GetHasNavigationBar(BindableObject page)
        {
            return (bool)page.GetValue(HasNavigationBarProperty);
        }

        public static void SetHasNavigationBar(BindableObject page, bool value)
        {
            page.SetValue(HasNavigationBarProperty, value);
        }

        public static bool GetHasBackButton(Page page)
        {
            return (bool)page.GetValue(HasBackButtonProperty);
        }

        public static void SetHasBackButton(Page page, bool value)
        {
            page.SetValue(HasBackButtonProperty, value);
        }

        public static string GetBackButtonTitle(BindableObject page)
        {
            return (string)page.GetValue(BackButtonTitleProperty);
        }

        public static void SetBackButtonTitle(BindableObject page, string value)
        {
            page.SetValue(BackButtonTitleProperty, value);
        }

        public static ImageSource GetTitleIconImageSource(BindableObject bindable)
        {
            return (ImageSource)bindable.GetValue(TitleIconImageSourceProperty);
        }

        public static void SetTitleIconImageSource(BindableObject bindable, ImageSource value)
        {
            bindable.SetValue(TitleIconImageSourceProperty, value);
        }

        public static View GetTitleView(BindableObject bindable)
        {
            return (View)bindable.GetValue(TitleViewProperty);
        }

        public static void SetTitleView(BindableObject bindable, View value)
        {
            bindable.SetValue(TitleViewProperty, value);
        }

        public static Color GetIconColor(BindableObject bindable)
        {
            return (Color)bindable.GetValue(IconColorProperty);
        }

        public static void SetIconColor(BindableObject bindable, Color value)
        {
            bindable.SetValue(IconColorProperty, value);
        }

        public Task PushAsync(Page page)
        {
            return PushAsync(page, true);
        }

        /// <summary>
        /// The animated flag is ignored: the push happens at once and the returned task is already
        /// complete, while Xamarin.Forms animates the transition when animated is true and
        /// completes the task only after the platform has shown the page.
        /// </summary>
        public Task PushAsync(Page page, bool animated)
        {
            if (page == null)
            {
                throw new ArgumentNullException(nameof(page));
            }
            var old = CurrentPage;
            lock (_stack)
            {
                // This only rejects a page already in this stack, so a page parented elsewhere
                // (another stack, a tab, a flyout) can be pushed here. Xamarin.Forms checks the
                // page's parent and throws this exception for a page that has any parent.
                if (_stack.Contains(page))
                {
                    throw new InvalidOperationException("Page must not already have a parent.");
                }
                _stack.Add(page);
            }
            AddLogicalChild(page);
            OnPropertyChanged(nameof(CurrentPage));
            if (IsAppeared)
            {
                old?.SendDisappearing();
                page.SendAppearing();
            }
            Pushed?.Invoke(this, new NavigationEventArgs(page));
            return Task.CompletedTask;
        }

        public Task<Page> PopAsync()
        {
            return PopAsync(true);
        }

        /// <summary>
        /// As with PushAsync, the animated flag is ignored and the result is ready at once;
        /// Xamarin.Forms animates the pop when asked and completes the task only after the platform
        /// has finished.
        /// </summary>
        public Task<Page> PopAsync(bool animated)
        {
            Page page;
            lock (_stack)
            {
                if (_stack.Count <= 1)
                {
                    return Task.FromResult<Page>(null);
                }
                page = _stack[_stack.Count - 1];
                _stack.RemoveAt(_stack.Count - 1);
            }
            OnPropertyChanged(nameof(CurrentPage));
            if (IsAppeared)
            {
                page.SendDisappearing();
                CurrentPage?.SendAppearing();
            }
            RemoveLogicalChild(page);
            Popped?.Invoke(this, new NavigationEventArgs(page));
            return Task.FromResult(page);
        }

        public Task PopToRootAsync()
        {
            return PopToRootAsync(true);
        }

        public Task PopToRootAsync(bool animated)
        {
            List<Page> removed;
            var top = CurrentPage;
            lock (_stack)
            {
                if (_stack.Count <= 1)
                {
                    return Task.CompletedTask;
                }
                removed = _stack.Skip(1).ToList();
                _stack.RemoveRange(1, _stack.Count - 1);
            }
            OnPropertyChanged(nameof(CurrentPage));
            if (IsAppeared)
            {
                top.SendDisappearing();
                CurrentPage.SendAppearing();
            }
            foreach (var page in removed)
            {
                RemoveLogicalChild(page);
            }
            PoppedToRoot?.Invoke(this, new NavigationEventArgs(RootPage));
            return Task.CompletedTask;
        }

        /// <summary>
        /// Neither page is checked against null here, and a page already in the stack is not
        /// rejected, so it can end up in the stack twice. Xamarin.Forms throws for a null argument
        /// and throws an ArgumentException when the page is already in the navigation stack.
        /// </summary>
        internal void InsertPageBefore(Page page, Page before)
        {
            lock (_stack)
            {
                var index = _stack.IndexOf(before);
                if (index < 0)
                {
                    throw new ArgumentException("before must be a child of the NavigationPage", nameof(before));
                }
                _stack.Insert(index, page);
            }
            AddLogicalChild(page);
        }

        /// <summary>
        /// A page that is not in the stack, or the only page left, is silently ignored here.
        /// Xamarin.Forms throws an ArgumentException for a page this NavigationPage does not
        /// contain, and an InvalidOperationException when asked to remove the root page while it is
        /// also the current page.
        /// </summary>
        internal void RemovePage(Page page)
        {
            if (page == CurrentPage)
            {
                PopAsync();
                return;
            }
            bool removed;
            lock (_stack)
            {
                removed = _stack.Count > 1 && _stack.Remove(page);
            }
            if (removed)
            {
                RemoveLogicalChild(page);
            }
        }

        protected override bool OnBackButtonPressed()
        {
            if (CurrentPage?.SendBackButtonPressed() == true)
            {
                return true;
            }
            if (Stack.Count > 1)
            {
                PopAsync();
                return true;
            }
            return base.OnBackButtonPressed();
        }

        public new IPlatformElementConfiguration<T, NavigationPage> On<T>() where T : IConfigPlatform
        {
            return new PlatformElementConfiguration<T, NavigationPage>(this);
        }
    }

    [ContentProperty("Children")]
    public abstract class MultiPage<T> : Page, IPageContainer<T> where T : Page
    {
        readonly ElementCollection<T> _children;
        T _current;
        object _selected;

        protected MultiPage()
        {
            _children = new ElementCollection<T>(this);
            _children.CollectionChanged += (s, e) =>
            {
                if (_current == null || !_children.Contains(_current))
                {
                    CurrentPage = _children.FirstOrDefault();
                }
            };
        }

        public IList<T> Children => _children;

        public T CurrentPage
        {
            get { return _current; }
            set
            {
                if (_current == value)
                {
                    return;
                }
                var old = _current;
                OnPropertyChanging();
                _current = value;
                if (IsAppeared)
                {
                    old?.SendDisappearing();
                    value?.SendAppearing();
                }
                OnPropertyChanged();
                SelectedItem = value;
                OnCurrentPageChanged();
            }
        }

        // A child page set here becomes CurrentPage.
        public object SelectedItem
        {
            get { return _selected; }
            set
            {
                _selected = value;
                if (value is T page && _children.Contains(page))
                {
                    CurrentPage = page;
                }
            }
        }

        internal override IEnumerable<Page> ShownChildren => new Page[] { CurrentPage };

        public event EventHandler CurrentPageChanged;

        protected virtual void OnCurrentPageChanged()
        {
            CurrentPageChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override bool OnBackButtonPressed()
        {
            return CurrentPage?.SendBackButtonPressed() == true || base.OnBackButtonPressed();
        }
    }

    public class TabbedPage : MultiPage<Page>, IElementConfiguration<TabbedPage>
    {
        public static readonly BindableProperty BarBackgroundColorProperty = BindableProperty.Create(nameof(BarBackgroundColor), typeof(Color), typeof(TabbedPage), Color.Default);
        public static readonly BindableProperty BarTextColorProperty = BindableProperty.Create(nameof(BarTextColor), typeof(Color), typeof(TabbedPage), Color.Default);
        public static readonly BindableProperty SelectedTabColorProperty = BindableProperty.Create(nameof(SelectedTabColor), typeof(Color), typeof(TabbedPage), Color.Default);
        public static readonly BindableProperty UnselectedTabColorProperty = BindableProperty.Create(nameof(UnselectedTabColor), typeof(Color), typeof(TabbedPage), Color.Default);

        public Color BarBackgroundColor
        {
            get { return (Color)GetValue(BarBackgroundColorProperty); }
            set { SetValue(BarBackgroundColorProperty, value); }
        }

        public Color BarTextColor
        {
            get { return (Color)GetValue(BarTextColorProperty); }
            set { SetValue(BarTextColorProperty, value); }
        }

        public Color SelectedTabColor
        {
            get { return (Color)GetValue(SelectedTabColorProperty); }
            set { SetValue(SelectedTabColorProperty, value); }
        }

        public Color UnselectedTabColor
        {
            get { return (Color)GetValue(UnselectedTabColorProperty); }
            set { SetValue(UnselectedTabColorProperty, value); }
        }

        public new IPlatformElementConfiguration<T, TabbedPage> On<T>() where T : IConfigPlatform
        {
            return new PlatformElementConfiguration<T, TabbedPage>(this);
        }
    }

    // Flyout and Detail are both on the screen; IsPresented says whether the flyout (menu) covers the detail.
    public class FlyoutPage : Page
    {
        public static readonly BindableProperty IsPresentedProperty = BindableProperty.Create(nameof(IsPresented), typeof(bool), typeof(FlyoutPage), false, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((FlyoutPage)b).IsPresentedChanged?.Invoke(b, EventArgs.Empty));
        public static readonly BindableProperty IsGestureEnabledProperty = BindableProperty.Create(nameof(IsGestureEnabled), typeof(bool), typeof(FlyoutPage), true);
        public static readonly BindableProperty FlyoutLayoutBehaviorProperty = BindableProperty.Create(nameof(FlyoutLayoutBehavior), typeof(FlyoutLayoutBehavior), typeof(FlyoutPage), FlyoutLayoutBehavior.Default);

        Page _flyout;
        Page _detail;

        public Page Flyout
        {
            get { return _flyout; }
            set { SwapPage(ref _flyout, value); }
        }

        public Page Detail
        {
            get { return _detail; }
            set { SwapPage(ref _detail, value); }
        }

        public bool IsPresented
        {
            get { return (bool)GetValue(IsPresentedProperty); }
            set { SetValue(IsPresentedProperty, value); }
        }

        public bool IsGestureEnabled
        {
            get { return (bool)GetValue(IsGestureEnabledProperty); }
            set { SetValue(IsGestureEnabledProperty, value); }
        }

        public FlyoutLayoutBehavior FlyoutLayoutBehavior
        {
            get { return (FlyoutLayoutBehavior)GetValue(FlyoutLayoutBehaviorProperty); }
            set { SetValue(FlyoutLayoutBehaviorProperty, value); }
        }

        internal override IEnumerable<Page> ShownChildren => new[] { _flyout, _detail };

        public event EventHandler IsPresentedChanged;

        void SwapPage(ref Page field, Page value, [System.Runtime.CompilerServices.CallerMemberName] string name = null)
        {
            if (field == value)
            {
                return;
            }
            var old = field;
            OnPropertyChanging(name);
            field = value;
            if (old != null)
            {
                if (IsAppeared)
                {
                    old.SendDisappearing();
                }
                RemoveLogicalChild(old);
            }
            if (value != null)
            {
                AddLogicalChild(value);
                if (IsAppeared)
                {
                    value.SendAppearing();
                }
            }
            OnPropertyChanged(name);
        }

        public virtual bool ShouldShowToolbarButton()
        {
            return true;
        }

        protected override bool OnBackButtonPressed()
        {
            if (IsPresented)
            {
                IsPresented = false;
                return true;
            }
            return Detail?.SendBackButtonPressed() == true || base.OnBackButtonPressed();
        }
    }

    public class MasterDetailPage : FlyoutPage
    {
        public Page Master
        {
            get { return Flyout; }
            set { Flyout = value; }
        }

        public MasterBehavior MasterBehavior
        {
            get { return (MasterBehavior)(int)FlyoutLayoutBehavior; }
            set { FlyoutLayoutBehavior = (FlyoutLayoutBehavior)(int)value; }
        }
    }
}

namespace Xamarin.Forms.Internals
{
    // For the host: what is on the screen and what the Android back key does.
    public static class Screen
    {
        // The page on top: the last modal page, else MainPage; then down through NavigationPage.CurrentPage,
        // TabbedPage/MultiPage.CurrentPage, and FlyoutPage/MasterDetailPage Flyout (when IsPresented) or Detail.
        public static Page TopPage(Application app = null)
        {
            app = app ?? Application.Current;
            var page = app?.ModalPages.LastOrDefault() ?? app?.MainPage;
            while (true)
            {
                Page next = page is NavigationPage nav ? nav.CurrentPage
                    : page is IPageContainer<Page> container ? container.CurrentPage
                    : page is FlyoutPage flyout ? (flyout.IsPresented ? flyout.Flyout : flyout.Detail)
                    : null;
                if (next == null)
                {
                    return page;
                }
                page = next;
            }
        }

        // The modal pages, bottom first.
        public static IReadOnlyList<Page> ModalStack(Application app = null)
        {
            return (app ?? Application.Current)?.ModalPages ?? new List<Page>();
        }

        // The back key: the top modal page (else MainPage) handles it; closes an open flyout, pops a stack or a modal page.
        // False when nothing handled it (Android would then put the app in the background).
        public static bool Back(Application app = null)
        {
            app = app ?? Application.Current;
            var page = app?.ModalPages.LastOrDefault() ?? app?.MainPage;
            return page != null && page.SendBackButtonPressed();
        }
    }
}
