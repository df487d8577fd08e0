/*
 * Plays the catalogue's first media in the page's video element, so the constructor needs
 * LoadMedias to fill Medias before Execute returns and Medias to hold at least one entry.
 */
using System.Windows.Controls;
using LecteurMultiMedia.Model;
using LecteurMultiMedia.ViewModel;

namespace PlayerVideo
{
    public partial class TestPage : UserControl
    {
        public TestPage()
        {
            InitializeComponent();

            // La première vidéo du catalogue
            MediaViewModel mvm = new MediaViewModel();
            mvm.LoadMedias.Execute(null);
            Media media = mvm.Medias[0];
            this.videoElement.StringUriSource = media.BaseUrl + media.FichierMedia;
        }
    }
}
