// Console stand-in for a phone running the app: starts it as the platform does, prints the screen
// as text after each command and turns typed commands into the touches a phone would send.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using NorvoTia;
using Xamarin.Forms;

namespace FormsHost
{
    public static class Program
    {
        static TabbedPage tabs;

        static NavigationPage Tab => (NavigationPage)tabs.CurrentPage;

        public static void Main()
        {
            Platform.Init();
            var app = new App();
            app.SendStart();
            tabs = (TabbedPage)app.MainPage;
            foreach (NavigationPage tab in tabs.Children)
            {
                // On a phone, the platform raises Appearing and Disappearing when a tab's stack
                // changes; here these handlers do it. On a push, the page just below the new top
                // (StackDepth - 2) disappears and the pushed page appears. On a pop, the popped
                // page disappears and the new top appears.
                tab.Pushed += (sender, e) => { tab.Navigation.NavigationStack[tab.StackDepth - 2].SendDisappearing(); e.Page.SendAppearing(); };
                tab.Popped += (sender, e) => { e.Page.SendDisappearing(); tab.CurrentPage.SendAppearing(); };
            }
            tabs.SendAppearing();
            Print();
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                if (!Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)))
                    Console.WriteLine("usage: tab N | tap N | pull | toolbar N | back | quit");
                Print();
            }
        }

        static bool Run(string[] words)
        {
            var page = Tab.CurrentPage;
            var list = (page as ContentPage)?.Content as ListView;
            var n = words.Length == 2 && int.TryParse(words[1], out var number) ? number : 0;
            switch (words.Length > 0 ? words[0] : "")
            {
                case "tab" when n >= 1 && n <= tabs.Children.Count:
                    Tab.SendDisappearing();
                    tabs.CurrentPage = tabs.Children[n - 1];
                    Tab.SendAppearing();
                    return true;
                case "tap" when list != null && n >= 1 && n <= Cells(list).Count:
                    ((IListViewController)list).NotifyRowTapped(n - 1, null);
                    return true;
                case "pull" when list != null && words.Length == 1:
                    ((IListViewController)list).SendRefreshing();
                    return true;
                case "toolbar" when n >= 1 && n <= page.ToolbarItems.Count:
                    ((IMenuItemController)page.ToolbarItems[n - 1]).Activate();
                    return true;
                case "back" when words.Length == 1 && Tab.StackDepth > 1:
                    Tab.PopAsync();
                    return true;
            }
            return false;
        }

        static void Print()
        {
            var page = Tab.CurrentPage;
            var content = (page as ContentPage)?.Content;
            Console.WriteLine(string.Join(" | ", tabs.Children.Select(t => t == Tab ? "[" + t.Title + "]" : t.Title)));
            Console.WriteLine("title: " + page.Title);
            for (var i = 0; i < page.ToolbarItems.Count; i++)
                Console.WriteLine($"toolbar {i + 1}: {page.ToolbarItems[i].Text}");
            if (content is WebView web)
            {
                web.ReloadRequested -= OnReload;
                web.ReloadRequested += OnReload;
                Console.WriteLine("web: " + Url(web));
            }
            if (content is ListView list)
            {
                // Rows are shown once loading has finished, as the list's refresh spinner stops.
                SpinWait.SpinUntil(() => !list.IsRefreshing, TimeSpan.FromSeconds(30));
                var cells = Cells(list);
                for (var i = 0; i < cells.Count; i++)
                {
                    var views = Views(((ViewCell)cells[i]).View).ToList();
                    var labels = views.OfType<Label>().Select(l => l.Text);
                    Console.WriteLine($"{i + 1}. {string.Join(" - ", labels)} [{views.OfType<BoxView>().First().Color.ToHex()}]");
                }
            }
            Console.WriteLine();
        }

        static IReadOnlyList<Cell> Cells(ListView list) => ((ITemplatedItemsView<Cell>)list).TemplatedItems;

        static IEnumerable<Element> Views(Element element) =>
            ((IElementController)element).LogicalChildren.SelectMany(Views).Prepend(element);

        static string Url(WebView web) => (web.Source as UrlWebViewSource)?.Url;

        static void OnReload(object sender, EventArgs e) => Console.WriteLine("reload: " + Url((WebView)sender));
    }
}
