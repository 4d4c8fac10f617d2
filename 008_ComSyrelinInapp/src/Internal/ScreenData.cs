/*
 * Managed wrapper for a Java object holding a screen name and an integer orientation. The
 * constructor builds the Java object from both values, and the two properties read them back
 * through the Java getters on every access, so no value is cached on the managed side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.inapp.internal']/class[@name='ScreenData']"
	[global::Android.Runtime.Register ("com/syrelin/inapp/internal/ScreenData", DoNotGenerateAcw=true)]
	public sealed class ScreenData : global::Java.Lang.Object {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE0060:Remove unused parameter", Justification = "This is a dummy constructor for source generators.")]
		internal ScreenData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/ScreenData", typeof (ScreenData));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.inapp.internal']/class[@name='ScreenData']/constructor[@name='ScreenData' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;I)V", "")]
		public unsafe ScreenData (string? screenName, int screenOrientation)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Already set when Java created the object first; the arguments are then ignored,
			// because the Java object already exists.
			if (Handle != IntPtr.Zero)
				return;

			// Converted before the try so the finally block can always release the string.
			IntPtr native_screenName = global::Android.Runtime.JNIEnv.NewString (screenName);
			try {
				// Descriptor order: a String, then an int, returning void, matching the two slots
				// below.
				const string __id = "(Ljava/lang/String;I)V";
				
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_screenName);
				// The int is passed by value, so there is no reference to release.
				__args [1] = new JniArgumentValue (screenOrientation);
				// The same argument block goes to both StartCreateInstance and
				// FinishCreateInstance, so the Java constructor receives the name and orientation.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Deletes only this local reference; if the Java object keeps the string, it holds
				// its own reference to it.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_screenName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal']/class[@name='ScreenData']/method[@name='getScreenName' and count(parameter)=0]"
		public unsafe string? ScreenName {
			[global::Android.Runtime.Register ("getScreenName", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getScreenName.()Ljava/lang/String;";
				// The getter takes no arguments, so null is passed instead of an argument block.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetString turns the Java string into a .NET string and frees the local
				// reference; a Java null gives null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal']/class[@name='ScreenData']/method[@name='getScreenOrientation' and count(parameter)=0]"
		public unsafe int ScreenOrientation {
			[global::Android.Runtime.Register ("getScreenOrientation", "()I", "")]
			get {
				const string __id = "getScreenOrientation.()I";
				// The int comes back directly as a primitive, so there is no reference to free;
				// this wrapper does not interpret its value.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}

	}
}
