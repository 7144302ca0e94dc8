using System.ComponentModel;

namespace BradaVex.Models
{
    /// <summary>
    /// Raises PropertyChanged for bindable models; the name must match the property's.
    /// </summary>
    public class NotifyBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
