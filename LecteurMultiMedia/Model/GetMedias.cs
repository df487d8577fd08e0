/*
 * Builds an in-memory media list from literal values and returns it as an observable collection
 * for the view model to bind.
 */
using SLExtensions.Collections.ObjectModel;

namespace LecteurMultiMedia.Model
{
    public class GetMedias
    {
        /// <summary>
        /// Each call creates a fresh collection holding one entry, so callers that swap it in must
        /// raise a change notification.
        /// </summary>
        public static ObservableCollection<Media> GetAllMedias()
        {

            var Medias = new ObservableCollection<Media>();
            
            Medias.Add(new Media()
            {
                BaseUrl = "http://videos.example/uploads/videos/",
                FichierMedia = "15_createJsonStream.wmv",
                Auteur = new Author("Durand", "Paul"),
                Description= "C'est une joli vidéo",
                Duree = 312,
                Titre = "Créer un flux JSON",
                Date = "15 Juillet 2008",
            });

            return Medias;
        }
    }
}
