// Stand-in for Silverlight's System.Windows.Media: timeline markers and the media element's states.
using System.Collections.Generic;

namespace System.Windows.Media;

/// <summary>
/// Four media states; Silverlight's enum also has Opening and Buffering.
/// </summary>
public delegate void TimelineMarkerRoutedEventHandler(object sender, TimelineMarkerRoutedEventArgs e);

public enum MediaElementState { Closed, Playing, Paused, Stopped }

public class TimelineMarker : DependencyObject
{
    public TimeSpan Time { get; set; }
}

public class TimelineMarkerCollection : List<TimelineMarker> { }

public class TimelineMarkerRoutedEventArgs : RoutedEventArgs
{
    public TimelineMarker Marker { get; internal set; }
}
