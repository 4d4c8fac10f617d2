/*
 * Three EventArgs classes, one for each listener callback that carries a value: the result Intent,
 * the selected image list and the title. The Implementor builds one per callback and passes it to
 * the matching handler. Each class stores the value given to its constructor and exposes it
 * through a read-only property.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Com.Renbelio.Imagepicker.Model;

namespace Com.Renbelio.Imagepicker.Features
{
    public class FinishPickImagesEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the same Intent reference that was passed in; null is kept as null.
        /// </summary>
        Intent result;
        public FinishPickImagesEventArgs(Intent result)
        {
            this.result = result;
        }

        public Intent Result { get { return this.result; } }
    }

    public class SelectionChangedEventArgs : EventArgs
    {
        IList<Image> imageList;
        public SelectionChangedEventArgs(IList<Image> imageList)
        {
            this.imageList = imageList;
        }

        public IList<Image> ImageList { get { return this.imageList; } }
    }

    public class SetTitleEventArgs : EventArgs
    {
        string title;
        public SetTitleEventArgs(string title)
        {
            this.title = title;
        }

        public string Title { get { return this.title; } }
    }
}
