/*
 * Holds one address record as eight string properties and raises PropertyChanged for a property
 * whenever its setter receives a value different from the stored one, so that bound views update.
 */
using System.ComponentModel;

namespace BradaVex.Models
{
    public class ADRESSEN : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name, and the null check skips this when nothing
        /// has subscribed. Each setter passes its own name as a string literal, so renaming a
        /// property means changing that string too.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private string _Adname1;
        public string Adname1
        {
            get { return _Adname1; }
            // The inequality guard uses ordinal string comparison, with null equal to null.
            // Setting Adname1 from "A" to "A" raises nothing, while setting it from "A" to null
            // notifies.
            set { if (_Adname1 != value) { _Adname1 = value; NotifyPropertyChanged("Adname1"); } }
        }

        private string _Adname2;
        public string Adname2
        {
            get { return _Adname2; }
            set { if (_Adname2 != value) { _Adname2 = value; NotifyPropertyChanged("Adname2"); } }
        }

        private string _Adname3;
        public string Adname3
        {
            get { return _Adname3; }
            set { if (_Adname3 != value) { _Adname3 = value; NotifyPropertyChanged("Adname3"); } }
        }

        private string _Adstrasse;
        public string Adstrasse
        {
            get { return _Adstrasse; }
            set { if (_Adstrasse != value) { _Adstrasse = value; NotifyPropertyChanged("Adstrasse"); } }
        }

        private string _Adlandkz;
        public string Adlandkz
        {
            get { return _Adlandkz; }
            set { if (_Adlandkz != value) { _Adlandkz = value; NotifyPropertyChanged("Adlandkz"); } }
        }

        private string _Adplz;
        public string Adplz
        {
            get { return _Adplz; }
            set { if (_Adplz != value) { _Adplz = value; NotifyPropertyChanged("Adplz"); } }
        }

        private string _Adort;
        public string Adort
        {
            get { return _Adort; }
            set { if (_Adort != value) { _Adort = value; NotifyPropertyChanged("Adort"); } }
        }

        private string _Adurl;
        public string Adurl
        {
            get { return _Adurl; }
            set { if (_Adurl != value) { _Adurl = value; NotifyPropertyChanged("Adurl"); } }
        }


    }
}
