// Stand-in for Silverlight's System.Windows: only what the project calls,
// with no drawing, layout or XAML parser. "Stand-in:" marks what the plug-in calls.
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace System.Windows;

/// <summary>
/// Dependency properties, routed events and the application life cycle, reduced: Register ignores
/// its name and types, and values sit in a plain dictionary.
/// </summary>
public delegate void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e);
public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);
public delegate void RoutedPropertyChangedEventHandler<T>(object sender, RoutedPropertyChangedEventArgs<T> e);

public enum Visibility { Visible, Collapsed }

public class PropertyMetadata(object defaultValue, PropertyChangedCallback propertyChangedCallback)
{
    internal object DefaultValue = defaultValue;
    internal PropertyChangedCallback Callback = propertyChangedCallback;
}

public class DependencyProperty
{
    internal PropertyMetadata Metadata;

    public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata typeMetadata) =>
        new DependencyProperty() { Metadata = typeMetadata };
}

public class DependencyPropertyChangedEventArgs
{
    public object OldValue { get; internal set; }
    public object NewValue { get; internal set; }
}

public class DependencyObject
{
    private Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();

    public object GetValue(DependencyProperty dp) =>
        this.values.TryGetValue(dp, out object value) ? value : dp.Metadata.DefaultValue;

    public void SetValue(DependencyProperty dp, object value)
    {
        object oldValue = this.GetValue(dp);
        this.values[dp] = value;
        if (!Equals(oldValue, value))
            dp.Metadata.Callback?.Invoke(this, new DependencyPropertyChangedEventArgs() { OldValue = oldValue, NewValue = value });
    }
}

public class UIElement : DependencyObject
{
    public Visibility Visibility { get; set; }
    public event MouseEventHandler MouseMove;

    // Stand-in: the mouse moves over the element.
    public void RaiseMouseMove() => this.MouseMove?.Invoke(this, new MouseEventArgs());
}

public class FrameworkElement : UIElement { }

public class RoutedEventArgs : EventArgs { }

public class RoutedPropertyChangedEventArgs<T> : RoutedEventArgs
{
    /// <summary>
    /// Silverlight's arguments also carry OldValue; this stub gives only the new value.
    /// </summary>
    public T NewValue { get; internal set; }
}

public class ExceptionRoutedEventArgs : RoutedEventArgs
{
    public Exception ErrorException { get; internal set; }
}

public struct Duration(TimeSpan timeSpan)
{
    public TimeSpan TimeSpan { get; } = timeSpan;
}

public static class VisualStateManager
{
    /// <summary>
    /// Always succeeds and only records the name, where Silverlight returns false for a state that
    /// the control does not define.
    /// </summary>
    public static bool GoToState(Control control, string stateName, bool useTransitions)
    {
        control.CurrentState = stateName;
        return true;
    }
}

public class StartupEventArgs : EventArgs { }

public class ApplicationUnhandledExceptionEventArgs : EventArgs
{
    public Exception ExceptionObject { get; internal set; }
    public bool Handled { get; set; }
}

public class Application
{
    public UIElement RootVisual { get; set; }
    public event EventHandler<StartupEventArgs> Startup;
    public event EventHandler Exit;
    public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

    // Stand-in: the plug-in starts the application, then closes it.
    public void Start() => this.Startup?.Invoke(this, new StartupEventArgs());
    public void Stop() => this.Exit?.Invoke(this, EventArgs.Empty);

    // Stand-in: an exception that nothing caught; tells whether the application handled it.
    public bool ReportException(Exception exception)
    {
        ApplicationUnhandledExceptionEventArgs e = new ApplicationUnhandledExceptionEventArgs() { ExceptionObject = exception };
        this.UnhandledException?.Invoke(this, e);
        return e.Handled;
    }
}

public class Deployment
{
    public static Deployment Current { get; } = new Deployment();
    public Dispatcher Dispatcher { get; } = new Dispatcher();
}
