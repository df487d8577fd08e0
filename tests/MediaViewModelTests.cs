/*
 * Runs LoadMedias on a new MediaViewModel, then checks the change notifications it raised and the
 * single media it loaded.
 */
using System.Collections.Generic;
using LecteurMultiMedia.ViewModel;
using Xunit;

namespace Tests;

public class MediaViewModelTests
{
    [Fact]
    public void LoadMediasFillsMediasFromTheCatalogue()
    {
        var mvm = new MediaViewModel();
        var changed = new List<string>();
        mvm.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

        mvm.LoadMedias.Execute(null);

        // Exactly one notification, named Medias; a second one or any other name fails this list
        // comparison.
        Assert.Equal(new[] { "Medias" }, changed);
        Assert.NotNull(typeof(MediaViewModel).GetProperty("Medias")); // a binding reads properties only
        var media = Assert.Single(mvm.Medias);
        // Title, the author's first and last names and Duree are joined into one string so that a
        // single assertion checks all four.
        Assert.Equal("Créer un flux JSON par Paul Durand, 312 s", media.Titre + " par " + media.Auteur.Prenom + " " + media.Auteur.Nom + ", " + media.Duree + " s");
        Assert.Equal("http://videos.example/uploads/videos/15_createJsonStream.wmv", media.BaseUrl + media.FichierMedia);
    }
}
