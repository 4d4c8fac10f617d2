using Android.Runtime;

namespace Com.Renbelio.Imagepicker.Helper.State {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.renbelio.imagepicker.helper.state']/interface[@name='ObservableState']"
	[Register ("com/renbelio/imagepicker/helper/state/ObservableState", "", "Com.Renbelio.Imagepicker.Helper.State.IObservableStateInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public interface IObservableState : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.helper.state']/interface[@name='ObservableState']/method[@name='get' and count(parameter)=0]"
		[Register ("get", "()Ljava/lang/Object;", "GetGetHandler:Com.Renbelio.Imagepicker.Helper.State.IObservableStateInvoker, AndroidImagePickerBinding")]
		global::Java.Lang.Object Get ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.helper.state']/interface[@name='ObservableState']/method[@name='set' and count(parameter)=1 and parameter[1][@type='T']]"
		[Register ("set", "(Ljava/lang/Object;)V", "GetSet_Ljava_lang_Object_Handler:Com.Renbelio.Imagepicker.Helper.State.IObservableStateInvoker, AndroidImagePickerBinding")]
		void Set (global::Java.Lang.Object? value);

	}

}
