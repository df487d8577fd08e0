/*
 * Describes one catalogue media and its author; the page joins BaseUrl and FichierMedia into the
 * address it plays.
 */
namespace LecteurMultiMedia.Model
{
    public class Media
    {
        public string BaseUrl { get; set; }
        public string FichierMedia { get; set; }
        public Author Auteur { get; set; }
        public string Description { get; set; }
        public int Duree { get; set; }
        public string Titre { get; set; }
        public string Date { get; set; }
    }
}
