/*
 * Base Java style type exposed to managed code. Its display flag, height, width, margin and
 * padding fields are read and written in place on the Java object through JNI. The subclasses
 * CloseStyle, ContainerStyle, ImageStyle and RatingStyle each hide its class_ref and override the
 * peer-member properties, so that lookups resolve against their own Java classes. Instances come
 * from the runtime wrapping an existing Java object, from a constructor taking another InAppStyle,
 * or from one taking height, width, margin, padding and display.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model.Style {

	[global::Android.Runtime.Register("com/syrelin/inapp/internal/model/style/InAppStyle", DoNotGenerateAcw=true)]
	public class InAppStyle : global::Java.Lang.Object {

		[global::Android.Runtime.RegisterAttribute ("display")]
		public bool Display {
			get {
				// "display.Z" names a boolean field, because Z is the JNI code for boolean. The
				// value travels directly, with no local reference to manage.
				return _members.InstanceFields.GetBooleanValue ("display.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("display.Z", this, value);
			}
		}

		[global::Android.Runtime.RegisterAttribute ("height")]
		public double Height {
			get {
				return _members.InstanceFields.GetDoubleValue ("height.D", this);
			}
			set {
				_members.InstanceFields.SetValue ("height.D", this, value);
			}
		}

		[global::Android.Runtime.RegisterAttribute ("margin")]
		public global::Com.Syrelin.Inapp.Internal.Model.Margin Margin {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Margin> (_members.InstanceFields.GetObjectValue ("margin.Lcom/syrelin/inapp/internal/model/Margin;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (((global::Java.Lang.Object) value));
				try {
					_members.InstanceFields.SetValue ("margin.Lcom/syrelin/inapp/internal/model/Margin;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Padding is nullable, so a null Java field reads back as null, and assigning null stores
		/// a null reference in the field.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("padding")]
		public global::Com.Syrelin.Inapp.Internal.Model.Padding? Padding {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Padding> (_members.InstanceFields.GetObjectValue ("padding.Lcom/syrelin/inapp/internal/model/Padding;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (((global::Java.Lang.Object?) value));
				try {
					_members.InstanceFields.SetValue ("padding.Lcom/syrelin/inapp/internal/model/Padding;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.RegisterAttribute ("width")]
		public double Width {
			get {
				return _members.InstanceFields.GetDoubleValue ("width.D", this);
			}
			set {
				_members.InstanceFields.SetValue ("width.D", this, value);
			}
		}

		/// <summary>
		/// Subclasses declare their own class_ref with `new`. A caller reaching this one through an
		/// InAppStyle-typed context gets the base class handle, not the subclass's.
		/// </summary>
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
		/// The runtime calls this constructor to wrap a Java object it already holds. The ownership
		/// flag decides whether the wrapper adopts the passed reference or leaves it with the
		/// caller.
		/// </summary>
		protected InAppStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Static and shared by all InAppStyle wrappers. It caches the Java class and the field and
		/// method IDs that every property above relies on.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/style/InAppStyle", typeof (InAppStyle));

		/// <summary>
		/// Passes another style's handle to the one-argument Java constructor. A null argument
		/// reaches Java as a null reference.
		/// </summary>
		[Register (".ctor", "(Lcom/syrelin/inapp/internal/model/style/InAppStyle;)V", "")]
		public unsafe InAppStyle (global::Com.Syrelin.Inapp.Internal.Model.Style.InAppStyle? inAppStyle) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((inAppStyle == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inAppStyle).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/syrelin/inapp/internal/model/style/InAppStyle;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/syrelin/inapp/internal/model/style/InAppStyle;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (inAppStyle);
			}
		}

		/// <summary>
		/// The signature (DDLMargin;LPadding;Z)V means height and width as doubles, then margin and
		/// padding as objects, then display as a boolean, returning void. The args array below
		/// fills those five slots in that exact order.
		/// </summary>
		[Register (".ctor", "(DDLcom/syrelin/inapp/internal/model/Margin;Lcom/syrelin/inapp/internal/model/Padding;Z)V", "")]
		public unsafe InAppStyle (double height, double width, global::Com.Syrelin.Inapp.Internal.Model.Margin? margin, global::Com.Syrelin.Inapp.Internal.Model.Padding? padding, bool display) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (height);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue ((margin == null) ? IntPtr.Zero : ((global::Java.Lang.Object) margin).Handle);
				__args [3] = new JniArgumentValue ((padding == null) ? IntPtr.Zero : ((global::Java.Lang.Object) padding).Handle);
				__args [4] = new JniArgumentValue (display);
				var __r = _members.InstanceMethods.StartCreateInstance ("(DDLcom/syrelin/inapp/internal/model/Margin;Lcom/syrelin/inapp/internal/model/Padding;Z)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(DDLcom/syrelin/inapp/internal/model/Margin;Lcom/syrelin/inapp/internal/model/Padding;Z)V", this, __args);
			} finally {
				// Margin and padding are kept alive because their slots hold raw handles. Height,
				// width and display were copied by value and need no keeping.
				global::System.GC.KeepAlive (margin);
				global::System.GC.KeepAlive (padding);
			}
		}
	}
}
