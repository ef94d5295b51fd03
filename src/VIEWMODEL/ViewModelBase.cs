using System.Collections.Generic;
using System.ComponentModel;

namespace GUI.VIEWMODEL
{
    /// <summary>
    /// Shared base of the view models: raises PropertyChanged when a property takes a new value.
    /// </summary>
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void SetProperty<T>(ref T field, T value, string strPropertyName)
        {
            if(EqualityComparer<T>.Default.Equals(field, value)) {
                return;
            }
            field = value;
            OnPropertyChanged(strPropertyName);
        }

        protected void OnPropertyChanged(string strPropertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if(handler != null) {
                handler(this, new PropertyChangedEventArgs(strPropertyName));
            }
        }
    }
}
