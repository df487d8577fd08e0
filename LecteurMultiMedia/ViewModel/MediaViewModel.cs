/*
 * Holds a bindable media list and a command that refills it from GetAllMedias; running the command
 * swaps in a new collection, then announces the change.
 */
using System.Windows.Input;
using LecteurMultiMedia.Model;
using SLExtensions.Collections.ObjectModel;
using SLExtensions.Input;

namespace LecteurMultiMedia.ViewModel
{
    public class MediaViewModel : ViewModel
    {
        private ICommand _LoadMedias;
        public ICommand LoadMedias
        {
            get { return _LoadMedias; }
            private set { _LoadMedias = value; }
        }

        public ObservableCollection<Media> Medias { get; set; }

        public MediaViewModel()
        {
            this.LoadMedias = new Command(this.DoGetMedias);
            this.Medias = new ObservableCollection<Media>();
        }
           
        public void DoGetMedias()
        {
            // Bindings do not see a replaced instance, unlike items added to the existing one,
            // until the Medias notification on the next line is raised.
            Medias = GetMedias.GetAllMedias();
            OnPropertyChanged("Medias");
        }

        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
        }
        
    }
}
