/*
 * A bindable list of CueItem entries that adds its own PropertyChanged event beside the
 * list-change notifications inherited from BindingList.
 */
using System.ComponentModel;

namespace Streamer
{
    class CueItemList : BindingList<CueItem>, INotifyPropertyChanged
    {
        protected void OnPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }
}
