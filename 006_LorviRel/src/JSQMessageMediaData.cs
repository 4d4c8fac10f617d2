/*
 * Abstract base for message media: subclasses supply a media view and a placeholder view, and
 * Progress changes are announced through PropertyChanged.
 */
using System;
using System.ComponentModel;
using Java.Lang;
using Android.Widget;
using Android.Views;
using static Android.Views.View;

namespace LorviRel
{
    public abstract class JSQMessageMediaData : Java.Lang.Object
    {
        public event PropertyChangedEventHandler PropertyChanged;
        void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public abstract View MediaView { get; set; }

        public abstract View MediaPlaceholderView{ get; set; }

        private int _Progress;

        /// <summary>
        /// Raises PropertyChanged with "Progress" only when the value changes, so setting 40 twice
        /// notifies once.
        /// </summary>
        public int Progress
        {
            get { return _Progress; }
            set
            {
                if (_Progress != value)
                {
                    _Progress = value;
                    OnPropertyChanged("Progress");
                }
            }
        }


        public virtual uint Hash { get; set; }


    }
}
