// Stand-in for Silverlight's System.Windows.Browser: the page keeps each script that it receives and writes it to standard error.
using System.Collections.Generic;

namespace System.Windows.Browser;

public static class HtmlPage
{
    public static HtmlWindow Window { get; } = new HtmlWindow();
}

public class HtmlWindow
{
    public List<string> Scripts { get; } = new List<string>();

    /// <summary>
    /// Only records and prints here, whereas Silverlight evaluates the script in the page.
    /// </summary>
    public object Eval(string code)
    {
        this.Scripts.Add(code);
        Console.Error.WriteLine(code);
        return null;
    }
}
