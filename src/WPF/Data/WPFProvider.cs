using System;
using System.ComponentModel;

namespace LanroVel.WPF.Data
{
    /// <summary>
    /// Change notification for the WPF screens' bound data (DeviceInfo): a property setter calls
    /// OnPropertyChanged with its property's name and the bindings on it refresh.
    /// </summary>
    [Serializable]
    public class WPFProvider : INotifyPropertyChanged
    {
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
