// Stand-in for Silverlight's System.Windows.Controls.Primitives, with no drawing. "Stand-in:" marks what the plug-in calls.
namespace System.Windows.Controls.Primitives;

/// <summary>
/// Buttons and ranges without drawing; IsChecked is a plain bool here, where Silverlight's is
/// nullable, so there is no third state.
/// </summary>
public class ButtonBase : Control
{
    public event RoutedEventHandler Click;

    // Stand-in: the button is clicked.
    public virtual void RaiseClick() => this.Click?.Invoke(this, new RoutedEventArgs());
}

public class ToggleButton : ButtonBase
{
    private bool isChecked;

    public event RoutedEventHandler Checked;
    public event RoutedEventHandler Unchecked;

    public bool IsChecked
    {
        get { return this.isChecked; }
        set
        {
            if (this.isChecked != value)
            {
                this.isChecked = value;
                (value ? this.Checked : this.Unchecked)?.Invoke(this, new RoutedEventArgs());
            }
        }
    }

    public override void RaiseClick()
    {
        this.IsChecked = !this.IsChecked;
        base.RaiseClick();
    }
}

public class RangeBase : Control
{
    private double value;

    public double Minimum { get; set; }
    public double Maximum { get; set; } = 1;
    public event RoutedPropertyChangedEventHandler<double> ValueChanged;

    public double Value
    {
        get { return this.value; }
        set
        {
            double oldValue = this.value;
            this.value = Math.Max(this.Minimum, Math.Min(this.Maximum, value));
            if (this.value != oldValue)
                this.ValueChanged?.Invoke(this, new RoutedPropertyChangedEventArgs<double>() { NewValue = this.value });
        }
    }
}
