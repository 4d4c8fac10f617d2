// Stand-in for the Java side of bound libraries whose Java code can't be had: the few Java methods the app reaches
// through a binding, run here when the binding calls them through JniPeerMembers (see Java.Interop.cs), in place
// of the default answer. Image picker (com.renbelio.imagepicker, bound in 011): createImagePickerIntent gives an
// Intent to the library's own picker activity (Java code: the launcher sees it as another app), getImages reads
// the picked files from that activity's result intent (its data URI or its ClipData URIs), Image.getPath gives one back.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Java.Interop
{
    internal static class JavaCode
    {
        // (JNI class, encoded member) -> the Java method: receiver (null when static), arguments as JniCall gives them, returned handle.
        static readonly Dictionary<(string, string), Func<IJavaPeerable?, object?[], IntPtr>> methods = new Dictionary<(string, string), Func<IJavaPeerable?, object?[], IntPtr>> {
            [("com/renbelio/imagepicker/features/ImagePickerLauncherKt", "createImagePickerIntent.(Landroid/content/Context;Lcom/renbelio/imagepicker/features/common/BaseConfig;)Landroid/content/Intent;")] =
                (self, args) => JniHandles.NewLocalRef (new Android.Content.Intent ().SetClassName ((Android.Content.Context?) args [0], "com.renbelio.imagepicker.features.ImagePickerActivity").Handle),
            [("com/renbelio/imagepicker/features/ImagePicker", "getImages.(Landroid/content/Intent;)Ljava/util/List;")] =
                (self, args) => PickedImages (args [0] as Android.Content.Intent),
            [("com/renbelio/imagepicker/model/Image", "getPath.()Ljava/lang/String;")] =
                (self, args) => JNIEnv.NewString (JniHandles.GetField<string> (self!.PeerReference.Handle, "path")),
        };

        internal static bool TryRun (string jniType, string encodedMember, IJavaPeerable? self, object?[] arguments, out IntPtr result)
        {
            result = IntPtr.Zero;
            if (!methods.TryGetValue ((jniType, encodedMember), out var method))
                return false;
            result = method (self, arguments);
            return true;
        }

        static IntPtr PickedImages (Android.Content.Intent? data)
        {
            if (data == null)
                return IntPtr.Zero;
            var uris = new List<Android.Net.Uri> ();
            if (data.ClipData != null)
                for (int i = 0; i < data.ClipData.ItemCount; i++)
                    uris.Add (data.ClipData.GetItemAt (i).Uri);
            else if (data.Data != null)
                uris.Add (data.Data);
            var images = new List<object?> ();
            foreach (var uri in uris) {
                var image = JniHandles.NewObject ("com/renbelio/imagepicker/model/Image");
                JniHandles.SetField (image, "path", uri.Path);
                images.Add (image);
            }
            return JniHandles.NewObject ("java/util/ArrayList", images);
        }
    }
}
