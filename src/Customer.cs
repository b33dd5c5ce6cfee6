/*
 * Customer holds a name, an address and a collection of child customers. Each setter stores the
 * new value and then raises PropertyChanged through the base class, even when the value is
 * unchanged.
 */
using System.Collections.Generic;

namespace SilverlightApplication
{
    public class Customer : DataContextBase
    {
        private string name = string.Empty;
        public string Name
        {
            get { return this.name; }
            set
            {
                this.name = value;
                this.OnPropertyChanged(this,new System.ComponentModel.PropertyChangedEventArgs("Name"));
            }
        }
        private string address = string.Empty;
        public string Address
        {
            get { return this.address; }
            set
            {
                this.address = value;
                this.OnPropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Address"));
            }
        }

        /// <summary>
        /// Starts as an empty list, so a customer built without children has no null SubItems; the
        /// setter still accepts null.
        /// </summary>
        private IEnumerable<Customer> subItems = new List<Customer>();
        public IEnumerable<Customer> SubItems
        {
            get { return this.subItems; }
            set
            {
                this.subItems = value;
                this.OnPropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("SubItems"));
            }
        }

        /// <summary>
        /// Item controls without a template display this name.
        /// </summary>
        public override string ToString()
        {
            return this.name;
        }
    }
}
