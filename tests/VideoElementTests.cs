/*
 * Drives VideoElement through the stub's events, such as clicks, markers, download, mouse moves,
 * end and failure, and checks the media element, timeline, volume, chapter buttons and visual
 * states that follow.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Media;
using PlayerVideo;
using Xunit;

namespace Tests;

public class VideoElementTests
{
    /// <summary>
    /// xUnit creates a new test-class instance for each test, so every test starts with a new
    /// element.
    /// </summary>
    private VideoElement ve = new VideoElement();

    private void Open(params int[] markers)
    {
        // Opens a 60-second media, with one marker at each listed second.
        this.ve.mediaElement.Open(TimeSpan.FromSeconds(60), Array.ConvertAll(markers, s => new TimelineMarker() { Time = TimeSpan.FromSeconds(s) }));
    }

    /// <summary>
    /// Polls every 20 ms for up to 10 s, because the stub timer ticks on a thread-pool thread; the
    /// last check fails the test on timeout.
    /// </summary>
    private static void WaitFor(Func<bool> condition)
    {
        var sw = Stopwatch.StartNew();
        while (!condition() && sw.Elapsed.TotalSeconds < 10)
            Thread.Sleep(20);
        Assert.True(condition());
    }

    [Fact]
    public void PlayPauseRunsThePositionTimerThatTheTimelineFollows()
    {
        this.Open();
        this.ve.playPauseBtn.RaiseClick();
        Assert.Equal(MediaElementState.Playing, this.ve.mediaElement.CurrentState);
        this.ve.mediaElement.Position = TimeSpan.FromSeconds(5);
        // The timeline counts milliseconds: a position of 5 s must appear as 5000.
        WaitFor(() => this.ve.timeLineProgress.Value == 5000);

        this.ve.playPauseBtn.RaiseClick();
        Assert.Equal(MediaElementState.Paused, this.ve.mediaElement.CurrentState);
        this.ve.mediaElement.Position = TimeSpan.FromSeconds(7);
        // After the pause, the 7 s position must not reach the timeline, so the position timer has
        // to stop with the pause.
        Thread.Sleep(600);
        Assert.Equal(5000, this.ve.timeLineProgress.Value);
    }

    [Fact]
    public void MovingTheTimelineSeeksAndFindsTheChapter()
    {
        this.Open(10, 20, 30);
        // Moving the timeline to 25000 ms seeks to 25 s, and forward then goes to the next marker,
        // at 30 s.
        this.ve.timeLineProgress.Value = 25000;
        Assert.Equal(25, this.ve.mediaElement.Position.TotalSeconds);
        this.ve.forwardBtn.RaiseClick();
        Assert.Equal(30, this.ve.mediaElement.Position.TotalSeconds);
    }

    [Fact]
    public void VolumeStepsByATenthBetweenZeroAndOne()
    {
        this.ve.volumeUpBtn.RaiseClick();
        // From the 0.5 default, one step gives 0.6; the comparison allows for floating-point
        // error.
        Assert.Equal(0.6, this.ve.mediaElement.Volume, 9);
        for (int i = 0; i < 10; i++)
            this.ve.volumeUpBtn.RaiseClick();
        // Ten more steps have to stop at exactly 1, and eleven steps down at exactly 0.
        Assert.Equal(1, this.ve.mediaElement.Volume);
        for (int i = 0; i < 11; i++)
            this.ve.volumeDownBtn.RaiseClick();
        Assert.Equal(0, this.ve.mediaElement.Volume);
    }

    [Fact]
    public void ChaptersShowWithTwoMarkersAndWrapAround()
    {
        this.Open(10);
        // Maximum is the 60 s duration in milliseconds; a single marker leaves the chapter buttons
        // hidden.
        Assert.Equal(60000, this.ve.timeLineProgress.Maximum);
        Assert.Equal(Visibility.Collapsed, this.ve.forwardBtn.Visibility);

        this.Open(10, 20, 30);
        Assert.Equal(Visibility.Visible, this.ve.backwardBtn.Visibility);
        // From the last marker, at 30 s, forward goes back to the first, at 10 s, and backward
        // from there goes to 30 s.
        this.ve.mediaElement.ReachMarker(this.ve.mediaElement.Markers[2]);
        this.ve.forwardBtn.RaiseClick();
        Assert.Equal(10, this.ve.mediaElement.Position.TotalSeconds);
        this.ve.backwardBtn.RaiseClick();
        Assert.Equal(30, this.ve.mediaElement.Position.TotalSeconds);
    }

    [Fact]
    public void DownloadProgressShowsOnTheProgressBar()
    {
        // The download fraction, from 0 to 1, goes to the bar unchanged.
        this.ve.mediaElement.ReportDownload(0.4);
        Assert.Equal(0.4, this.ve.downloadProgress.Value);
    }

    [Fact]
    public void ControlsHideTwoSecondsAfterTheLastMouseMove()
    {
        // A new element starts with its controls hidden.
        Assert.Equal("HiddenPlayer", this.ve.CurrentState);
        this.ve.LayoutRoot.RaiseMouseMove();
        Thread.Sleep(1000);
        this.ve.LayoutRoot.RaiseMouseMove();
        // Timed from the second move: hiding at least about 2 s later shows that each move
        // restarts the countdown, since counting from the first move would hide the controls after
        // only about 1 s.
        var sw = Stopwatch.StartNew();
        Assert.Equal("VisiblePlayer", this.ve.CurrentState);
        WaitFor(() => this.ve.CurrentState == "HiddenPlayer");
        Assert.True(sw.Elapsed.TotalSeconds >= 1.9);
    }

    [Fact]
    public void MediaEndStopsItAndFailureWritesTheMessage()
    {
        this.ve.mediaElement.End();
        // Reaching the end stops the media.
        Assert.Equal(MediaElementState.Stopped, this.ve.mediaElement.CurrentState);

        var written = new StringWriter();
        var listener = new TextWriterTraceListener(written);
        Trace.Listeners.Add(listener);
        this.ve.mediaElement.Fail(new Exception("AG_E_NETWORK_ERROR"));
        // The listener is removed before the assertion so that later output does not go into it.
        Trace.Listeners.Remove(listener);
        Assert.Contains("Le format de la vidéo et/ou son adresse sont incorrects.", written.ToString());
    }
}
