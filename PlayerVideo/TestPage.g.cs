// TestPage's view, built in code as Silverlight builds it from TestPage.xaml (there is no XAML step here).
using System.Windows.Controls;

namespace PlayerVideo
{
    public partial class TestPage
    {
        internal Grid LayoutRoot;
        internal VideoElement videoElement;

        private void InitializeComponent()
        {
            this.LayoutRoot = new Grid();
            this.LayoutRoot.Children.Add(this.videoElement = new VideoElement());
            this.Content = this.LayoutRoot;
        }
    }
}
