/*
 * Managed binding for a Java activity class that also implements the interaction listener
 * interface declared below. Each method marshals its arguments to JNI values and dispatches by
 * name and signature through _members.InstanceMethods.InvokeAbstractVoidMethod. String and list
 * arguments become local references, which are released in finally blocks; Java-object arguments
 * are kept alive with GC.KeepAlive until the call returns. The interface's Register attributes
 * name handler getters on IImagePickerInteractionListenerInvoker, which links Java calls on any
 * listener to managed implementations.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Renbelio.Imagepicker.Model;
using Android.Content;
using System.Collections.Generic;

namespace Com.Renbelio.Imagepicker.Features
{
	/// <summary>
	/// <para>Activity for pick image from device</para>
	/// </summary>
	/// <remarks>
	/// 
	/// <para>
	/// There's 2 way using activity:
	/// 1. From <c> ImagePicker.create(activity) </c>
	/// 2. From intent configuration
	/// </para>
	/// <para>example:</para>
	/// <para><c>
	/// val intent = Intent(activity, ImagePickerActivity::class.java)  
	/// intent.putExtra(ImagePickerActivity.INTENT_KEY_PICKER_OPTION,
	/// PickerOptions.default())  
	/// startActivityForResult(intent,
	///                         ImagePickerActivity.REQUEST_CODE_PICKER)  
	/// </c></para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/renbelio/imagepicker/features/ImagePickerActivity", DoNotGenerateAcw=true)]
	public sealed class ImagePickerActivity : global::AndroidX.AppCompat.App.AppCompatActivity, IImagePickerInteractionListener {
		/// <summary>
		/// Declared new to hide the base activity's class_ref; it returns this class's own peer
		/// reference from _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The class reference is static, taken from _members, not per instance.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java activity reference without creating a new Java object.
		/// </summary>
		internal ImagePickerActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features']/class[@name='ImagePickerActivity']/method[@name='&lt;init&gt;' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "HAA0603", Justification = "Lazy creation of JNI object reference since not all ctor invocations go through this path, e.g. in-place activation of a Java object")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
		public unsafe ImagePickerActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so Handle is non-zero here only when the peer is
			// being attached to an existing Java instance; in that case no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// Uses the runtime type, so the Java class registered for that type is the one
				// instantiated.
				o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// The handle is set before FinishCreateInstance, because that call runs the Java
				// constructor against this object's handle.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features']/class[@name='ImagePickerActivity']/method[@name='cancel' and count(parameter)=0]"
		[Register ("cancel", "()V", "")]
		public unsafe void Cancel ()
		{
			// No arguments, so the argument array is null; the id string is the method name and
			// its "()V" signature.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("cancel.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features']/class[@name='ImagePickerActivity']/method[@name='finishPickImages' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
		[Register ("finishPickImages", "(Landroid/content/Intent;)V", "")]
		public unsafe void FinishPickImages (global::Android.Content.Intent result)
		{
			const string __id = "finishPickImages.(Landroid/content/Intent;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Intent is sent to Java as a null reference.
				__args [0] = new JniArgumentValue ((result == null) ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Intent's managed peer alive until after the Java call, so its handle
				// is not released mid-call.
				global::System.GC.KeepAlive (result);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features']/class[@name='ImagePickerActivity']/method[@name='onCreate' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("onCreate", "(Landroid/os/Bundle;)V", "")]
		public unsafe void OnCreate (global::Android.OS.Bundle savedInstanceState)
		{
			const string __id = "onCreate.(Landroid/os/Bundle;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null savedInstanceState, which Android uses for a first launch, is passed as a
				// null reference.
				__args [0] = new JniArgumentValue ((savedInstanceState == null) ? IntPtr.Zero : ((global::Java.Lang.Object) savedInstanceState).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Bundle's peer reachable until the Java call returns.
				global::System.GC.KeepAlive (savedInstanceState);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features']/class[@name='ImagePickerActivity']/method[@name='selectionChanged' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.renbelio.imagepicker.model.Image&gt;']]"
		[Register ("selectionChanged", "(Ljava/util/List;)V", "")]
		public unsafe void SelectionChanged (global::System.Collections.Generic.IList<global::Com.Renbelio.Imagepicker.Model.Image> imageList)
		{
			const string __id = "selectionChanged.(Ljava/util/List;)V";
			// Created before the try, so the finally only deletes a reference that was actually
			// made.
			IntPtr native_imageList = global::Android.Runtime.JavaList<global::Com.Renbelio.Imagepicker.Model.Image>.ToLocalJniHandle (imageList);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_imageList);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Frees the local list reference whether or not the call throws, then keeps the
				// managed list alive up to this point.
				JNIEnv.DeleteLocalRef (native_imageList);
				global::System.GC.KeepAlive (imageList);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features']/class[@name='ImagePickerActivity']/method[@name='setTitle' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setTitle", "(Ljava/lang/String;)V", "")]
		public unsafe void SetTitle (string title)
		{
			const string __id = "setTitle.(Ljava/lang/String;)V";
			// Made before the try, so the finally always has a valid local string reference to
			// delete.
			IntPtr native_title = JNIEnv.NewString (title);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_title);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Deletes the temporary Java string even if the Java call throws.
				JNIEnv.DeleteLocalRef (native_title);
			}
		}

		/// <summary>
		/// Binds the Java activity class name to this type; every method dispatch and both
		/// class-handle properties go through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/renbelio/imagepicker/features/ImagePickerActivity", typeof (ImagePickerActivity));
	}

	/// <summary>
	/// <para>Wrapper for use within <c> ImagePickerActivity </c></para>
	/// </summary>
	/// <remarks>
	/// <para>Wrapper for use within <c> ImagePickerActivity </c></para>
	/// </remarks>
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.renbelio.imagepicker.features']/interface[@name='ImagePickerInteractionListener']"
	[global::Android.Runtime.Register ("com/renbelio/imagepicker/features/ImagePickerInteractionListener", DoNotGenerateAcw=true)]
	public partial interface IImagePickerInteractionListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features']/interface[@name='ImagePickerInteractionListener']/method[@name='cancel' and count(parameter)=0]"
		[Register ("cancel", "()V", "GetCancelHandler:Com.Renbelio.Imagepicker.Features.IImagePickerInteractionListenerInvoker, AndroidImagePickerBinding")]
		void Cancel ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features']/interface[@name='ImagePickerInteractionListener']/method[@name='finishPickImages' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
		[Register ("finishPickImages", "(Landroid/content/Intent;)V", "GetFinishPickImages_Landroid_content_Intent_Handler:Com.Renbelio.Imagepicker.Features.IImagePickerInteractionListenerInvoker, AndroidImagePickerBinding")]
		void FinishPickImages (global::Android.Content.Intent result);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features']/interface[@name='ImagePickerInteractionListener']/method[@name='selectionChanged' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.renbelio.imagepicker.model.Image&gt;']]"
		[Register ("selectionChanged", "(Ljava/util/List;)V", "GetSelectionChanged_Ljava_util_List_Handler:Com.Renbelio.Imagepicker.Features.IImagePickerInteractionListenerInvoker, AndroidImagePickerBinding")]
		void SelectionChanged (global::System.Collections.Generic.IList<global::Com.Renbelio.Imagepicker.Model.Image> imageList);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features']/interface[@name='ImagePickerInteractionListener']/method[@name='setTitle' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setTitle", "(Ljava/lang/String;)V", "GetSetTitle_Ljava_lang_String_Handler:Com.Renbelio.Imagepicker.Features.IImagePickerInteractionListenerInvoker, AndroidImagePickerBinding")]
		void SetTitle (string title);
	}
}
