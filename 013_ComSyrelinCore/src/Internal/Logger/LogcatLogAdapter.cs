/*
 * Exposes the Java LogcatLogAdapter class to managed code. The public constructor creates the Java
 * object from a LogConfig, and IsLoggable and Log forward their arguments to the Java methods. All
 * three reach Java through _members, which resolves and caches members by their JNI signature
 * strings, so each string must match the Java declaration exactly. The internal constructor wraps
 * an existing Java object without creating a new one.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Syrelin.Core.Internal.Logger {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.internal.logger']/class[@name='LogcatLogAdapter']"
	[global::Android.Runtime.Register ("com/syrelin/core/internal/logger/LogcatLogAdapter", DoNotGenerateAcw=true)]
	public sealed class LogcatLogAdapter : global::Java.Lang.Object, global::Com.Syrelin.Core.Internal.Logger.ILogAdapter {
		/// <summary>
		/// Binds this managed type to the Java class name; class_ref, ThresholdClass and every call
		/// below resolve through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/logger/LogcatLogAdapter", typeof (LogcatLogAdapter));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// This constructor is present to put the Java object in "managed" mode.
		// It saves us creating an instance of the C# class.
		internal LogcatLogAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.internal.logger']/class[@name='LogcatLogAdapter']/constructor[@name='LogcatLogAdapter' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.config.LogConfig']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/syrelin/core/config/LogConfig;)V", "")]
		public unsafe LogcatLogAdapter (global::Com.Syrelin.Core.Config.LogConfig logConfig) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached to this peer, so
			// construction stops here instead of creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null LogConfig is passed to Java as a null reference; otherwise its existing
				// handle is used.
				__args [0] = new JniArgumentValue ((logConfig == null) ? IntPtr.Zero : ((global::Java.Lang.Object) logConfig).Handle);
				// StartCreateInstance produces the Java object, SetHandle attaches it to this
				// wrapper and takes over the returned local reference, and FinishCreateInstance
				// completes construction with the same signature and arguments, which needs the
				// handle to be set already.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/syrelin/core/config/LogConfig;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/syrelin/core/config/LogConfig;)V", this, __args);
			} finally {
				// Keeps logConfig reachable until the JNI work is done, so its handle cannot be
				// released while Java is still using it.
				global::System.GC.KeepAlive (logConfig);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.logger']/class[@name='LogcatLogAdapter']/method[@name='isLoggable' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("isLoggable", "(I)Z", "")]
		public unsafe bool IsLoggable (int logLevel)
		{
			// The key joins the Java method name and its JNI signature; _members uses it to find
			// and cache the method ID.
			const string __id = "isLoggable.(I)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (logLevel);
			// The call is dispatched virtually on the Java object, so the Java class's own
			// implementation of isLoggable is what runs.
			var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.logger']/class[@name='LogcatLogAdapter']/method[@name='log' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.Throwable']]"
		[global::Android.Runtime.Register ("log", "(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		public unsafe void Log (int logLevel, string? tag, string? subTag, string? message, global::Java.Lang.Throwable? throwable)
		{
			const string __id = "log.(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V";
			IntPtr native_tag = JNIEnv.NewString (tag);
			IntPtr native_subTag = JNIEnv.NewString (subTag);
			IntPtr native_message = JNIEnv.NewString (message);
			// The finally block releases the three string references even when the Java call
			// throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (logLevel);
				__args [1] = new JniArgumentValue (native_tag);
				__args [2] = new JniArgumentValue (native_subTag);
				__args [3] = new JniArgumentValue (native_message);
				__args [4] = new JniArgumentValue ((throwable == null) ? IntPtr.Zero : throwable.Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_tag);
				JNIEnv.DeleteLocalRef (native_subTag);
				JNIEnv.DeleteLocalRef (native_message);
				// Keeps the managed throwable, and so its handle, alive until after the Java call
				// has used it.
				global::System.GC.KeepAlive (throwable);
			}
		}

	}
}
