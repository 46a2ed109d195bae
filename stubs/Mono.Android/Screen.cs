// Stand-in for the phone's screen, on which Xamarin.Forms' Android platform shows the app. It is text:
// after each typed command it prints the page on top, and it prints each alert and answers it with its
// accept button. Commands: pick TEXT, tap TEXT, menu TEXT, back.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Android.Content;
using SkiaSharp;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace StandIn
{
    public class Screen
    {
        static readonly object alerts = new object();

        readonly Application app;
        readonly Context context;
        readonly StringBuilder output = new StringBuilder();
        readonly Dictionary<VisualElement, IVisualElementRenderer> renderers = new Dictionary<VisualElement, IVisualElementRenderer>();
        readonly MainThread mainThread = new MainThread();
        Page shown;
        bool closed;

        internal Screen(Application app, Context context)
        {
            this.app = app;
            this.context = context;
            MessagingCenter.Unsubscribe<Page, AlertArguments>(alerts, Page.AlertSignalName);
            MessagingCenter.Subscribe<Page, AlertArguments>(alerts, Page.AlertSignalName, (page, alert) =>
            {
                Write("alert: " + alert.Title + ": " + alert.Message + " [" + (alert.Accept ?? alert.Cancel) + "]");
                // A real user could press either button. Here an alert with an accept button
                // always gets true, and one with only a cancel button gets false.
                alert.SetResult(alert.Accept != null);
            });
            Refresh();
        }

        internal void Write(string line)
        {
            output.AppendLine(line);
        }

        /// <summary>Runs the typed commands, one a line, until the input ends or the app closes.</summary>
        public void Run(TextReader input, TextWriter console)
        {
            console.Write(Show());
            string line;
            while (!closed && (line = input.ReadLine()) != null)
            {
                if (line.Trim().Length > 0)
                {
                    console.Write("> " + line.Trim() + "\n" + Do(line.Trim()));
                }
            }
        }

        /// <summary>
        /// Runs the command on the phone's main thread: what it posts there, such as the rest of an
        /// awaiting handler, runs before the screen is shown again.
        /// </summary>
        public string Do(string command)
        {
            var space = command.IndexOf(' ');
            var text = space < 0 ? "" : command.Substring(space + 1);
            var caller = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(mainThread);
            try
            {
                switch (space < 0 ? command : command.Substring(0, space))
                {
                    case "pick": Pick(text); break;
                    case "tap": Tap(text); break;
                    case "menu": Menu(text); break;
                    case "back": Back(); break;
                    default: Write("commands: pick TEXT, tap TEXT, menu TEXT, back"); break;
                }
                // Unlike Android's looper, posted work runs only here, after the command, so
                // anything posted between commands waits for the next one.
                mainThread.Run();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(caller);
            }
            return Show();
        }

        /// <summary>Prints the page on top, after what the last command wrote.</summary>
        public string Show()
        {
            var top = Refresh();
            if (!closed)
            {
                Write("== " + top.Title + " ==");
                foreach (var element in top.Descendants().Where(element => Shows(element, top)))
                {
                    Print(element);
                }
                foreach (var item in top.ToolbarItems)
                {
                    Write("toolbar: " + item.Text);
                }
            }
            var text = output.ToString();
            output.Clear();
            return text;
        }

        /// <summary>
        /// Enables the platform on every page, sends Disappearing and Appearing when the page on top
        /// changes, and lays that page out on the screen.
        /// </summary>
        Page Refresh()
        {
            var roots = new[] { app.MainPage }.Concat(app.NavigationProxy.ModalStack);
            foreach (var element in roots.SelectMany(root => new[] { root }.Concat(root.Descendants())).OfType<VisualElement>())
            {
                element.IsPlatformEnabled = true;
            }

            var top = Top();
            if (top != shown)
            {
                shown?.SendDisappearing();
                shown = top;
                top.SendAppearing();
                top = Top();
            }
            // The page on top gets the whole scaled screen; on a phone, bars such as the
            // navigation bar take part of it.
            top.Layout(new Rectangle(Point.Zero, Device.Info.ScaledScreenSize));
            return top;
        }

        Page Top()
        {
            var modals = app.NavigationProxy.ModalStack;
            return Current(modals.Count > 0 ? modals[modals.Count - 1] : app.MainPage);
        }

        static Page Current(Page page)
        {
            if (page is FlyoutPage flyout)
            {
                return Current(flyout.Detail);
            }
            if (page is NavigationPage navigation)
            {
                return Current(navigation.CurrentPage);
            }
            return page;
        }

        /// <summary>A view shows when it and every view around it is visible and was given a width.</summary>
        static bool Shows(Element element, Page top)
        {
            for (var e = element; e != top; e = e.Parent)
            {
                if (e is VisualElement view && (!view.IsVisible || view.Width <= 0))
                {
                    return false;
                }
            }
            return true;
        }

        void Print(Element element)
        {
            var native = Render(element);
            switch (element)
            {
                case Button button:
                    Write("button: " + button.Text);
                    break;
                case Label label:
                    Write((Tapped(label) == null ? "label: " : "link: ") + label.Text);
                    break;
                case Picker picker:
                    Write("picker: " + picker.Title + " = " + (picker.SelectedItem ?? "(none)") + " of " + string.Join(", ", picker.Items) + native);
                    break;
                case ListView list:
                    foreach (var cell in list.TemplatedItems)
                    {
                        Write("row: " + Text(cell));
                    }
                    break;
                case Image image:
                    Write("image: " + Picture(image.Source));
                    break;
                case WebView web:
                    Write("web view" + native);
                    break;
            }
        }

        /// <summary>Creates the element's registered renderer once, with the activity as its context.</summary>
        string Render(Element element)
        {
            if (!(element is VisualElement view))
            {
                return "";
            }
            if (!renderers.TryGetValue(view, out var renderer))
            {
                // Renderers are made only for printed elements and are never laid out, drawn or
                // disposed, unlike Android, where each shown view has one in the view tree.
                renderer = Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(view, context);
                renderer?.SetElement(view);
                renderers[view] = renderer;
            }
            return renderer == null ? "" : " (" + renderer + ")";
        }

        static TapGestureRecognizer Tapped(View view)
        {
            return view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
        }

        static string Text(Cell cell)
        {
            if (cell is TextCell textCell)
            {
                return textCell.Text;
            }
            return string.Join(" ", ((ViewCell)cell).View.Descendants().OfType<Label>().Select(label => label.Text));
        }

        static string Picture(ImageSource source)
        {
            using (var stream = (source as IStreamImageSource)?.GetStreamAsync().Result)
            using (var bitmap = stream == null ? null : SKBitmap.Decode(stream))
            {
                return bitmap == null ? "(none)" : bitmap.Width + "x" + bitmap.Height;
            }
        }

        void Pick(string text)
        {
            var top = Top();
            var picker = top.Descendants().OfType<Picker>().FirstOrDefault(view => Shows(view, top));
            if (picker == null || !picker.Items.Contains(text))
            {
                Write("nothing to pick: " + text);
                return;
            }
            picker.SelectedIndex = picker.Items.IndexOf(text);
        }

        void Tap(string text)
        {
            var top = Top();
            foreach (var element in top.Descendants().Where(element => Shows(element, top)))
            {
                if (element is Button button && button.Text == text)
                {
                    // Taps go to the first visible match in tree order, with no hit testing by
                    // position, unlike a touch on the phone.
                    button.SendClicked();
                    return;
                }
                if (element is Label label && label.Text == text && Tapped(label) != null)
                {
                    Tapped(label).SendTapped(label);
                    return;
                }
                if (element is ListView list && TapRow(list, text))
                {
                    return;
                }
            }
            var item = top.ToolbarItems.FirstOrDefault(toolbarItem => toolbarItem.Text == text);
            if (item == null)
            {
                Write("nothing to tap: " + text);
                return;
            }
            ((IMenuItemController)item).Activate();
        }

        static bool TapRow(ListView list, string text)
        {
            var cells = list.TemplatedItems.ToList();
            var index = cells.FindIndex(cell => Text(cell) == text);
            if (index >= 0)
            {
                list.NotifyRowTapped(index, cells[index]);
            }
            return index >= 0;
        }

        /// <summary>Opens the flyout menu and taps its row.</summary>
        void Menu(string text)
        {
            var flyout = app.MainPage as FlyoutPage;
            var list = flyout?.Flyout.Descendants().OfType<ListView>().FirstOrDefault();
            if (list == null)
            {
                Write("no menu");
                return;
            }
            flyout.IsPresented = true;
            if (!TapRow(list, text))
            {
                Write("nothing in the menu: " + text);
            }
        }

        /// <summary>Android's back button: the page on top may handle it, else it closes a modal page or the app.</summary>
        void Back()
        {
            var modals = app.NavigationProxy.ModalStack;
            if (modals.Count > 0)
            {
                if (!modals[modals.Count - 1].SendBackButtonPressed())
                {
                    app.NavigationProxy.PopModalAsync();
                }
            }
            else if (!app.MainPage.SendBackButtonPressed())
            {
                // On Android the back button on the last page finishes the activity; here the
                // screen only stops taking commands.
                closed = true;
                Write("the app is closed");
            }
        }
    }

    /// <summary>The main thread's queue: it runs what is posted to it, in order, until none is left.</summary>
    class MainThread : SynchronizationContext
    {
        readonly Queue<(SendOrPostCallback, object)> posted = new Queue<(SendOrPostCallback, object)>();

        /// <summary>
        /// Send is not overridden, so it runs the callback at once on the caller's thread, as
        /// SynchronizationContext's default does, while Post waits in this queue.
        /// </summary>
        public override void Post(SendOrPostCallback callback, object state)
        {
            posted.Enqueue((callback, state));
        }

        public void Run()
        {
            while (posted.Count > 0)
            {
                var (callback, state) = posted.Dequeue();
                callback(state);
            }
        }
    }
}
