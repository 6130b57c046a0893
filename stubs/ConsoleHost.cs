// Stand-in for the phone that runs the app: a console host that starts the real App on the
// platform stand-in, prints the shown screen as text and taps through it on typed commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace RangeFinder.Stubs
{
    public class ConsoleHost
    {
        readonly App app;
        Page shown;

        public ConsoleHost(string runtimePlatform, TextWriter output)
        {
            Device.PlatformServices = new PlatformServices(runtimePlatform, output);
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            app = new App();
            shown = ShownPage();
            shown.SendAppearing();
        }

        public static void Main(string[] args)
        {
            var host = new ConsoleHost(args.Length > 0 ? args[0] : Device.Android, Console.Out);
            Console.Write(host.Screen());
            string line;
            while ((line = Console.ReadLine()) != null)
                Console.Write(host.Run(line.Trim()));
        }

        /// <summary>
        /// Carries out one command and returns the new screen, or a short message when the command
        /// doesn't apply.
        /// </summary>
        public string Run(string command)
        {
            var list = Descendants(shown).OfType<ListView>().FirstOrDefault();
            var tabs = Containers().OfType<TabbedPage>().FirstOrDefault();
            if (int.TryParse(command, out int row))
            {
                if (list == null || row < 1 || row > list.TemplatedItems.Count)
                    return $"No row {row} here.\n";
                list.NotifyRowTapped(row - 1, list.TemplatedItems[row - 1]);
            }
            else if (command == "refresh")
            {
                if (list == null)
                    return "No list to refresh here.\n";
                list.SendRefreshing();
            }
            else if (command.StartsWith("press "))
            {
                var button = Descendants(shown).OfType<Button>().FirstOrDefault(b => b.Text == command.Substring(6));
                if (button == null)
                    return $"No button \"{command.Substring(6)}\" here.\n";
                button.SendClicked();
            }
            else if (command.StartsWith("tab ") && int.TryParse(command.Substring(4), out int tab))
            {
                if (tabs == null || tab < 1 || tab > tabs.Children.Count)
                    return $"No tab {tab} here.\n";
                tabs.CurrentPage = tabs.Children[tab - 1];
            }
            else if (command == "back")
            {
                if (!app.MainPage.SendBackButtonPressed())
                    return "Nothing to go back to.\n";
            }
            else
                return $"Unknown command \"{command}\". Commands: a row number, refresh, press TEXT, tab N, back.\n";

            var now = ShownPage();
            if (now != shown)
            {
                shown.SendDisappearing();
                shown = now;
                shown.SendAppearing();
            }
            return Screen();
        }

        /// <summary>
        /// The bar title, the tabs with the selected one in brackets, then the shown page's labels,
        /// images, buttons and numbered list rows.
        /// </summary>
        public string Screen()
        {
            var lines = new List<string>();
            var bar = Containers().OfType<NavigationPage>().LastOrDefault();
            lines.Add($"== {bar?.CurrentPage.Title} ==");
            var tabs = Containers().OfType<TabbedPage>().FirstOrDefault();
            if (tabs != null)
                lines.Add("Tabs: " + string.Join(" ", tabs.Children.Select(tab => TabText(tab, tab == tabs.CurrentPage))));
            foreach (var element in Descendants(shown))
            {
                switch (element)
                {
                    case Label label:
                        lines.Add(label.Text);
                        break;
                    case Image image when image.Source is FileImageSource file:
                        lines.Add("Image: " + file.File);
                        break;
                    case Button button:
                        lines.Add("Button: " + button.Text);
                        break;
                    case ListView list:
                        for (int i = 0; i < list.TemplatedItems.Count; i++)
                            lines.Add($"{i + 1}. {RowText(list.TemplatedItems[i])}");
                        break;
                }
            }
            return string.Join("\n", lines) + "\n\n";
        }

        static string TabText(Page tab, bool selected)
        {
            var text = tab.IconImageSource is FileImageSource icon ? $"{tab.Title} ({icon.File})" : tab.Title;
            return selected ? $"[{text}]" : text;
        }

        static string RowText(Cell cell) =>
            string.Join(" ", Descendants(((ViewCell)cell).View).OfType<Label>().Select(label => label.Text));

        /// <summary>
        /// The navigation and tabbed pages from the app's main page down to the shown page.
        /// </summary>
        IEnumerable<Page> Containers()
        {
            for (var page = app.MainPage; page is IPageContainer<Page> container; page = container.CurrentPage)
                yield return page;
        }

        Page ShownPage()
        {
            var last = Containers().Last();
            return ((IPageContainer<Page>)last).CurrentPage;
        }

        /// <summary>
        /// The element and everything inside it, in the order a page lays them out; list rows are
        /// left to the list.
        /// </summary>
        static IEnumerable<Element> Descendants(Element element)
        {
            yield return element;
            if (element is ListView)
                yield break;
            foreach (var child in element.LogicalChildren)
                foreach (var descendant in Descendants(child))
                    yield return descendant;
        }
    }
}
