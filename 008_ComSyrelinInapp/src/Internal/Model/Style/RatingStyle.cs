/*
 * Exposes a Java RatingStyle object to managed code as a subclass of InAppStyle. It adds border
 * and color object fields, an isHalfStepAllowed boolean, a numberOfStars int and a realHeight
 * double. Object fields pass through wrapper lookup and temporary local references, while the
 * primitive fields are read and written directly by value. The six-argument constructor fills JNI
 * argument slots in signature order, creates the Java object, binds this wrapper to it, and then
 * runs the Java constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model.Style {

	[global::Android.Runtime.Register("com/syrelin/inapp/internal/model/style/RatingStyle", DoNotGenerateAcw=true)]
	public class RatingStyle : global::Com.Syrelin.Inapp.Internal.Model.Style.InAppStyle {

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

		[global::Android.Runtime.RegisterAttribute ("color")]
		public global::Com.Syrelin.Inapp.Internal.Model.Color Color {
			get {
				// Color is wrapped through the same lookup as the other object fields, and
				// TransferLocalRef gives ownership of the local reference to that lookup.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Color> (_members.InstanceFields.GetObjectValue ("color.Lcom/syrelin/inapp/internal/model/Color;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (((global::Java.Lang.Object) value));
				try {
					_members.InstanceFields.SetValue ("color.Lcom/syrelin/inapp/internal/model/Color;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.RegisterAttribute ("isHalfStepAllowed")]
		public bool IsHalfStepAllowed {
			get {
				return _members.InstanceFields.GetBooleanValue ("isHalfStepAllowed.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("isHalfStepAllowed.Z", this, value);
			}
		}

		[global::Android.Runtime.RegisterAttribute ("numberOfStars")]
		public int NumberOfStars {
			get {
				return _members.InstanceFields.GetInt32Value ("numberOfStars.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("numberOfStars.I", this, value);
			}
		}

		[global::Android.Runtime.RegisterAttribute ("realHeight")]
		public double RealHeight {
			get {
				return _members.InstanceFields.GetDoubleValue ("realHeight.D", this);
			}
			set {
				_members.InstanceFields.SetValue ("realHeight.D", this, value);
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

		protected RatingStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/style/RatingStyle", typeof (RatingStyle));

		/// <summary>
		/// The signature decodes as InAppStyle, Border and Color objects, then I (int), Z (boolean)
		/// and D (double), returning void. Any change to parameter types or order must be made in
		/// both the signature string and the args array.
		/// </summary>
		[Register (".ctor", "(Lcom/syrelin/inapp/internal/model/style/InAppStyle;Lcom/syrelin/inapp/internal/model/Border;Lcom/syrelin/inapp/internal/model/Color;IZD)V", "")]
		public unsafe RatingStyle (global::Com.Syrelin.Inapp.Internal.Model.Style.InAppStyle inAppStyle, global::Com.Syrelin.Inapp.Internal.Model.Border border, global::Com.Syrelin.Inapp.Internal.Model.Color color, int numberOfStars, bool isHalfStepAllowed, double realHeight) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Six argument slots are allocated on the stack. They live only for this
				// constructor call and are never freed by hand.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue ((inAppStyle == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inAppStyle).Handle);
				__args [1] = new JniArgumentValue ((border == null) ? IntPtr.Zero : ((global::Java.Lang.Object) border).Handle);
				__args [2] = new JniArgumentValue ((color == null) ? IntPtr.Zero : ((global::Java.Lang.Object) color).Handle);
				// numberOfStars, isHalfStepAllowed and realHeight go into their slots directly as
				// values, not as handles.
				__args [3] = new JniArgumentValue (numberOfStars);
				__args [4] = new JniArgumentValue (isHalfStepAllowed);
				__args [5] = new JniArgumentValue (realHeight);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/syrelin/inapp/internal/model/style/InAppStyle;Lcom/syrelin/inapp/internal/model/Border;Lcom/syrelin/inapp/internal/model/Color;IZD)V", this.GetType (), __args);
				// SetHandle with TransferLocalRef binds this wrapper to the new Java object. It
				// must happen before FinishCreateInstance, which runs the constructor on that
				// object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/syrelin/inapp/internal/model/style/InAppStyle;Lcom/syrelin/inapp/internal/model/Border;Lcom/syrelin/inapp/internal/model/Color;IZD)V", this, __args);
			} finally {
				// The three object arguments stay reachable until the Java constructor returns,
				// because their slots carry only raw handles.
				global::System.GC.KeepAlive (inAppStyle);
				global::System.GC.KeepAlive (border);
				global::System.GC.KeepAlive (color);
			}
		}
	}
}
