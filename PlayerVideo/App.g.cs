// App's part built from App.xaml, which declared no resources (there is no XAML step here).
namespace PlayerVideo
{
    public partial class App
    {
        private void InitializeComponent()
        {
        }
    }
}
