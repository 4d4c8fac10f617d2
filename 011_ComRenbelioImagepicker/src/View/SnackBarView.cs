/*
 * Wraps a Java RelativeLayout subclass so .NET code can create it and call its show method with a
 * text resource ID and an optional click listener. A nested Companion wrapper stands for the Java
 * SnackBarView$Companion class. Each constructor follows the same JNI sequence through _members:
 * pack arguments, start instance creation, bind the handle, finish creation, then keep managed
 * arguments alive until the calls return. Show makes one nonvirtual call into the Java method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Renbelio.Imagepicker.View {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.renbelio.imagepicker.view']/class[@name='SnackBarView']"
	[global::Android.Runtime.Register ("com/renbelio/imagepicker/view/SnackBarView", DoNotGenerateAcw=true)]
	public sealed partial class SnackBarView : global::Android.Widget.RelativeLayout {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.renbelio.imagepicker.view']/class[@name='SnackBarView.Companion']"
		[global::Android.Runtime.Register ("com/renbelio/imagepicker/view/SnackBarView$Companion", DoNotGenerateAcw=true)]
		public sealed partial class Companion : global::Java.Lang.Object {

			/// <summary>
			/// Returns the JNI class reference for the nested Java Companion class. It is separate
			/// from the outer class's class_ref because each class has its own _members.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Supplies the Companion's own member table, so lookups use the $Companion class and
			/// not SnackBarView.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1406:Avoid InconsistentNaming when overriding or implementing native members", Justification = "<Pending>")]
			[global::System.Runtime.Versioning.SupportedOSPlatform ("android23.0")]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType come from the Companion's _members and name the
			/// nested Java class and its managed type.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1406:Avoid InconsistentNaming when overriding or implementing native members", Justification = "<Pending>")]
			[global::System.Runtime.Versioning.SupportedOSPlatform ("android23.0")]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1406:Avoid InconsistentNaming when overriding or implementing native members", Justification = "<Pending>")]
			[global::System.Runtime.Versioning.SupportedOSPlatform ("android23.0")]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Companion reference. The class declares no public
			/// constructor, so managed code cannot create a new Java Companion through it.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// JNI names nested classes with a $ separator; this string must match the Register
			/// attribute on Companion.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/renbelio/imagepicker/view/SnackBarView$Companion", typeof (Companion));
		}

		/// <summary>
		/// Returns the outer class handle, looked up through SnackBarView's _members rather than
		/// the Companion's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base view classes the member table used for calls on this instance, including
		/// Show.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1406:Avoid InconsistentNaming when overriding or implementing native members", Justification = "<Pending>")]
		[global::System.Runtime.Versioning.SupportedOSPlatform ("android23.0")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java SnackBarView class and this managed
		/// type, both taken from _members.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1406:Avoid InconsistentNaming when overriding or implementing native members", Justification = "<Pending>")]
		[global::System.Runtime.Versioning.SupportedOSPlatform ("android23.0")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1406:Avoid InconsistentNaming when overriding or implementing native members", Justification = "<Pending>")]
		[global::System.Runtime.Versioning.SupportedOSPlatform ("android23.0")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java SnackBarView; transfer governs ownership of the incoming
		/// reference.
		/// </summary>
		internal SnackBarView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The JNI class name here must match the Register attribute on SnackBarView.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/renbelio/imagepicker/view/SnackBarView", typeof (SnackBarView));

		/// <summary>
		/// Creates a Java SnackBarView through its (Context) constructor. A null context is sent as
		/// IntPtr.Zero, so the Java constructor receives null. GC.KeepAlive in finally keeps the
		/// context wrapper alive until the JNI calls have used its handle.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatform ("android23.0")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1406:Avoid InconsistentNaming when overriding or implementing native members", Justification = "https://github.com/android/xamarin-android-support-codegen/issues/6")]
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe SnackBarView (global::Android.Content.Context? context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Stops if a Java peer is already attached, so a second Java view is not created.
			if ((Handle != IntPtr.Zero))
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// SetHandle has to bind this wrapper before FinishCreateInstance, which is given
				// this.
				global::Java.Interop.JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", ((object) this).GetType (), __args);
				SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Adds an attribute set. Each argument becomes a handle or IntPtr.Zero on its own: with a
		/// context and a null attrs, slot 0 holds the context handle and slot 1 holds zero.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatform ("android23.0")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1406:Avoid InconsistentNaming when overriding or implementing native members", Justification = "https://github.com/android/xamarin-android-support-codegen/issues/6")]
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe SnackBarView (global::Android.Content.Context? context, global::Android.Util.IAttributeSet? attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if ((Handle != IntPtr.Zero))
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				global::Java.Interop.JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", ((object) this).GetType (), __args);
				SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (attrs);
			}
		}

		/// <summary>
		/// The three-argument form passes defStyle as a JNI int in the third slot. Being a value
		/// type, it needs no KeepAlive, unlike context and attrs.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatform ("android23.0")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1406:Avoid InconsistentNaming when overriding or implementing native members", Justification = "https://github.com/android/xamarin-android-support-codegen/issues/6")]
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe SnackBarView (global::Android.Content.Context? context, global::Android.Util.IAttributeSet? attrs, int defStyle) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the other constructors: an attached peer ends construction here.
			if ((Handle != IntPtr.Zero))
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				__args [2] = new JniArgumentValue (defStyle);
				global::Java.Interop.JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", ((object) this).GetType (), __args);
				SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (attrs);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.view']/class[@name='SnackBarView']/method[@name='show' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='android.view.View.OnClickListener']]"
		[global::System.Runtime.Versioning.SupportedOSPlatform ("android24.0")]
		[global::Android.Runtime.Register ("show", "(ILandroid/view/View$OnClickListener;)V", "")]
		public unsafe void Show (int textResId, global::Android.Views.View.IOnClickListener? onClickListener)
		{
			// Sends textResId as a JNI int and the listener's handle, or IntPtr.Zero when it is
			// null, to the Java show method. The listener is kept alive until that call returns.
			// Show is marked android24.0, while the constructors are marked android23.0.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new JniArgumentValue (textResId);
				__args [1] = new JniArgumentValue ((onClickListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onClickListener).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("show.(ILandroid/view/View$OnClickListener;)V", this, __args);
			} finally {
				GC.KeepAlive (onClickListener);
			}
		}

	}
}
