using System.Collections.Generic;
using LecteurMultiMedia.Model;
using LecteurMultiMedia.ViewModel;
using Xunit;

namespace Tests
{
    public class MediaViewModelTests
    {
        [Fact]
        public void LoadMediasFillsMediasFromTheCatalogue()
        {
            MediaViewModel mvm = new MediaViewModel();
            List<string> changed = new List<string>();
            mvm.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            mvm.LoadMedias.Execute(null);

            Assert.Equal(new[] { "Medias" }, changed);
            Media media = Assert.Single(mvm.Medias);
            Assert.Equal("Créer un flux JSON", media.Titre);
            Assert.Equal("Paul Durand", media.Auteur.Prenom + " " + media.Auteur.Nom);
            Assert.Equal(312, media.Duree);
            Assert.Equal("http://videos.example/uploads/videos/15_createJsonStream.wmv", media.BaseUrl + media.FichierMedia);
        }
    }
}
