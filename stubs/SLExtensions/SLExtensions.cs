// Stand-in for the SLExtensions library (not to be had here): only what LecteurMultiMedia calls.
using System;
using System.Windows.Input;

namespace SLExtensions.Collections.ObjectModel
{
    public class ObservableCollection<T> : System.Collections.ObjectModel.ObservableCollection<T>
    {
    }
}

namespace SLExtensions.Input
{
    public class Command(Action action) : ICommand
    {
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => action();
    }
}
