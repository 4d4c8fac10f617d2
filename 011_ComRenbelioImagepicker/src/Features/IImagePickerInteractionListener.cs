/*
 * Carries listener calls across the Java–managed boundary in both directions. The Invoker wraps a
 * Java object that implements ImagePickerInteractionListener. Each of its managed methods looks up
 * its Java method ID once, against the class reference taken in the constructor, and marshals its
 * arguments: strings and lists become temporary local references that are deleted after the call.
 * The static n_ callbacks do the reverse, turning Java handles into managed values and calling the
 * managed implementation. The Implementor is a Java-side object whose four interface methods each
 * raise the matching managed handler with the stored sender; __IsEmpty reports whether any handler
 * remains.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Renbelio.Imagepicker.Model;
using Android.Content;
using System.Collections.Generic;

namespace Com.Renbelio.Imagepicker.Features
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.renbelio.imagepicker.features']/interface[@name='ImagePickerInteractionListener']"
	[global::Android.Runtime.Register ("com/renbelio/imagepicker/features/ImagePickerInteractionListener", DoNotGenerateAcw=true)]
	internal class IImagePickerInteractionListenerInvoker : global::Java.Lang.Object, IImagePickerInteractionListener {
		/// <summary>
		/// Global reference to the wrapped object's runtime class; method IDs are resolved against
		/// it, and Dispose deletes it and sets it to zero.
		/// </summary>
		global::System.IntPtr class_ref;

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/renbelio/imagepicker/features/ImagePickerInteractionListener", typeof (IImagePickerInteractionListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IImagePickerInteractionListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IImagePickerInteractionListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle whose Java class is not the listener
		/// interface throws InvalidCastException instead of producing a broken wrapper.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.renbelio.imagepicker.features.ImagePickerInteractionListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check and reset make repeated Dispose calls delete the global reference
			// only once.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IImagePickerInteractionListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Converts the short-lived local class reference into a global one that lasts as long
			// as this wrapper, then frees the local one.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_cancel;
#pragma warning disable 0169
		/// <summary>
		/// Built once and cached; each later lookup returns the same delegate.
		/// </summary>
		static Delegate GetCancelHandler ()
		{
			if (cb_cancel == null)
				cb_cancel = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Cancel);
			return cb_cancel;
		}

		static void n_Cancel (IntPtr jnienv, IntPtr native__this)
		{
			// Java keeps ownership of native__this (DoNotTransfer); the call goes to whatever
			// managed object implements the interface.
			global::Com.Renbelio.Imagepicker.Features.IImagePickerInteractionListener __this = global::Java.Lang.Object.GetObject<global::Com.Renbelio.Imagepicker.Features.IImagePickerInteractionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Cancel ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first Cancel call looks up the "()V" method; the ID is reused after that.
		/// </summary>
		IntPtr id_cancel;
		public void Cancel ()
		{
			if (id_cancel == IntPtr.Zero)
				id_cancel = JNIEnv.GetMethodID (class_ref, "cancel", "()V");
			JNIEnv.CallVoidMethod (Handle, id_cancel);
		}

		static Delegate cb_finishPickImages_Landroid_content_Intent_;
#pragma warning disable 0169
		static Delegate GetFinishPickImages_Landroid_content_Intent_Handler ()
		{
			if (cb_finishPickImages_Landroid_content_Intent_ == null)
				cb_finishPickImages_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_FinishPickImages_Landroid_content_Intent_);
			return cb_finishPickImages_Landroid_content_Intent_;
		}

		static void n_FinishPickImages_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result)
		{
			global::Com.Renbelio.Imagepicker.Features.IImagePickerInteractionListener __this = global::Java.Lang.Object.GetObject<global::Com.Renbelio.Imagepicker.Features.IImagePickerInteractionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Intent is wrapped with DoNotTransfer because the local reference belongs to the
			// Java caller's frame.
			global::Android.Content.Intent result = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_result, JniHandleOwnership.DoNotTransfer);
			__this.FinishPickImages (result);
		}
#pragma warning restore 0169

		IntPtr id_finishPickImages_Landroid_content_Intent_;
		public unsafe void FinishPickImages (global::Android.Content.Intent result)
		{
			if (id_finishPickImages_Landroid_content_Intent_ == IntPtr.Zero)
				id_finishPickImages_Landroid_content_Intent_ = JNIEnv.GetMethodID (class_ref, "finishPickImages", "(Landroid/content/Intent;)V");
			JValue* __args = stackalloc JValue [1];
			// A null Intent is passed to Java as a null reference (IntPtr.Zero).
			__args [0] = new JValue (result == null ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
			JNIEnv.CallVoidMethod (Handle, id_finishPickImages_Landroid_content_Intent_, __args);
		}

		static Delegate cb_selectionChanged_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSelectionChanged_Ljava_util_List_Handler ()
		{
			if (cb_selectionChanged_Ljava_util_List_ == null)
				cb_selectionChanged_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SelectionChanged_Ljava_util_List_);
			return cb_selectionChanged_Ljava_util_List_;
		}

		static void n_SelectionChanged_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_imageList)
		{
			global::Com.Renbelio.Imagepicker.Features.IImagePickerInteractionListener __this = global::Java.Lang.Object.GetObject<global::Com.Renbelio.Imagepicker.Features.IImagePickerInteractionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java list is wrapped without taking ownership of its reference, because the Java
			// caller still holds it.
			global::System.Collections.Generic.IList<global::Com.Renbelio.Imagepicker.Model.Image> imageList = global::Android.Runtime.JavaList<global::Com.Renbelio.Imagepicker.Model.Image>.FromJniHandle (native_imageList, JniHandleOwnership.DoNotTransfer);
			__this.SelectionChanged (imageList);
		}
#pragma warning restore 0169

		IntPtr id_selectionChanged_Ljava_util_List_;
		public unsafe void SelectionChanged (global::System.Collections.Generic.IList<global::Com.Renbelio.Imagepicker.Model.Image> imageList)
		{
			if (id_selectionChanged_Ljava_util_List_ == IntPtr.Zero)
				id_selectionChanged_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "selectionChanged", "(Ljava/util/List;)V");
			// Creates a local JNI reference for the list; it must stay valid until CallVoidMethod
			// returns.
			IntPtr native_imageList = global::Android.Runtime.JavaList<global::Com.Renbelio.Imagepicker.Model.Image>.ToLocalJniHandle (imageList);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_imageList);
			JNIEnv.CallVoidMethod (Handle, id_selectionChanged_Ljava_util_List_, __args);
			// Frees the list reference right after the call, so local references do not pile up
			// while the thread stays in managed code.
			JNIEnv.DeleteLocalRef (native_imageList);
		}

		static Delegate cb_setTitle_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTitle_Ljava_lang_String_Handler ()
		{
			if (cb_setTitle_Ljava_lang_String_ == null)
				cb_setTitle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTitle_Ljava_lang_String_);
			return cb_setTitle_Ljava_lang_String_;
		}

		static void n_SetTitle_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_title)
		{
			global::Com.Renbelio.Imagepicker.Features.IImagePickerInteractionListener __this = global::Java.Lang.Object.GetObject<global::Com.Renbelio.Imagepicker.Features.IImagePickerInteractionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string; the Java reference stays with the
			// caller.
			string title = JNIEnv.GetString (native_title, JniHandleOwnership.DoNotTransfer);
			__this.SetTitle (title);
		}
#pragma warning restore 0169

		IntPtr id_setTitle_Ljava_lang_String_;
		public unsafe void SetTitle (string title)
		{
			if (id_setTitle_Ljava_lang_String_ == IntPtr.Zero)
				id_setTitle_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setTitle", "(Ljava/lang/String;)V");
			// New local Java string for the argument, deleted after the call returns.
			IntPtr native_title = JNIEnv.NewString (title);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_title);
			JNIEnv.CallVoidMethod (Handle, id_setTitle_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_title);
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.renbelio.imagepicker.features']/interface[@name='ImagePickerInteractionListener']"
	[global::Android.Runtime.Register ("mono/com/renbelio/imagepicker/features/ImagePickerInteractionListenerImplementor")]
	internal sealed class IImagePickerInteractionListenerImplementor : global::Java.Lang.Object, IImagePickerInteractionListener {
		/// <summary>
		/// Object passed as the sender argument to every handler this implementor raises.
		/// </summary>
		object sender;

		/// <summary>
		/// The Java object is made in two steps around the base constructor. StartCreateInstance
		/// allocates it and hands back a local handle, which the base takes over
		/// (TransferLocalRef). FinishCreateInstance then runs the no-argument "()V" Java
		/// constructor on the now-registered handle.
		/// </summary>
		public IImagePickerInteractionListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/renbelio/imagepicker/features/ImagePickerInteractionListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// Public delegate fields, one per listener method; a null field means that callback is
		/// ignored.
		/// </summary>
		public global::System.EventHandler CancelHandler;
		public global::System.EventHandler<FinishPickImagesEventArgs> FinishPickImagesHandler;
		public global::System.EventHandler<SelectionChangedEventArgs> SelectionChangedHandler;
		public global::System.EventHandler<SetTitleEventArgs> SetTitleHandler;

		public void Cancel ()
		{
			// The handler is read into a local before the null check, so a handler cleared by
			// another thread between the check and the call cannot cause a NullReferenceException.
			var __h = CancelHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		public void FinishPickImages (global::Android.Content.Intent result)
		{
			var __h = FinishPickImagesHandler;
			if (__h != null)
				__h (sender, new FinishPickImagesEventArgs (result));
		}

		public void SelectionChanged (global::System.Collections.Generic.IList<global::Com.Renbelio.Imagepicker.Model.Image> imageList)
		{
			var __h = SelectionChangedHandler;
			if (__h != null)
				__h (sender, new SelectionChangedEventArgs (imageList));
		}

		public void SetTitle (string title)
		{
			var __h = SetTitleHandler;
			if (__h != null)
				__h (sender, new SetTitleEventArgs (title));
		}

		/// <summary>
		/// Returns true only when all four handler fields are null; one remaining handler of any
		/// kind makes it false.
		/// </summary>
		internal static bool __IsEmpty (IImagePickerInteractionListenerImplementor value)
		{
			return value.CancelHandler == null && value.FinishPickImagesHandler == null && value.SelectionChangedHandler == null && value.SetTitleHandler == null;
		}
	}
}
