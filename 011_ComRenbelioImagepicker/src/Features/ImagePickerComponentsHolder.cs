/*
 * Exposes a Java singleton as a managed Android object that holds the image picker's shared
 * pieces: an app context, a camera module, an image file loader and an image loader. Every member
 * resolves its Java field or method through the one static _members table, using an id made of the
 * Java name plus its JNI signature. The four getters call into the Java object and wrap each
 * returned reference as a managed object. SetInternalComponent passes a replacement components
 * object down to Java. The Instance getter reads the static field anew on each access rather than
 * caching it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Renbelio.Imagepicker.Features {
	
	[global::Android.Runtime.Register ("com/renbelio/imagepicker/features/ImagePickerComponentsHolder", DoNotGenerateAcw=true)]
	public sealed class ImagePickerComponentsHolder : global::Java.Lang.Object, global::Com.Renbelio.Imagepicker.Features.IImagePickerComponents {
		[global::Android.Runtime.Register ("INSTANCE")]
		public static unsafe global::Com.Renbelio.Imagepicker.Features.ImagePickerComponentsHolder Instance {
			get {
			// The id joins the field name to its JNI type, so it must match the Java declaration
			// exactly or the lookup fails.
			const string __id = "INSTANCE.Lcom/renbelio/imagepicker/features/ImagePickerComponentsHolder;";
			var __curField = _members.StaticFields.GetObjectValue (__id);
			// TransferLocalRef hands the local reference returned by the field read to the
			// wrapper, so it is not leaked.
			return global::Java.Lang.Object.GetObject<global::Com.Renbelio.Imagepicker.Features.ImagePickerComponentsHolder> (__curField.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Handle of the Java class, taken from the same _members table that every other member uses.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		// Returning the shared table lets the base class find this type's Java members.
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		// Gives the base class the same Java class handle as class_ref.
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Used when an existing Java object has to be wrapped; transfer decides how the incoming
	/// reference is owned.
	/// </summary>
	internal ImagePickerComponentsHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Must stay keyed to the Java class name above, since every id string is resolved against that
	/// class.
	/// </summary>
	static readonly JniPeerMembers _members =  new XAPeerMembers ("com/renbelio/imagepicker/features/ImagePickerComponentsHolder", typeof (ImagePickerComponentsHolder));

	public unsafe global::Android.Content.Context AppContext {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features']/class[@name='ImagePickerComponentsHolder']/method[@name='getAppContext' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getAppContext", "()Landroid/content/Context;", "")]
		get {
			const string __id = "getAppContext.()Landroid/content/Context;";
			// The call is dispatched virtually on the Java object and passes no arguments, hence
			// null.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// The returned local reference is handed over to the wrapper, in the same way as in
			// Instance.
			return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	public unsafe global::Com.Renbelio.Imagepicker.Features.Camera.ICameraModule CameraModule {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features']/class[@name='ImagePickerComponentsHolder']/method[@name='getCameraModule' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getCameraModule", "()Lcom/renbelio/imagepicker/features/camera/CameraModule;", "")]
		get {
			const string __id = "getCameraModule.()Lcom/renbelio/imagepicker/features/camera/CameraModule;";
			// Same call pattern as AppContext; the result is wrapped as the camera module
			// interface.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Renbelio.Imagepicker.Features.Camera.ICameraModule> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	public unsafe global::Com.Renbelio.Imagepicker.Features.Fileloader.IImageFileLoader ImageFileLoader {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features']/class[@name='ImagePickerComponentsHolder']/method[@name='getImageFileLoader' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getImageFileLoader", "()Lcom/renbelio/imagepicker/features/fileloader/ImageFileLoader;", "")]
		get {
			const string __id = "getImageFileLoader.()Lcom/renbelio/imagepicker/features/fileloader/ImageFileLoader;";
			// Same call pattern; the result is wrapped as the file loader interface.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Renbelio.Imagepicker.Features.Fileloader.IImageFileLoader> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	public unsafe global::Com.Renbelio.Imagepicker.Features.Imageloader.IImageLoader ImageLoader {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features']/class[@name='ImagePickerComponentsHolder']/method[@name='getImageLoader' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getImageLoader", "()Lcom/renbelio/imagepicker/features/imageloader/ImageLoader;", "")]
		get {
			const string __id = "getImageLoader.()Lcom/renbelio/imagepicker/features/imageloader/ImageLoader;";
			// Same call pattern; the result is wrapped as the image loader interface.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Renbelio.Imagepicker.Features.Imageloader.IImageLoader> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features']/class[@name='ImagePickerComponentsHolder']/method[@name='setInternalComponent' and count(parameter)=1 and parameter[1][@type='com.renbelio.imagepicker.features.ImagePickerComponents']]"
	[global::Android.Runtime.Register ("setInternalComponent", "(Lcom/renbelio/imagepicker/features/ImagePickerComponents;)V", "")]
	public unsafe void SetInternalComponent (global::Com.Renbelio.Imagepicker.Features.IImagePickerComponents components)
	{
		const string __id = "setInternalComponent.(Lcom/renbelio/imagepicker/features/ImagePickerComponents;)V";
		try {
			// One argument slot on the stack is enough for the single parameter.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null argument becomes IntPtr.Zero, which Java receives as null. The cast to
			// Java.Lang.Object throws InvalidCastException for an implementation that does not
			// derive from it.
			__args [0] = new JniArgumentValue ((components == null) ? IntPtr.Zero : ((global::Java.Lang.Object) components).Handle);
			// The call is nonvirtual, so the Java class's own setInternalComponent runs on this
			// object.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			// Keeps the managed wrapper alive until the call returns, so its handle stays valid
			// while Java uses it.
			global::System.GC.KeepAlive (components);
		}
	}

	}
}
