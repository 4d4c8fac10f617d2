/*
 * Exposes a Java CloseStyle object to managed code: one read/write property for its position
 * field, and a constructor that builds the Java object from a base InAppStyle and a ClosePosition.
 * Every field and constructor access goes through the static _members table, which resolves each
 * name and JNI signature against the Java class. Construction happens in two steps: the Java
 * object is allocated, bound to this wrapper, and only then has its constructor run.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model.Style {

	/// <summary>
	/// DoNotGenerateAcw marks the Java class as one that already exists, so no Java-side wrapper
	/// class is produced for this type.
	/// </summary>
	[global::Android.Runtime.Register("com/syrelin/inapp/internal/model/style/CloseStyle", DoNotGenerateAcw=true)]
	public class CloseStyle : global::Com.Syrelin.Inapp.Internal.Model.Style.InAppStyle {

		[global::Android.Runtime.RegisterAttribute ("position")]
		public global::Com.Syrelin.Inapp.Internal.Model.Enums.ClosePosition Position {
			get {
				// The field key "name.signature" picks the Java field by name and type.
				// TransferLocalRef hands the returned local reference to the wrapper lookup, which
				// becomes responsible for releasing it.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.ClosePosition> (_members.InstanceFields.GetObjectValue ("position.Lcom/syrelin/inapp/internal/model/enums/ClosePosition;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The value is turned into a fresh JNI local reference, which the finally block
				// deletes even if SetValue throws, so repeated sets do not pile up local
				// references.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (((global::Java.Lang.Object) value));
				try {
					_members.InstanceFields.SetValue ("position.Lcom/syrelin/inapp/internal/model/enums/ClosePosition;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected CloseStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/style/CloseStyle", typeof (CloseStyle));

		[Register (".ctor", "(Lcom/syrelin/inapp/internal/model/style/InAppStyle;Lcom/syrelin/inapp/internal/model/enums/ClosePosition;)V", "")]
		public unsafe CloseStyle (global::Com.Syrelin.Inapp.Internal.Model.Style.InAppStyle inAppStyle, global::Com.Syrelin.Inapp.Internal.Model.Enums.ClosePosition position) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means a Java instance already backs this peer, so the Java
			// constructor must not run a second time.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((inAppStyle == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inAppStyle).Handle);
				__args [1] = new JniArgumentValue ((position == null) ? IntPtr.Zero : ((global::Java.Lang.Object) position).Handle);
				// The handle must be set before FinishCreateInstance runs the Java constructor on
				// this object.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/syrelin/inapp/internal/model/style/InAppStyle;Lcom/syrelin/inapp/internal/model/enums/ClosePosition;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/syrelin/inapp/internal/model/style/InAppStyle;Lcom/syrelin/inapp/internal/model/enums/ClosePosition;)V", this, __args);
			} finally {
				// The argument slots hold raw handles only, so the managed wrappers are kept alive
				// until the Java constructor has returned.
				global::System.GC.KeepAlive (inAppStyle);
				global::System.GC.KeepAlive (position);
			}
		}
	}
}
