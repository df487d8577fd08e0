// Stand-in for Silverlight's System.Windows.Controls: only what the project calls,
// with no drawing or layout. "Stand-in:" marks what the plug-in calls.
using System.Collections.Generic;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace System.Windows.Controls;

public class Control : FrameworkElement
{
    // Stand-in: the state that VisualStateManager.GoToState went to last.
    public string CurrentState { get; internal set; }
}

public class UserControl : Control
{
    public UIElement Content { get; set; }
}

public class Grid : FrameworkElement
{
    public List<UIElement> Children { get; } = new List<UIElement>();
}

public class Button : ButtonBase { }

public class Slider : RangeBase { }

public class ProgressBar : RangeBase { }

public class MediaElement : FrameworkElement
{
    public Uri Source { get; set; }
    public TimeSpan Position { get; set; }
    public double Volume { get; set; } = 0.5;
    public double DownloadProgress { get; private set; }
    public Duration NaturalDuration { get; private set; }
    public TimelineMarkerCollection Markers { get; } = new TimelineMarkerCollection();
    public MediaElementState CurrentState { get; private set; }

    public event RoutedEventHandler MediaOpened;
    public event TimelineMarkerRoutedEventHandler MarkerReached;
    public event EventHandler<ExceptionRoutedEventArgs> MediaFailed;
    public event RoutedEventHandler MediaEnded;
    public event RoutedEventHandler DownloadProgressChanged;

    /// <summary>
    /// Only sets the state here, unlike Silverlight, which starts playing the media.
    /// </summary>
    public void Play() => this.CurrentState = MediaElementState.Playing;
    public void Pause() => this.CurrentState = MediaElementState.Paused;

    public void Stop()
    {
        this.CurrentState = MediaElementState.Stopped;
        this.Position = TimeSpan.Zero;
    }

    // Stand-in: the media is open.
    public void Open(TimeSpan duration, params TimelineMarker[] markers)
    {
        this.NaturalDuration = new Duration(duration);
        this.Markers.Clear();
        this.Markers.AddRange(markers);
        this.MediaOpened?.Invoke(this, new RoutedEventArgs());
    }

    // Stand-in: playing reaches the marker.
    public void ReachMarker(TimelineMarker marker)
    {
        this.Position = marker.Time;
        this.MarkerReached?.Invoke(this, new TimelineMarkerRoutedEventArgs() { Marker = marker });
    }

    // Stand-in: this part (0 to 1) of the media is downloaded.
    public void ReportDownload(double progress)
    {
        this.DownloadProgress = progress;
        this.DownloadProgressChanged?.Invoke(this, new RoutedEventArgs());
    }

    // Stand-in: the media cannot be opened or read; playing reaches its end.
    public void Fail(Exception exception) => this.MediaFailed?.Invoke(this, new ExceptionRoutedEventArgs() { ErrorException = exception });
    public void End() => this.MediaEnded?.Invoke(this, new RoutedEventArgs());
}
