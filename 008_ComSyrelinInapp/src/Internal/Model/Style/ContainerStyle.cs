/*
 * Exposes a Java ContainerStyle object to managed code as a subclass of InAppStyle. It adds three
 * object fields (animation, background and border), each read and written through JNI. The
 * constructor passes a base style, a border and an optional background and animation to the
 * matching four-argument Java constructor. Getters wrap the Java field value in a managed object.
 * Setters create a temporary local reference, store it in the field, and then delete it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model.Style {

	[global::Android.Runtime.Register("com/syrelin/inapp/internal/model/style/ContainerStyle", DoNotGenerateAcw=true)]
	public class ContainerStyle : global::Com.Syrelin.Inapp.Internal.Model.Style.InAppStyle {

		[global::Android.Runtime.RegisterAttribute ("animation")]
		public global::Com.Syrelin.Inapp.Internal.Model.Animation? Animation {
			get {
				// Animation is nullable, so a null field in the Java object comes back as null
				// here rather than as a wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Animation> (_members.InstanceFields.GetObjectValue ("animation.Lcom/syrelin/inapp/internal/model/Animation;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The cast to Java.Lang.Object? lets null through, and the Java field can be
				// cleared this way. The temporary local reference is released in the finally block
				// whether or not the store succeeds.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (((global::Java.Lang.Object?) value));
				try {
					_members.InstanceFields.SetValue ("animation.Lcom/syrelin/inapp/internal/model/Animation;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.RegisterAttribute ("background")]
		public global::Com.Syrelin.Inapp.Internal.Model.Background? Background {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Background> (_members.InstanceFields.GetObjectValue ("background.Lcom/syrelin/inapp/internal/model/Background;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (((global::Java.Lang.Object?) value));
				try {
					_members.InstanceFields.SetValue ("background.Lcom/syrelin/inapp/internal/model/Background;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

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

		/// <summary>
		/// `new` hides InAppStyle's class_ref, so code inside this class gets the JNI class handle
		/// of ContainerStyle rather than that of its base.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's own _members lets the base-class machinery resolve fields and
		/// methods against the ContainerStyle Java class, not against InAppStyle.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// ThresholdClass and ThresholdType report this binding's own Java class handle and managed
		/// type to the base runtime, in place of those of InAppStyle.
		/// </summary>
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

		protected ContainerStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// A single static member table is shared by all instances. It looks up the Java class by
		/// its slash-separated name and caches field and method IDs keyed by name and signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/style/ContainerStyle", typeof (ContainerStyle));

		[Register (".ctor", "(Lcom/syrelin/inapp/internal/model/style/InAppStyle;Lcom/syrelin/inapp/internal/model/Border;Lcom/syrelin/inapp/internal/model/Background;Lcom/syrelin/inapp/internal/model/Animation;)V", "")]
		public unsafe ContainerStyle (global::Com.Syrelin.Inapp.Internal.Model.Style.InAppStyle inAppStyle, global::Com.Syrelin.Inapp.Internal.Model.Border border, global::Com.Syrelin.Inapp.Internal.Model.Background? background, global::Com.Syrelin.Inapp.Internal.Model.Animation? animation) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The four slots must follow the JNI signature order: InAppStyle, Border,
				// Background, Animation. A swap would pass a handle of the wrong Java type.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((inAppStyle == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inAppStyle).Handle);
				__args [1] = new JniArgumentValue ((border == null) ? IntPtr.Zero : ((global::Java.Lang.Object) border).Handle);
				// A null managed argument is passed as a zero handle, which the Java constructor
				// receives as null.
				__args [2] = new JniArgumentValue ((background == null) ? IntPtr.Zero : ((global::Java.Lang.Object) background).Handle);
				__args [3] = new JniArgumentValue ((animation == null) ? IntPtr.Zero : ((global::Java.Lang.Object) animation).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/syrelin/inapp/internal/model/style/InAppStyle;Lcom/syrelin/inapp/internal/model/Border;Lcom/syrelin/inapp/internal/model/Background;Lcom/syrelin/inapp/internal/model/Animation;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/syrelin/inapp/internal/model/style/InAppStyle;Lcom/syrelin/inapp/internal/model/Border;Lcom/syrelin/inapp/internal/model/Background;Lcom/syrelin/inapp/internal/model/Animation;)V", this, __args);
			} finally {
				// All four wrappers are kept alive past the JNI call because the slots carry only
				// their raw handles.
				global::System.GC.KeepAlive (inAppStyle);
				global::System.GC.KeepAlive (border);
				global::System.GC.KeepAlive (background);
				global::System.GC.KeepAlive (animation);
			}
		}
	}
}
