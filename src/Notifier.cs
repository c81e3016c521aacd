using System;
using System.ComponentModel;

namespace scoreboard_2019
{
    /// <summary>
    /// Base for every bound class: raises PropertyChanged for the WPF bindings. The event is not
    /// serialised, so a saved season holds no references to its listeners.
    /// </summary>
    [Serializable]
    public class Notifier : INotifyPropertyChanged
    {
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
