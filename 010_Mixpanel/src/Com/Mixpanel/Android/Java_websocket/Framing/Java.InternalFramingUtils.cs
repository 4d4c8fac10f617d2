/*
 * Declares the C# contract for WebSocket frames from a bundled Java library, so C# code can read
 * and build frames that exist as Java objects. Each member carries a Register attribute that gives
 * the Java method name, its JNI type signature and a handler method on an Invoker class in the
 * MixpanelDroid assembly, and the Android runtime uses these to route calls into Java. IFramedata
 * exposes read-only frame fields. IFrameBuilder extends it with matching setters, so a builder can
 * be filled in and then passed anywhere an IFramedata is expected, including to Append.
 */
using Android.Runtime;
using Java.Lang;

namespace Com.Mixpanel.Android.Java_websocket.Framing
{
	/// <summary>
	/// Represent a Frame as defined in <a href="http://tools.ietf.org/html/rfc6455#section-5.2" target="_hplink">RFC 6455</a>
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.mixpanel.android.java_websocket.framing']/interface[@name='Framedata']"
	[Register ("com/mixpanel/android/java_websocket/framing/Framedata", "", "Com.Mixpanel.Android.Java_websocket.Framing.IFramedataInvoker")]
	public partial interface IFramedata : IJavaObject
	{
		/// <summary>
		/// Corresponds to the RFC 6455 FIN bit, which is true when this frame is the last fragment
		/// of a message. The signature ()Z means the Java getter takes no arguments and returns a
		/// boolean.
		/// </summary>
		bool IsFin
		{
			// The third Register argument names a static method on IFramedataInvoker that supplies
			// the native callback. It is looked up by name, so it must stay in step with that
			// class and with the MixpanelDroid assembly name.
			[Register ("isFin", "()Z", "GetIsFinHandler:Com.Mixpanel.Android.Java_websocket.Framing.IFramedataInvoker, MixpanelDroid")]
			get;
		}

		/// <summary>
		/// Returns the Java nested enum Framedata$Opcode, which appears in C# as FramedataOpcode.
		/// The $ in the JNI signature marks a nested Java type.
		/// </summary>
		FramedataOpcode Opcode
		{
			[Register ("getOpcode", "()Lcom/mixpanel/android/java_websocket/framing/Framedata$Opcode;", "GetGetOpcodeHandler:Com.Mixpanel.Android.Java_websocket.Framing.IFramedataInvoker, MixpanelDroid")]
			get;
		}

		/// <summary>
		/// The payload comes back as a java.nio.ByteBuffer rather than a C# array. The frame's
		/// bytes are therefore read through that Java buffer, bounded by its position and limit.
		/// </summary>
		Java.Nio.ByteBuffer PayloadData
		{
			[Register ("getPayloadData", "()Ljava/nio/ByteBuffer;", "GetGetPayloadDataHandler:Com.Mixpanel.Android.Java_websocket.Framing.IFramedataInvoker, MixpanelDroid")]
			get;
		}

		/// <summary>
		/// Corresponds to the RFC 6455 MASK bit, which tells whether the payload travels masked.
		/// The spelling follows the Java getter getTransfereMasked, and the Register name must
		/// match it exactly.
		/// </summary>
		bool TransfereMasked
		{
			[Register ("getTransfereMasked", "()Z", "GetGetTransfereMaskedHandler:Com.Mixpanel.Android.Java_websocket.Framing.IFramedataInvoker, MixpanelDroid")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mixpanel.android.java_websocket.framing']/interface[@name='Framedata']/method[@name='append' and count(parameter)=1 and parameter[1][@type='com.mixpanel.android.java_websocket.framing.Framedata']]"
		[Register ("append", "(Lcom/mixpanel/android/java_websocket/framing/Framedata;)V", "GetAppend_Lcom_mixpanel_android_java_websocket_framing_Framedata_Handler:Com.Mixpanel.Android.Java_websocket.Framing.IFramedataInvoker, MixpanelDroid")]
		void Append (Com.Mixpanel.Android.Java_websocket.Framing.IFramedata frame);
	}

	/// <summary>
	/// Implementations of this interface are capable of building <see cref="IFramedata"/>-frames.
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.mixpanel.android.java_websocket.framing']/interface[@name='FrameBuilder']"
	[Register ("com/mixpanel/android/java_websocket/framing/FrameBuilder", "", "Com.Mixpanel.Android.Java_websocket.Framing.IFrameBuilderInvoker")]
	public partial interface IFrameBuilder : IJavaObject, IFramedata
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mixpanel.android.java_websocket.framing']/interface[@name='FrameBuilder']/method[@name='setFin' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setFin", "(Z)V", "GetSetFin_ZHandler:Com.Mixpanel.Android.Java_websocket.Framing.IFrameBuilderInvoker, MixpanelDroid")]
		void SetFin (bool fin);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mixpanel.android.java_websocket.framing']/interface[@name='FrameBuilder']/method[@name='setOptcode' and count(parameter)=1 and parameter[1][@type='com.mixpanel.android.java_websocket.framing.Framedata.Opcode']]"
		[Register ("setOptcode", "(Lcom/mixpanel/android/java_websocket/framing/Framedata$Opcode;)V", "GetSetOptcode_Lcom_mixpanel_android_java_websocket_framing_Framedata_Opcode_Handler:Com.Mixpanel.Android.Java_websocket.Framing.IFrameBuilderInvoker, MixpanelDroid")]
		void SetOptcode (Com.Mixpanel.Android.Java_websocket.Framing.FramedataOpcode code);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mixpanel.android.java_websocket.framing']/interface[@name='FrameBuilder']/method[@name='setPayload' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("setPayload", "(Ljava/nio/ByteBuffer;)V", "GetSetPayload_Ljava_nio_ByteBuffer_Handler:Com.Mixpanel.Android.Java_websocket.Framing.IFrameBuilderInvoker, MixpanelDroid")]
		void SetPayload (Java.Nio.ByteBuffer payload);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mixpanel.android.java_websocket.framing']/interface[@name='FrameBuilder']/method[@name='setTransferemasked' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setTransferemasked", "(Z)V", "GetSetTransferemasked_ZHandler:Com.Mixpanel.Android.Java_websocket.Framing.IFrameBuilderInvoker, MixpanelDroid")]
		void SetTransferemasked (bool transferemasked);
	}
}
