/*
 * Exposes the six Java opcode enum constants to managed code, each as a static property that reads
 * the matching Java static field through JNI on every access, plus ValueOf and Values, which call
 * the enum's static methods. All members share the one _members table, which holds the Java class
 * reference and looks up each field or method ID from a "NAME.signature" key. Results come back as
 * JNI local references that GetObject takes over, so callers never release them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mixpanel.Android.Java_websocket.Framing
{
	/// <summary>
	/// The frame opcodes of RFC 6455 (the Java enum Framedata$Opcode).
	/// </summary>
	// Metadata.xml XPath enum reference: path="/api/package[@name='com.mixpanel.android.java_websocket.framing']/enum[@name='Framedata.Opcode']"
	[global::Android.Runtime.Register ("com/mixpanel/android/java_websocket/framing/Framedata$Opcode", DoNotGenerateAcw=true)]
	public sealed partial class FramedataOpcode : global::Java.Lang.Enum {

		[Register ("BINARY")]
		public static global::Com.Mixpanel.Android.Java_websocket.Framing.FramedataOpcode Binary {
			get {
				// The key is the Java field name, a dot, then its JNI type signature; a typo here
				// makes the field lookup fail at run time, not at build time.
				const string __id = "BINARY.Lcom/mixpanel/android/java_websocket/framing/Framedata$Opcode;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the local reference to the returned wrapper, which
				// releases it; reading the property again repeats the JNI read.
				return global::Java.Lang.Object.GetObject<global::Com.Mixpanel.Android.Java_websocket.Framing.FramedataOpcode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("CLOSING")]
		public static global::Com.Mixpanel.Android.Java_websocket.Framing.FramedataOpcode Closing {
			get {
				const string __id = "CLOSING.Lcom/mixpanel/android/java_websocket/framing/Framedata$Opcode;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Mixpanel.Android.Java_websocket.Framing.FramedataOpcode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("CONTINUOUS")]
		public static global::Com.Mixpanel.Android.Java_websocket.Framing.FramedataOpcode Continuous {
			get {
				const string __id = "CONTINUOUS.Lcom/mixpanel/android/java_websocket/framing/Framedata$Opcode;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Mixpanel.Android.Java_websocket.Framing.FramedataOpcode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PING")]
		public static global::Com.Mixpanel.Android.Java_websocket.Framing.FramedataOpcode Ping {
			get {
				const string __id = "PING.Lcom/mixpanel/android/java_websocket/framing/Framedata$Opcode;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Mixpanel.Android.Java_websocket.Framing.FramedataOpcode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PONG")]
		public static global::Com.Mixpanel.Android.Java_websocket.Framing.FramedataOpcode Pong {
			get {
				const string __id = "PONG.Lcom/mixpanel/android/java_websocket/framing/Framedata$Opcode;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Mixpanel.Android.Java_websocket.Framing.FramedataOpcode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("TEXT")]
		public static global::Com.Mixpanel.Android.Java_websocket.Framing.FramedataOpcode Text {
			get {
				const string __id = "TEXT.Lcom/mixpanel/android/java_websocket/framing/Framedata$Opcode;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Mixpanel.Android.Java_websocket.Framing.FramedataOpcode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Binds this type to the Java class by its JNI name; every accessor below resolves its
		/// field or method through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mixpanel/android/java_websocket/framing/Framedata$Opcode", typeof (FramedataOpcode));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the binding runtime which Java class and managed
		/// type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so code outside this assembly cannot create opcodes; instances wrap an
		/// existing Java constant.
		/// </summary>
		internal FramedataOpcode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mixpanel.android.java_websocket.framing']/enum[@name='Framedata.Opcode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/mixpanel/android/java_websocket/framing/Framedata$Opcode;", "")]
		public static unsafe global::Com.Mixpanel.Android.Java_websocket.Framing.FramedataOpcode? ValueOf (string? name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/mixpanel/android/java_websocket/framing/Framedata$Opcode;";
			// The name is copied into a new Java string whose local reference this method owns and
			// must free.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java's Enum.valueOf matches the name exactly: "PING" returns the same constant
				// as the Ping property, while "ping" or an unknown name makes Java throw
				// IllegalArgumentException, which surfaces here as an exception.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mixpanel.Android.Java_websocket.Framing.FramedataOpcode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the Java call throws, so the string's local reference is freed on
				// every path.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mixpanel.android.java_websocket.framing']/enum[@name='Framedata.Opcode']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/mixpanel/android/java_websocket/framing/Framedata$Opcode;", "")]
		public static unsafe global::Com.Mixpanel.Android.Java_websocket.Framing.FramedataOpcode[]? Values ()
		{
			const string __id = "values.()[Lcom/mixpanel/android/java_websocket/framing/Framedata$Opcode;";
			// null stands for an empty argument list, since values() takes none.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray copies the returned Java array into a new managed array of wrappers, in
			// declaration order, so changing it does not affect the enum.
			return (global::Com.Mixpanel.Android.Java_websocket.Framing.FramedataOpcode[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Mixpanel.Android.Java_websocket.Framing.FramedataOpcode));
		}
	}
}
