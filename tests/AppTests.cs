/*
 * Checks that App's startup shows a TestPage playing the first catalogue media, and that an
 * uncaught exception is handled and reported to the page.
 */
using System;
using System.Windows.Browser;
using PlayerVideo;
using Xunit;

namespace Tests;

public class AppTests
{
    [Fact]
    public void StartShowsTestPageWithTheFirstMediaOfTheCatalogue()
    {
        App app = new App();
        app.Start();
        TestPage page = Assert.IsType<TestPage>(app.RootVisual);
        Assert.Equal(new Uri("http://videos.example/uploads/videos/15_createJsonStream.wmv"), page.videoElement.mediaElement.Source);
    }

    [Fact]
    public void UnhandledErrorIsHandledAndReportedToThePage()
    {
        Assert.True(new App().ReportException(new Exception("a \"b\"\r\nc\\d")));
        // The expected script shows the message's quotes turned into apostrophes, its CRLF into an
        // escaped \n and its backslash doubled.
        Assert.Contains("throw new Error(\"Unhandled Error in Silverlight Application a 'b'\\nc\\\\d\");", HtmlPage.Window.Scripts);
    }
}
