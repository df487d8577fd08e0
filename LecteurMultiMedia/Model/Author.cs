/*
 * Holds an author's last and first names, which only the constructor sets.
 */
namespace LecteurMultiMedia.Model
{
    public class Author
    {
        public string Nom { get; private set; }
        public string Prenom { get; private set; }

        public Author(string nom, string prenom)
        {
            this.Nom = nom;
            this.Prenom = prenom;
        }
    }
}
