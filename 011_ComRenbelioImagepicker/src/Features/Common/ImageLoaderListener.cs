namespace Com.Renbelio.Imagepicker.Features.Common {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.renbelio.imagepicker.features.common']/interface[@name='ImageLoaderListener']"
	[Android.Runtime.Register ("com/renbelio/imagepicker/features/common/ImageLoaderListener", "", "Com.Renbelio.Imagepicker.Features.Common.IImageLoaderListenerInvoker")]
	public interface IImageLoaderListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features.common']/interface[@name='ImageLoaderListener']/method[@name='onFailed' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Android.Runtime.Register ("onFailed", "(Ljava/lang/Throwable;)V", "GetOnFailed_Ljava_lang_Throwable_Handler:Com.Renbelio.Imagepicker.Features.Common.IImageLoaderListenerInvoker, AndroidImagePickerBinding")]
		void OnFailed (global::Java.Lang.Throwable? throwable);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features.common']/interface[@name='ImageLoaderListener']/method[@name='onImageLoaded' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;com.renbelio.imagepicker.model.Image&gt;'] and parameter[2][@type='java.util.List&lt;com.renbelio.imagepicker.model.Folder&gt;']]"
		[Android.Runtime.Register ("onImageLoaded", "(Ljava/util/List;Ljava/util/List;)V", "GetOnImageLoaded_Ljava_util_List_Ljava_util_List_Handler:Com.Renbelio.Imagepicker.Features.Common.IImageLoaderListenerInvoker, AndroidImagePickerBinding")]
		void OnImageLoaded (global::System.Collections.Generic.IList<global::Com.Renbelio.Imagepicker.Model.Image?>? images, global::System.Collections.Generic.IList<global::Com.Renbelio.Imagepicker.Model.Folder?>? folders);

	}

}
