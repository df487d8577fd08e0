// Stand-in for Silverlight's System.Windows.Threading: a dispatcher with no UI thread, and a timer that ticks for real.
using System.Threading;

namespace System.Windows.Threading;

public class Dispatcher
{
    // There is no UI thread here: the action runs at once.
    public void BeginInvoke(Action a) => a();
}

public class DispatcherTimer
{
    private Timer timer;

    public TimeSpan Interval { get; set; }
    public event EventHandler Tick;

    public void Start()
    {
        this.Stop();
        // Ticks run on pool threads, unlike Silverlight.
        this.timer = new Timer(state => this.Tick?.Invoke(this, EventArgs.Empty), null, this.Interval, this.Interval);
    }

    public void Stop()
    {
        this.timer?.Dispose();
        this.timer = null;
    }
}
