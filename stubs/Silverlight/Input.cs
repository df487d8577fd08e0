// Stand-in for Silverlight's System.Windows.Input: the mouse events that the project handles.
namespace System.Windows.Input;

public delegate void MouseEventHandler(object sender, MouseEventArgs e);

public class MouseEventArgs : RoutedEventArgs { }
