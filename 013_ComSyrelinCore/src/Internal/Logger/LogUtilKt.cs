/*
 * Forwards two static Java calls. LogMessage passes a level, three strings and an optional
 * Throwable to the Java logMessage method. IsLoggingEnabledForReleaseBuilds reads a boolean from
 * another static method. Both go through the shared _members table, which resolves the Java class
 * and caches method lookups keyed by "name.signature" strings, and no instance state is involved.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Logger
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.internal.logger']/class[@name='LogUtilKt']"
	[global::Android.Runtime.Register ("com/syrelin/core/internal/logger/LogUtilKt", DoNotGenerateAcw=true)]
	public sealed partial class LogUtilKt : global::Java.Lang.Object
	{

		/// <summary>
		/// Single lookup table for the class; both calls use its StaticMethods view, so neither
		/// needs an instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/logger/LogUtilKt", typeof (LogUtilKt));

		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal LogUtilKt (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.logger']/class[@name='LogUtilKt']/method[@name='logMessage' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.Throwable']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1416", Justification = "Type is bound on first use.")]
		[global::Android.Runtime.Register ("logMessage", "(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		public static unsafe void LogMessage (int logLevel, string? tag, string? subTag, string? message, global::Java.Lang.Throwable? throwable)
		{
			// Each string becomes a new JNI local reference before the try block, and all three
			// are deleted in finally. They are released even if the Java call throws, so repeated
			// logging does not fill the thread's local-reference table.
			global::System.IntPtr native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
			global::System.IntPtr native_subTag = global::Android.Runtime.JNIEnv.NewString (subTag);
			global::System.IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
			try {
				// The five slots follow the signature (I, String, String, String, Throwable)V in
				// order: the int level, then the tag, subTag and message handles, then the
				// Throwable. A null throwable is sent as a zero handle, which Java sees as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (logLevel);
				__args [1] = new JniArgumentValue (native_tag);
				__args [2] = new JniArgumentValue (native_subTag);
				__args [3] = new JniArgumentValue (native_message);
				__args [4] = new JniArgumentValue ((throwable == null) ? IntPtr.Zero : throwable.Handle);
				_members.StaticMethods.InvokeVoidMethod ("logMessage.(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_subTag);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);

				// Keeps the Throwable wrapper reachable until the call has returned, because its
				// handle was passed without a new reference; the strings need no such guard since
				// their references are owned here.
				global::System.GC.KeepAlive (throwable);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.logger']/class[@name='LogUtilKt']/method[@name='isLoggingEnabledForReleaseBuilds' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "CA1908:Avoid duplicate accesses to metadata", Justification = "Required to avoid allocation. Refactoring to use Lazy<T> would change public API.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1416", Justification = "Type is bound on first use.")]
		public static unsafe global::System.Boolean IsLoggingEnabledForReleaseBuilds {
			[global::Android.Runtime.Register ("isLoggingEnabledForReleaseBuilds", "()Z", "")]
			get {
				// Static call with no arguments; "()Z" marks a Java boolean result, returned
				// unchanged.
				return _members.StaticMethods.InvokeBooleanMethod ("isLoggingEnabledForReleaseBuilds.()Z", null);
			}
		}
	}
}
