/*
 * Wraps a Java FrameLayout subclass so .NET code can create it from a Context, optionally with an
 * attribute set and a default style attribute. The three public constructors share one JNI
 * sequence through the static _members table. Each fills a stack argument buffer, starts creating
 * the Java object for the runtime type, binds the handle, finishes creation, and keeps reference
 * arguments alive until the calls return. The internal handle constructor instead wraps a Java
 * object that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Renbelio.Imagepicker.View {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.renbelio.imagepicker.view']/class[@name='SquareFrameLayout']"
	[global::Android.Runtime.Register ("com/renbelio/imagepicker/view/SquareFrameLayout", DoNotGenerateAcw=true)]
	public sealed partial class SquareFrameLayout : global::Android.Widget.FrameLayout {

		/// <summary>
		/// Hides the base class_ref and returns the JNI reference for this Java class from
		/// _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base FrameLayout wrapper this class's member table, so calls on this instance
		/// resolve against the Java SquareFrameLayout.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1406:Avoid InconsistentNaming when overriding or implementing native members", Justification = "<Pending>")]
		[global::System.Runtime.Versioning.SupportedOSPlatform ("android23.0")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type from the same
		/// _members, keeping the two consistent.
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
		/// Wraps an existing Java object; transfer sets who owns the incoming reference.
		/// </summary>
		internal SquareFrameLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Its JNI class name must match the Register attribute on the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/renbelio/imagepicker/view/SquareFrameLayout", typeof (SquareFrameLayout));

		/// <summary>
		/// Creates the Java view through its (Context) constructor. A null context becomes
		/// IntPtr.Zero, which Java receives as null.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatform ("android23.0")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1406:Avoid InconsistentNaming when overriding or implementing native members", Justification = "https://github.com/android/xamarin-android-support-codegen/issues/6")]
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe SquareFrameLayout (global::Android.Content.Context? context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An already attached Java peer ends construction here, so a second Java object is not
			// made.
			if ((Handle != IntPtr.Zero))
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The handle is bound with SetHandle, taking over the local reference, before
				// FinishCreateInstance receives this.
				global::Java.Interop.JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", ((object) this).GetType (), __args);
				SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the context wrapper reachable until the JNI calls above have finished with
				// its handle.
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Adds an attribute set as a second slot; context and attrs are each turned into a handle
		/// or IntPtr.Zero independently.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatform ("android23.0")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1406:Avoid InconsistentNaming when overriding or implementing native members", Justification = "https://github.com/android/xamarin-android-support-codegen/issues/6")]
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe SquareFrameLayout (global::Android.Content.Context? context, global::Android.Util.IAttributeSet? attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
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
		/// The three-argument form passes defStyleAttr as a JNI int in slot 2. For example, a null
		/// context, a set attrs and 0 give slots of zero, the attrs handle and 0.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatform ("android23.0")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1406:Avoid InconsistentNaming when overriding or implementing native members", Justification = "https://github.com/android/xamarin-android-support-codegen/issues/6")]
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe SquareFrameLayout (global::Android.Content.Context? context, global::Android.Util.IAttributeSet? attrs, int defStyleAttr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if ((Handle != IntPtr.Zero))
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				__args [2] = new JniArgumentValue (defStyleAttr);
				global::Java.Interop.JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", ((object) this).GetType (), __args);
				SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this, __args);
			} finally {
				// Only the reference arguments are kept alive; defStyleAttr is a plain int and
				// needs no KeepAlive.
				GC.KeepAlive (context);
				GC.KeepAlive (attrs);
			}
		}

	}
}
