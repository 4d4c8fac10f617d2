namespace Zaldazo.Droid.Core
{
    public static class Dismisser
    {
        /// <summary>
        /// Closes the loading dialog shown with ProgressHud.
        /// </summary>
        public static void DismissLoading()
        {
            ProgressHud.Dismiss();
        }
    }
}
