/*
 * Base class that raises PropertyChanged for a named property and does nothing when no handler is
 * subscribed.
 */
using System.ComponentModel;

namespace LecteurMultiMedia.ViewModel
{
    public class ViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));

        }
    }
}
