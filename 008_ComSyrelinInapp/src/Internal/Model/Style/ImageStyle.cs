/*
 * Exposes a Java ImageStyle object to managed code as a subclass of InAppStyle. It adds a border
 * object field and two double fields, realHeight and realWidth. Object fields go through wrapper
 * lookup and temporary local references, while the double fields are read and written directly by
 * value. The constructor passes a base style, a border and the two sizes to the Java constructor
 * with signature (InAppStyle, Border, double, double).
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model.Style {

	[global::Android.Runtime.Register("com/syrelin/inapp/internal/model/style/ImageStyle", DoNotGenerateAcw=true)]
	public class ImageStyle : global::Com.Syrelin.Inapp.Internal.Model.Style.InAppStyle {

		[global::Android.Runtime.RegisterAttribute ("border")]
		public global::Com.Syrelin.Inapp.Internal.Model.Border Border {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Border> (_members.InstanceFields.GetObjectValue ("border.Lcom/syrelin/inapp/internal/model/Border;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (((global::Java.Lang.Object) value));
				try {
					_members.InstanceFields.SetValue ("border.Lcom/syrelin/inapp/internal/model/Border;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.RegisterAttribute ("realHeight")]
		public double RealHeight {
			get {
				// In the key "realHeight.D", D is the JNI code for double. The lookup therefore
				// needs both the field name and a Java type of double to match.
				return _members.InstanceFields.GetDoubleValue ("realHeight.D", this);
			}
			set {
				_members.InstanceFields.SetValue ("realHeight.D", this, value);
			}
		}

		[global::Android.Runtime.RegisterAttribute ("realWidth")]
		public double RealWidth {
			get {
				return _members.InstanceFields.GetDoubleValue ("realWidth.D", this);
			}
			set {
				_members.InstanceFields.SetValue ("realWidth.D", this, value);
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

		/// <summary>
		/// The runtime uses this constructor when it wraps a Java ImageStyle that already exists,
		/// for example one returned by a field getter. The ownership flag says whether the wrapper
		/// takes over the incoming reference.
		/// </summary>
		protected ImageStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/style/ImageStyle", typeof (ImageStyle));

		[Register (".ctor", "(Lcom/syrelin/inapp/internal/model/style/InAppStyle;Lcom/syrelin/inapp/internal/model/Border;DD)V", "")]
		public unsafe ImageStyle (global::Com.Syrelin.Inapp.Internal.Model.Style.InAppStyle? inAppStyle, global::Com.Syrelin.Inapp.Internal.Model.Border border, double realHeight, double realWidth) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((inAppStyle == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inAppStyle).Handle);
				__args [1] = new JniArgumentValue ((border == null) ? IntPtr.Zero : ((global::Java.Lang.Object) border).Handle);
				// Both sizes are doubles, so the signature cannot catch a swap. realHeight must
				// stay in slot 2 and realWidth in slot 3, or the Java object gets them reversed.
				__args [2] = new JniArgumentValue (realHeight);
				__args [3] = new JniArgumentValue (realWidth);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/syrelin/inapp/internal/model/style/InAppStyle;Lcom/syrelin/inapp/internal/model/Border;DD)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/syrelin/inapp/internal/model/style/InAppStyle;Lcom/syrelin/inapp/internal/model/Border;DD)V", this, __args);
			} finally {
				// Only the two object arguments need keeping alive. The doubles were copied into
				// the argument slots by value.
				global::System.GC.KeepAlive (inAppStyle);
				global::System.GC.KeepAlive (border);
			}
		}
	}
}
