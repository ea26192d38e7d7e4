// The phone's screen as text: the current page's title, search, toolbar items and visible
// controls in order (a list item with its icons, a mark where a scroll view has scrolled to), the
// open popup, alert and toasts. Enabled interactive elements are numbered; only the topmost layer
// (alert, else popup, else page) takes input. An activity the app started (a settings screen) is
// shown until the next input.
using System.Collections;
using System.Text;
using CommunityToolkit.Maui.Alerts;
using Microsoft.Maui.Headless;
using Mopups.Services;

namespace Device;

internal sealed class Screen
{
    internal sealed record Element(Action OnTap = null, Action<string> OnType = null, Action<int> OnPick = null)
    {
        public void Tap() => (OnTap ?? throw new InvalidOperationException("cannot be tapped")).Invoke();
        public void Type(string text) => (OnType ?? throw new InvalidOperationException("cannot take text")).Invoke(text);
        public void Pick(int index) => (OnPick ?? throw new InvalidOperationException("has nothing to pick")).Invoke(index);
    }

    private readonly List<(string Text, DateTime Until)> _toasts = new();
    private readonly List<Element> _elements = new();
    private StringBuilder _text;
    private bool _interactive;
    private IVisualTreeElement _scrolledTo;

    public Screen()
    {
        // A short toast stays about two seconds.
        Toast.Shown += toast => _toasts.Add((toast.Text, DateTime.UtcNow.AddSeconds(2)));
        Android.Content.Context.ActivityStarted += intent => StartedActivity = intent.Action;
    }

    public string StartedActivity { get; set; }

    public Element Control(string number) =>
        int.TryParse(number, out var n) && n >= 1 && n <= _elements.Count ? _elements[n - 1] : throw new ArgumentException("no element " + number);

    public string Render()
    {
        _text = new StringBuilder();
        _elements.Clear();
        _scrolledTo = null;
        var alert = HeadlessPlatform.Alerts.Current;
        var window = HeadlessPlatform.CurrentWindow;
        var modalPages = window.Navigation.ModalStack;
        // A toolkit popup is shown on a modal page of its own, over the page beneath it.
        var toolkitPopup = (modalPages.LastOrDefault() as ContentPage)?.Content as CommunityToolkit.Maui.Views.Popup;
        View popup = MopupService.Instance.PopupStack.LastOrDefault()?.Content ?? toolkitPopup;
        var page = modalPages.SkipLast(toolkitPopup == null ? 0 : 1).LastOrDefault() ?? (window.Page as Shell)?.CurrentPage ?? window.Page;
        _interactive = alert == null && popup == null;
        if (page != null)
        {
            Line($"== {page.Title} ==");
            if (Shell.GetTitleView(page) is View titleView) Walk(titleView);
            foreach (var item in page.ToolbarItems)
                Line($"{Number(new Element(() => ((IMenuItemController)item).Activate()), "[", "]")}{item.Text}");
            Line("--");
            if (page is ContentPage contentPage) Walk(contentPage.Content);
        }

        if (popup != null)
        {
            _interactive = alert == null;
            Line("-- popup --");
            Walk(popup);
        }

        if (alert != null)
        {
            _interactive = true;
            Line($"-- alert: {alert.Title} --");
            if (!string.IsNullOrEmpty(alert.Message)) Line(alert.Message);
            if (alert.Text != null) Line($"{Number(new Element(OnType: text => alert.Text = text), "{", "}")}{alert.Text}");
            for (var i = 0; i < alert.Buttons.Count; i++)
            {
                var index = i;
                Line($"{Number(new Element(() => alert.Choose(index)), "[", "]")}{alert.Buttons[i]}");
            }
        }

        _toasts.RemoveAll(toast => toast.Until < DateTime.UtcNow);
        foreach (var toast in _toasts) Line($"[toast] {toast.Text}");
        if (StartedActivity != null) Line($"[activity] {StartedActivity}");
        return _text.ToString();
    }

    private void Line(string line) => _text.AppendLine(line);

