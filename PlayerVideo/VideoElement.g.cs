// VideoElement's view, built in code as Silverlight builds it from VideoElement.xaml (there is no XAML step here).
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace PlayerVideo
{
    public partial class VideoElement
    {
        internal Grid LayoutRoot;
        internal MediaElement mediaElement;
        internal ToggleButton playPauseBtn;
        internal Button backwardBtn;
        internal Button forwardBtn;
        internal Button volumeDownBtn;
        internal Button volumeUpBtn;
        internal Slider timeLineProgress;
        internal ProgressBar downloadProgress;

        private void InitializeComponent()
        {
            Grid controles = new Grid();
            controles.Children.Add(this.playPauseBtn = new ToggleButton());
            controles.Children.Add(this.backwardBtn = new Button());
            controles.Children.Add(this.forwardBtn = new Button());
            controles.Children.Add(this.volumeDownBtn = new Button());
            controles.Children.Add(this.volumeUpBtn = new Button());
            controles.Children.Add(this.timeLineProgress = new Slider());
            controles.Children.Add(this.downloadProgress = new ProgressBar());

            this.LayoutRoot = new Grid();
            this.LayoutRoot.Children.Add(this.mediaElement = new MediaElement());
            this.LayoutRoot.Children.Add(controles);
            this.Content = this.LayoutRoot;
        }
    }
}
