/*
 * Exposes the shared pieces of the image picker as read-only properties: the app context, the
 * camera module, the device-image file loader and the image loader. Each getter is bound through
 * Register to a no-argument Java getter, so reading a property calls into the backing Java object.
 */
namespace Com.Renbelio.Imagepicker.Features {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.renbelio.imagepicker.features']/interface[@name='ImagePickerComponents']"
	[Android.Runtime.Register ("com/renbelio/imagepicker/features/ImagePickerComponents", "", "Com.Renbelio.Imagepicker.Features.IImagePickerComponentsInvoker")]
	public interface IImagePickerComponents : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features']/interface[@name='ImagePickerComponents']/method[@name='getAppContext' and count(parameter)=0]"
		global::Android.Content.Context? AppContext {
			// The signature "()Landroid/content/Context;" must match the Java getter exactly, or
			// the property can't be bound to it.
			[Android.Runtime.Register ("getAppContext", "()Landroid/content/Context;", "GetGetAppContextHandler:Com.Renbelio.Imagepicker.Features.IImagePickerComponentsInvoker, AndroidImagePickerBinding")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features']/interface[@name='ImagePickerComponents']/method[@name='getCameraModule' and count(parameter)=0]"
		global::Com.Renbelio.Imagepicker.Features.Camera.ICameraModule? CameraModule {
			// The camera module builds a camera Intent from a context and BaseConfig, and removes
			// the image for a context.
			[Android.Runtime.Register ("getCameraModule", "()Lcom/renbelio/imagepicker/features/camera/CameraModule;", "GetGetCameraModuleHandler:Com.Renbelio.Imagepicker.Features.IImagePickerComponentsInvoker, AndroidImagePickerBinding")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features']/interface[@name='ImagePickerComponents']/method[@name='getImageFileLoader' and count(parameter)=0]"
		global::Com.Renbelio.Imagepicker.Features.Fileloader.IImageFileLoader? ImageFileLoader {
			// The file loader reports its results through IImageLoaderListener.OnImageLoaded or
			// OnFailed, and AbortLoadImages cancels a load.
			[Android.Runtime.Register ("getImageFileLoader", "()Lcom/renbelio/imagepicker/features/fileloader/ImageFileLoader;", "GetGetImageFileLoaderHandler:Com.Renbelio.Imagepicker.Features.IImagePickerComponentsInvoker, AndroidImagePickerBinding")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features']/interface[@name='ImagePickerComponents']/method[@name='getImageLoader' and count(parameter)=0]"
		global::Com.Renbelio.Imagepicker.Features.Imageloader.IImageLoader? ImageLoader {
			// The image loader draws an Image into an ImageView according to an ImageType.
			[Android.Runtime.Register ("getImageLoader", "()Lcom/renbelio/imagepicker/features/imageloader/ImageLoader;", "GetGetImageLoaderHandler:Com.Renbelio.Imagepicker.Features.IImagePickerComponentsInvoker, AndroidImagePickerBinding")]
			get;
		}

	}

}
