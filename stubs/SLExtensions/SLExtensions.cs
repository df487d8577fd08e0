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
    /// <summary>
    /// Commande qui exécute une action
    /// </summary>
    public class Command : ICommand
    {
        private Action action;

        public Command(Action action)
        {
            this.action = action;
        }

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            this.action();
        }
    }
}
