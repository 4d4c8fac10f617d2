// Stand-in for the uCrop binding (namespace Yalantis.UCropLib): the crop screen. The stand-in has no crop
// gestures: it writes the source image to the destination unchanged and returns the destination as the result,
// or returns ResultError with the error when the copy fails.
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using AndroidX.AppCompat.App;
using Uri = Android.Net.Uri;

namespace Yalantis.UCropLib
{
    [Register("com/yalantis/ucrop/UCropActivity")]
    public class UCropActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            var input = Intent?.GetParcelableExtra(UCrop.ExtraInputUri) as Uri;
            var output = Intent?.GetParcelableExtra(UCrop.ExtraOutputUri) as Uri;
            try
            {
                if (input == null || output == null)
                    throw new InvalidOperationException("Both input and output Uri must be specified");
                if (input.Path != output.Path)
                    System.IO.File.Copy(input.Path, output.Path, true);

                var result = new Intent();
                result.PutExtra(UCrop.ExtraOutputUri, output);
                SetResult(Result.Ok, result);
            }
            catch (Exception ex)
            {
                var result = new Intent();
                result.PutExtra(UCrop.ExtraError, new Java.Lang.Throwable(ex.Message));
                SetResult((Result)UCrop.ResultError, result);
            }
            Finish();
        }
    }
}
