namespace Com.Renbelio.Imagepicker.Features {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.renbelio.imagepicker.features']/interface[@name='ImagePickerInteractionListener']"
	[Android.Runtime.Register ("com/renbelio/imagepicker/features/ImagePickerInteractionListener", "", "Com.Renbelio.Imagepicker.Features.IImagePickerInteractionListenerInvoker")]
	public interface IImagePickerInteractionListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features']/interface[@name='ImagePickerInteractionListener']/method[@name='cancel' and count(parameter)=0]"
		[Android.Runtime.Register ("cancel", "()V", "GetCancelHandler:Com.Renbelio.Imagepicker.Features.IImagePickerInteractionListenerInvoker, AndroidImagePickerBinding")]
		void Cancel ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features']/interface[@name='ImagePickerInteractionListener']/method[@name='finishPickImages' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
		[Android.Runtime.Register ("finishPickImages", "(Landroid/content/Intent;)V", "GetFinishPickImages_Landroid_content_Intent_Handler:Com.Renbelio.Imagepicker.Features.IImagePickerInteractionListenerInvoker, AndroidImagePickerBinding")]
		void FinishPickImages (global::Android.Content.Intent result);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features']/interface[@name='ImagePickerInteractionListener']/method[@name='selectionChanged' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.renbelio.imagepicker.model.Image&gt;']]"
		[Android.Runtime.Register ("selectionChanged", "(Ljava/util/List;)V", "GetSelectionChanged_Ljava_util_List_Handler:Com.Renbelio.Imagepicker.Features.IImagePickerInteractionListenerInvoker, AndroidImagePickerBinding")]
		void SelectionChanged (global::System.Collections.Generic.IList<global::Com.Renbelio.Imagepicker.Model.Image?> imageList);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features']/interface[@name='ImagePickerInteractionListener']/method[@name='setTitle' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Android.Runtime.Register ("setTitle", "(Ljava/lang/String;)V", "GetSetTitle_Ljava_lang_String_Handler:Com.Renbelio.Imagepicker.Features.IImagePickerInteractionListenerInvoker, AndroidImagePickerBinding")]
		void SetTitle (string? title);

	}

}
