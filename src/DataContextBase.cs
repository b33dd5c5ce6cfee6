/*
 * Gives derived types one PropertyChanged event and an internal helper that raises it.
 */
using System.ComponentModel;
namespace SilverlightApplication
{
    public abstract class DataContextBase : INotifyPropertyChanged
    {

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        internal void OnPropertyChanged(object sender,PropertyChangedEventArgs e)
        {
            // No event is raised while nothing is subscribed.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(sender, e);
            }
        }

        #endregion
    }
}
