namespace Com.Renbelio.Imagepicker.Features.Imageloader {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.renbelio.imagepicker.features.imageloader']/interface[@name='ImageLoader']"
	[Android.Runtime.Register ("com/renbelio/imagepicker/features/imageloader/ImageLoader", "", "Com.Renbelio.Imagepicker.Features.Imageloader.IImageLoaderInvoker")]
	public interface IImageLoader : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features.imageloader']/interface[@name='ImageLoader']/method[@name='loadImage' and count(parameter)=3 and parameter[1][@type='com.renbelio.imagepicker.model.Image'] and parameter[2][@type='android.widget.ImageView'] and parameter[3][@type='com.renbelio.imagepicker.features.imageloader.ImageType']]"
		[Android.Runtime.Register ("loadImage", "(Lcom/renbelio/imagepicker/model/Image;Landroid/widget/ImageView;Lcom/renbelio/imagepicker/features/imageloader/ImageType;)V", "GetLoadImage_Lcom_renbelio_imagepicker_model_Image_Landroid_widget_ImageView_Lcom_renbelio_imagepicker_features_imageloader_ImageType_Handler:Com.Renbelio.Imagepicker.Features.Imageloader.IImageLoaderInvoker, AndroidImagePickerBinding")]
		void LoadImage (global::Com.Renbelio.Imagepicker.Model.Image? image, global::Android.Widget.ImageView? imageView, global::Com.Renbelio.Imagepicker.Features.Imageloader.ImageType? imageType);

	}

}
