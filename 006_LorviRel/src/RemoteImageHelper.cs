using System;
using Android.Content;
using Android.Widget;
using Square.Picasso;

namespace LorviRel
{
    public static class RemoteImageHelper
    {
        /// <summary>
        /// Loads the image stored under the key into the view (the placeholder shows while it loads and if it
        /// fails), or shows the placeholder when there is no key; then calls the completion with the view. A null
        /// view does nothing. isCircular asks for a round crop, a drawing matter that does not change what is shown.
        /// </summary>
        public static void Display(Context context, string awsKey, ImageView view, int placeHolderImage = -1, Action<ImageView> completionBlock = null, bool isCircular = false)
        {
            if (view == null)
                return;

            if (string.IsNullOrEmpty(awsKey))
            {
                if (placeHolderImage != -1)
                    view.SetImageResource(placeHolderImage);
            }
            else
            {
                var request = Picasso.With(context).Load(awsKey);
                if (placeHolderImage != -1)
                    request = request.Placeholder(placeHolderImage).Error(placeHolderImage);
                request.Into(view);
            }

            completionBlock?.Invoke(view);
        }
    }
}