    private string Number(Element element, string open, string close)
    {
        if (!_interactive) return "";
        _elements.Add(element);
        return $"{open}{_elements.Count}{close} ";
    }

    /// <summary>
    /// A disabled element shows, but neither it nor what it holds takes input.
    /// </summary>
    private void Walk(IVisualTreeElement element)
    {
        var interactive = _interactive;
        _interactive &= element is not VisualElement { IsEnabled: false };
        Show(element);
        _interactive = interactive;
    }

    private void Show(IVisualTreeElement element)
    {
        if (element != null && element == _scrolledTo) Line("(scrolled here)");
        switch (element)
        {
            case null:
            case VisualElement { IsVisible: false }:
                return;
            case Label label:
                if (!string.IsNullOrEmpty(label.Text)) Line(label.Text);
                return;
            case Button button:
                Line($"{Number(new Element(((IButtonController)button).SendClicked), "[", "]")}{button.Text}");
                return;
            case SearchBar searchBar:
                Line($"{Number(new Element(OnType: text => searchBar.Text = text), "{", "}")}{searchBar.Placeholder} {searchBar.Text}");
                return;
            case InputView input:
                Line($"{Number(new Element(OnType: text => input.Text = text), "{", "}")}{input.Placeholder}: {input.Text}");
                return;
            case CheckBox checkBox:
                Line($"{Number(new Element(() => checkBox.IsChecked = !checkBox.IsChecked), "[", "]")}[{(checkBox.IsChecked ? "x" : " ")}]");
                return;
            case RadioButton radioButton:
                Line($"{Number(new Element(() => radioButton.IsChecked = true), "(", ")")}({(radioButton.IsChecked ? "o" : " ")}) {radioButton.Content}");
                return;
            case Picker picker:
                Line($"{Number(new Element(OnPick: index => picker.SelectedIndex = index), "<", ">")}{picker.Title}: {picker.SelectedItem}");
                for (var i = 0; i < (picker.ItemsSource?.Count ?? 0); i++)
                    Line($"    {i} {picker.ItemDisplayBinding switch { null => picker.ItemsSource[i], _ => picker.Items.ElementAtOrDefault(i) }}");
                return;
            case DatePicker datePicker:
                Line($"{Number(new Element(OnType: text => datePicker.Date = text == "" ? null : DateTime.Parse(text)), "{", "}")}date: {datePicker.Date?.ToString(datePicker.Format)}");
                return;
            case ScrollView scrollView:
                _scrolledTo = HeadlessPlatform.ScrolledTo.TryGetValue(scrollView, out var target) && target != scrollView.Content ? target : null;
                break;
            case ActivityIndicator { IsRunning: true }:
                Line("(busy)");
                return;
            case ItemsView items:
                WalkItems(items);
                return;
        }

        foreach (var child in element.GetVisualChildren()) Walk(child);
    }

    /// <summary>
    /// A list shows its items, one line each, or its empty view when it has none.
    /// </summary>
    private void WalkItems(ItemsView items)
    {
        var source = (items.ItemsSource as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();
        if (source.Count == 0)
        {
            if (items.EmptyViewTemplate?.CreateContent() is View emptyView) Walk(emptyView);
            return;
        }

        foreach (var item in source)
        {
            var template = items.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, items) : items.ItemTemplate;
            var view = (View)template.CreateContent();
            view.BindingContext = item;
            view.Parent = items;
            var texts = new StringBuilder();
            // Labels show their text, icons their glyph's code.
            foreach (var text in ((IElementController)view).Descendants().Select(element => element switch
                     {
                         Label label => label.Text,
                         Image { Source: FontImageSource icon } => $"icon {char.ConvertToUtf32(icon.Glyph, 0):X}",
                         _ => null
                     }).Where(text => !string.IsNullOrEmpty(text)))
                texts.Append(texts.Length == 0 ? "" : " | ").Append(text);
            view.Parent = null;
            var tap = items is SelectableItemsView selectable ? new Element(() => selectable.SelectedItem = item) : new Element();
            Line($"{Number(tap, "[", "]")}{texts}");
        }
    }
}
