// Stand-in for the Silverlight browser plug-in: starts App, prints the tree of elements that it shows, then closes it.
using System;
using System.Windows;
using System.Windows.Controls;
using PlayerVideo;

namespace Plugin;

public static class Program
{
    public static void Main()
    {
        App app = new App();
        app.Start();
        Program.Print(app.RootVisual, "");
        app.Stop();
    }

    private static void Print(UIElement element, string indent)
    {
        Console.WriteLine(indent + element.GetType().Name + (element is MediaElement media ? " Source=" + media.Source : ""));
        if (element is UserControl userControl)
            Program.Print(userControl.Content, indent + "  ");
        if (element is Grid grid)
            foreach (UIElement child in grid.Children)
                Program.Print(child, indent + "  ");
    }
}
