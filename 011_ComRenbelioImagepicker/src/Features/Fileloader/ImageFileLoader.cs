namespace Com.Renbelio.Imagepicker.Features.Fileloader {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.renbelio.imagepicker.features.fileloader']/interface[@name='ImageFileLoader']"
	[Android.Runtime.Register ("com/renbelio/imagepicker/features/fileloader/ImageFileLoader", "", "Com.Renbelio.Imagepicker.Features.Fileloader.IImageFileLoaderInvoker")]
	public interface IImageFileLoader : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features.fileloader']/interface[@name='ImageFileLoader']/method[@name='abortLoadImages' and count(parameter)=0]"
		[Android.Runtime.Register ("abortLoadImages", "()V", "GetAbortLoadImagesHandler:Com.Renbelio.Imagepicker.Features.Fileloader.IImageFileLoaderInvoker, AndroidImagePickerBinding")]
		void AbortLoadImages ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features.fileloader']/interface[@name='ImageFileLoader']/method[@name='loadDeviceImages' and count(parameter)=2 and parameter[1][@type='com.renbelio.imagepicker.features.ImagePickerConfig'] and parameter[2][@type='com.renbelio.imagepicker.features.common.ImageLoaderListener']]"
		[Android.Runtime.Register ("loadDeviceImages", "(Lcom/renbelio/imagepicker/features/ImagePickerConfig;Lcom/renbelio/imagepicker/features/common/ImageLoaderListener;)V", "GetLoadDeviceImages_Lcom_renbelio_imagepicker_features_ImagePickerConfig_Lcom_renbelio_imagepicker_features_common_ImageLoaderListener_Handler:Com.Renbelio.Imagepicker.Features.Fileloader.IImageFileLoaderInvoker, AndroidImagePickerBinding")]
		void LoadDeviceImages (global::Com.Renbelio.Imagepicker.Features.ImagePickerConfig? config, global::Com.Renbelio.Imagepicker.Features.Common.IImageLoaderListener? listener);

	}

}
