namespace Com.Renbelio.Imagepicker.Features.Camera {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.renbelio.imagepicker.features.camera']/interface[@name='CameraModule']"
	[Android.Runtime.Register ("com/renbelio/imagepicker/features/camera/CameraModule", "", "Com.Renbelio.Imagepicker.Features.Camera.ICameraModuleInvoker")]
	public interface ICameraModule : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features.camera']/interface[@name='CameraModule']/method[@name='getCameraIntent' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.renbelio.imagepicker.features.common.BaseConfig']]"
		[Android.Runtime.Register ("getCameraIntent", "(Landroid/content/Context;Lcom/renbelio/imagepicker/features/common/BaseConfig;)Landroid/content/Intent;", "GetGetCameraIntent_Landroid_content_Context_Lcom_renbelio_imagepicker_features_common_BaseConfig_Handler:Com.Renbelio.Imagepicker.Features.Camera.ICameraModuleInvoker, AndroidImagePickerBinding")]
		global::Android.Content.Intent? GetCameraIntent (global::Android.Content.Context? context, global::Com.Renbelio.Imagepicker.Features.Common.BaseConfig? config);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features.camera']/interface[@name='CameraModule']/method[@name='removeImage' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Android.Runtime.Register ("removeImage", "(Landroid/content/Context;)V", "GetRemoveImage_Landroid_content_Context_Handler:Com.Renbelio.Imagepicker.Features.Camera.ICameraModuleInvoker, AndroidImagePickerBinding")]
		void RemoveImage (global::Android.Content.Context? context);

	}

}
