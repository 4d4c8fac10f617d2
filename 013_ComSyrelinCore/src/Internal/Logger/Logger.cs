/*
 * Wraps a Java logger so .NET code can create one with a tag, a subTag and a set of adapters, add
 * or remove adapters, and log at a level with an optional Throwable. Messages are passed as Kotlin
 * Function0 objects, which are zero-argument function objects, not strings. Instances come from
 * two places: the public constructor creates a new Java object, while the static With factories
 * and the nested Companion's With methods wrap whatever Java object the call returns. The static
 * Print overloads and the Companion's Print overloads take the same arguments. The static ones are
 * reached through the class, the Companion ones through a Companion instance. Each class keeps its
 * own _members table for JNI lookups.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Logger
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.internal.logger']/class[@name='Logger']"
	[Register("com/syrelin/core/internal/logger/Logger", DoNotGenerateAcw = true)]
	public sealed partial class Logger : global::Java.Lang.Object
	{


		/// <summary>
		/// Handle of the Java class, read from _members; new hides the base member of the same
		/// name.
		/// </summary>
		internal static new nint class_ref
		{
			get
			{
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// One table per class, built at type initialization from the JNI class name. The nested
		/// Companion has its own table under the "$Companion" name, so each call must go through
		/// the table of the class that declares the Java method.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "CA1908:Avoid duplicate accesses to metadata", Justification = "Required to avoid allocation. Refactoring to use Lazy<T> would change public API.")]
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/logger/Logger", typeof (Logger));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the same class handle and managed type as
		/// _members to the Java.Lang.Object base.
		/// </summary>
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

		/// <summary>
		/// Wraps an existing Java Logger, as GetObject does for the results of With; transfer says
		/// whether the base takes over the reference.
		/// </summary>
		internal Logger (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.internal.logger']/class[@name='Logger']/constructor[@name='Logger' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.util.Set'] and parameter[4][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1416", Justification = "Type is bound on first use.")]
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Set;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
		public unsafe Logger (string? tag, string? subTag, global::System.Collections.ICollection? adapter, global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// The base was called with a zero handle, so a non-zero handle here means the Java
			// object already exists and this managed object is being bound to it. Returning early
			// keeps a second Java object from being created.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// Three local references are created before try: two strings, and the adapters
			// collection converted to a java.util.Set handle. The finally block deletes all three
			// whether or not construction succeeds.
			global::System.IntPtr native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
			global::System.IntPtr native_subTag = global::Android.Runtime.JNIEnv.NewString (subTag);
			global::System.IntPtr native_adapter = global::Android.Runtime.JavaSet.ToLocalJniHandle (adapter);
			try {
				// The four slots follow the constructor signature (String, String, Set,
				// DefaultConstructorMarker)V; a null marker is sent as a zero handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_tag);
				__args [1] = new JniArgumentValue (native_subTag);
				__args [2] = new JniArgumentValue (native_adapter);
				__args [3] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
				// StartCreateInstance obtains the Java object for this runtime type. SetHandle
				// then binds it to this wrapper and takes over its local reference. Only after
				// that does FinishCreateInstance complete the Java constructor call, so the
				// wrapper already owns the object when construction finishes.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/util/Set;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// FinishCreateInstance reads the same argument array, so __args has to stay valid
				// until it returns; the stackalloc memory lasts until the constructor exits.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/util/Set;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_subTag);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_adapter);

				// The adapters and marker wrappers stay reachable until the Java constructor has
				// returned; the string references are owned here and freed just above.
				global::System.GC.KeepAlive (adapter);
				global::System.GC.KeepAlive (_constructor_marker);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.logger']/class[@name='Logger']/method[@name='addAdapter' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.internal.logger.LogAdapter']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1416", Justification = "Type is bound on first use.")]
		[global::Android.Runtime.Register ("addAdapter", "(Lcom/syrelin/core/internal/logger/LogAdapter;)V", "")]
		public unsafe void AddAdapter (global::Com.Syrelin.Core.Internal.Logger.ILogAdapter? adapter)
		{
			// A single adapter is passed by its existing handle, so no local reference is created
			// and finally only needs GC.KeepAlive; a null adapter reaches Java as null.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// ILogAdapter is an interface, so the cast to Java.Lang.Object is what exposes the
				// handle. An implementation that is not a Java.Lang.Object throws
				// InvalidCastException here.
				__args [0] = new JniArgumentValue ((adapter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) adapter).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("addAdapter.(Lcom/syrelin/core/internal/logger/LogAdapter;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (adapter);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.logger']/class[@name='Logger']/method[@name='addAdapters' and count(parameter)=1 and parameter[1][@type='java.util.Set']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1416", Justification = "Type is bound on first use.")]
		[global::Android.Runtime.Register ("addAdapters", "(Ljava/util/Set;)V", "")]
		public unsafe void AddAdapters (global::System.Collections.Generic.ICollection<global::Com.Syrelin.Core.Internal.Logger.ILogAdapter?>? adapters)
		{
			// Unlike AddAdapter, the collection must first become a java.util.Set local reference,
			// which finally deletes after the call.
			global::System.IntPtr native_adapters = global::Android.Runtime.JavaSet<global::Com.Syrelin.Core.Internal.Logger.ILogAdapter>.ToLocalJniHandle (adapters);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_adapters);
				// Nonvirtual call on this Logger's Java object, so the method declared on this
				// exact Java class runs.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("addAdapters.(Ljava/util/Set;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_adapters);

				global::System.GC.KeepAlive (adapters);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.logger']/class[@name='Logger']/method[@name='log' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.lang.Throwable'] and parameter[3][@type='kotlin.jvm.functions.Function0']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1416", Justification = "Type is bound on first use.")]
		[global::Android.Runtime.Register ("log", "(ILjava/lang/Throwable;Lkotlin/jvm/functions/Function0;)V", "")]
		public unsafe void Log (int level, global::Java.Lang.Throwable? throwable, global::Kotlin.Jvm.Functions.IFunction0? message)
		{
			// The signature (ILjava/lang/Throwable;Lkotlin/jvm/functions/Function0;)V means an int
			// level, a Throwable and a Function0, returning void, so there are three slots in that
			// order. Both object arguments go by existing handle, and null is sent as a zero
			// handle.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (level);
				__args [1] = new JniArgumentValue ((throwable == null) ? IntPtr.Zero : throwable.Handle);
				__args [2] = new JniArgumentValue ((message == null) ? IntPtr.Zero : ((global::Java.Lang.Object) message).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("log.(ILjava/lang/Throwable;Lkotlin/jvm/functions/Function0;)V", this, __args);
			} finally {
				// Both wrappers are kept alive past the call because their handles were passed
				// without creating new references.
				global::System.GC.KeepAlive (throwable);
				global::System.GC.KeepAlive (message);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.logger']/class[@name='Logger']/method[@name='log' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='kotlin.jvm.functions.Function0']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1416", Justification = "Type is bound on first use.")]
		[global::Android.Runtime.Register ("log", "(ILkotlin/jvm/functions/Function0;)V", "")]
		public unsafe void Log (int level, global::Kotlin.Jvm.Functions.IFunction0? message)
		{
			// Same call without a Throwable: two slots, level then message, matching
			// (ILkotlin/jvm/functions/Function0;)V.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (level);
				__args [1] = new JniArgumentValue ((message == null) ? IntPtr.Zero : ((global::Java.Lang.Object) message).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("log.(ILkotlin/jvm/functions/Function0;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (message);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.logger']/class[@name='Logger']/method[@name='log' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function0']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1416", Justification = "Type is bound on first use.")]
		[global::Android.Runtime.Register ("log", "(Lkotlin/jvm/functions/Function0;)V", "")]
		public unsafe void Log (global::Kotlin.Jvm.Functions.IFunction0? message)
		{
			// Message-only overload: one slot, and no level is passed.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((message == null) ? IntPtr.Zero : ((global::Java.Lang.Object) message).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("log.(Lkotlin/jvm/functions/Function0;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (message);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.logger']/class[@name='Logger']/method[@name='print' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.lang.Throwable'] and parameter[3][@type='kotlin.jvm.functions.Function0']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1416", Justification = "Type is bound on first use.")]
		[global::Android.Runtime.Register ("print", "(ILjava/lang/Throwable;Lkotlin/jvm/functions/Function0;)V", "")]
		public static unsafe void Print (int level, global::Java.Lang.Throwable? throwable, global::Kotlin.Jvm.Functions.IFunction0? message)
		{
			// Static counterpart of Log that goes through StaticMethods with no Logger instance,
			// so no constructor or With call is needed first. Arguments are laid out as in the
			// three-argument Log.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (level);
				__args [1] = new JniArgumentValue ((throwable == null) ? IntPtr.Zero : throwable.Handle);
				__args [2] = new JniArgumentValue ((message == null) ? IntPtr.Zero : ((global::Java.Lang.Object) message).Handle);
				_members.StaticMethods.InvokeVoidMethod ("print.(ILjava/lang/Throwable;Lkotlin/jvm/functions/Function0;)V", __args);
			} finally {
				global::System.GC.KeepAlive (throwable);
				global::System.GC.KeepAlive (message);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.logger']/class[@name='Logger']/method[@name='print' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='kotlin.jvm.functions.Function0']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1416", Justification = "Type is bound on first use.")]
		[global::Android.Runtime.Register ("print", "(ILkotlin/jvm/functions/Function0;)V", "")]
		public static unsafe void Print (int level, global::Kotlin.Jvm.Functions.IFunction0? message)
		{
			// Two slots, level then message; a null message becomes a zero handle.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (level);
				__args [1] = new JniArgumentValue ((message == null) ? IntPtr.Zero : ((global::Java.Lang.Object) message).Handle);
				_members.StaticMethods.InvokeVoidMethod ("print.(ILkotlin/jvm/functions/Function0;)V", __args);
			} finally {
				global::System.GC.KeepAlive (message);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.logger']/class[@name='Logger']/method[@name='print' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function0']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1416", Justification = "Type is bound on first use.")]
		[global::Android.Runtime.Register ("print", "(Lkotlin/jvm/functions/Function0;)V", "")]
		public static unsafe void Print (global::Kotlin.Jvm.Functions.IFunction0? message)
		{
			// A single slot for the message function; the static call passes no receiver.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((message == null) ? IntPtr.Zero : ((global::Java.Lang.Object) message).Handle);
				_members.StaticMethods.InvokeVoidMethod ("print.(Lkotlin/jvm/functions/Function0;)V", __args);
			} finally {
				global::System.GC.KeepAlive (message);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.logger']/class[@name='Logger']/method[@name='removeAdapter' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.internal.logger.LogAdapter']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1416", Justification = "Type is bound on first use.")]
		[global::Android.Runtime.Register ("removeAdapter", "(Lcom/syrelin/core/internal/logger/LogAdapter;)V", "")]
		public unsafe void RemoveAdapter (global::Com.Syrelin.Core.Internal.Logger.ILogAdapter? adapter)
		{
			// Passes the adapter the same way AddAdapter does, by its existing handle, with null
			// sent as a zero handle.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((adapter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) adapter).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("removeAdapter.(Lcom/syrelin/core/internal/logger/LogAdapter;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (adapter);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.logger']/class[@name='Logger']/method[@name='with' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1416", Justification = "Type is bound on first use.")]
		[global::Android.Runtime.Register ("with", "(Ljava/lang/String;)Lcom/syrelin/core/internal/logger/Logger;", "")]
		public static unsafe global::Com.Syrelin.Core.Internal.Logger.Logger? With (string? tag)
		{
			// A new JNI string is created for the tag and deleted in finally, after the result has
			// been wrapped.
			global::System.IntPtr native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_tag);
				// InvokeObjectMethod returns a local reference to the Java Logger. GetObject with
				// TransferLocalRef takes it over and either reuses a managed peer registered for
				// that object or builds one through the wrapping constructor. A null result gives
				// null.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("with.(Ljava/lang/String;)Lcom/syrelin/core/internal/logger/Logger;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Logger.Logger> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.logger']/class[@name='Logger']/method[@name='with' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1416", Justification = "Type is bound on first use.")]
		[global::Android.Runtime.Register ("with", "(Ljava/lang/String;Ljava/lang/String;)Lcom/syrelin/core/internal/logger/Logger;", "")]
		public static unsafe global::Com.Syrelin.Core.Internal.Logger.Logger? With (string? tag, string? subTag)
		{
			// Two string references, both released in finally after GetObject has taken over the
			// result.
			global::System.IntPtr native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
			global::System.IntPtr native_subTag = global::Android.Runtime.JNIEnv.NewString (subTag);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_tag);
				__args [1] = new JniArgumentValue (native_subTag);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("with.(Ljava/lang/String;Ljava/lang/String;)Lcom/syrelin/core/internal/logger/Logger;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Logger.Logger> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_subTag);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.logger']/class[@name='Logger']/method[@name='with' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.util.Set']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1416", Justification = "Type is bound on first use.")]
		[global::Android.Runtime.Register ("with", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Set;)Lcom/syrelin/core/internal/logger/Logger;", "")]
		public static unsafe global::Com.Syrelin.Core.Internal.Logger.Logger? With (string? tag, string? subTag, global::System.Collections.Generic.ICollection<global::Com.Syrelin.Core.Internal.Logger.ILogAdapter?>? adapters)
		{
			// Three local references: tag, subTag and the adapters as a java.util.Set. The set
			// handle is deleted along with the strings, and the managed collection is kept alive
			// until the call returns.
			global::System.IntPtr native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
			global::System.IntPtr native_subTag = global::Android.Runtime.JNIEnv.NewString (subTag);
			global::System.IntPtr native_adapters = global::Android.Runtime.JavaSet<global::Com.Syrelin.Core.Internal.Logger.ILogAdapter>.ToLocalJniHandle (adapters);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_tag);
				__args [1] = new JniArgumentValue (native_subTag);
				__args [2] = new JniArgumentValue (native_adapters);
				// Slots follow (String, String, Set), and the trailing
				// Lcom/syrelin/core/internal/logger/Logger; in the signature is the Logger result
				// that GetObject wraps.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("with.(Ljava/lang/String;Ljava/lang/String;Ljava/util/Set;)Lcom/syrelin/core/internal/logger/Logger;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Logger.Logger> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_subTag);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_adapters);

				global::System.GC.KeepAlive (adapters);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.internal.logger']/class[@name='Logger.Companion']"
		[global::Android.Runtime.Register ("com/syrelin/core/internal/logger/Logger$Companion", DoNotGenerateAcw = true)]
		public sealed partial class Companion : global::Java.Lang.Object
		{


			/// <summary>
			/// Handle of the Logger$Companion Java class, separate from Logger's own class_ref.
			/// </summary>
			internal static new nint class_ref
			{
				get
				{
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Bound to "com/syrelin/core/internal/logger/Logger$Companion", the JNI form of a
			/// nested class name, so its lookups are independent of the outer Logger table.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "CA1908:Avoid duplicate accesses to metadata", Justification = "Required to avoid allocation. Refactoring to use Lazy<T> would change public API.")]
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/logger/Logger$Companion", typeof (Companion));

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

			/// <summary>
			/// Wraps an existing Companion Java object handed to .NET.
			/// </summary>
			internal Companion (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.internal.logger']/class[@name='Logger.Companion']/constructor[@name='Logger.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1416", Justification = "Type is bound on first use.")]
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// As in the Logger constructor, a handle that is already set means the Java object
				// exists, so no second one is created.
				if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// Same three-step creation as Logger: obtain the Java object, bind it with
					// SetHandle, then finish the constructor call with the single marker argument.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.logger']/class[@name='Logger.Companion']/method[@name='print' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.lang.Throwable'] and parameter[3][@type='kotlin.jvm.functions.Function0']]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1416", Justification = "Type is bound on first use.")]
			[global::Android.Runtime.Register ("print", "(ILjava/lang/Throwable;Lkotlin/jvm/functions/Function0;)V", "")]
			public unsafe void Print (int level, global::Java.Lang.Throwable? throwable, global::Kotlin.Jvm.Functions.IFunction0? message)
			{
				// Instance counterpart of the static Logger.Print: the same three arguments, but
				// called nonvirtually on this Companion object instead of through the class.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue (level);
					__args [1] = new JniArgumentValue ((throwable == null) ? IntPtr.Zero : throwable.Handle);
					__args [2] = new JniArgumentValue ((message == null) ? IntPtr.Zero : ((global::Java.Lang.Object) message).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("print.(ILjava/lang/Throwable;Lkotlin/jvm/functions/Function0;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (throwable);
					global::System.GC.KeepAlive (message);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.logger']/class[@name='Logger.Companion']/method[@name='print' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='kotlin.jvm.functions.Function0']]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1416", Justification = "Type is bound on first use.")]
			[global::Android.Runtime.Register ("print", "(ILkotlin/jvm/functions/Function0;)V", "")]
			public unsafe void Print (int level, global::Kotlin.Jvm.Functions.IFunction0? message)
			{
				// Two slots, level then message, invoked on this Companion.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (level);
					__args [1] = new JniArgumentValue ((message == null) ? IntPtr.Zero : ((global::Java.Lang.Object) message).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("print.(ILkotlin/jvm/functions/Function0;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (message);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.logger']/class[@name='Logger.Companion']/method[@name='print' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function0']]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1416", Justification = "Type is bound on first use.")]
			[global::Android.Runtime.Register ("print", "(Lkotlin/jvm/functions/Function0;)V", "")]
			public unsafe void Print (global::Kotlin.Jvm.Functions.IFunction0? message)
			{
				// Message-only form; no level is passed.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((message == null) ? IntPtr.Zero : ((global::Java.Lang.Object) message).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("print.(Lkotlin/jvm/functions/Function0;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (message);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.logger']/class[@name='Logger.Companion']/method[@name='with' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1416", Justification = "Type is bound on first use.")]
			[global::Android.Runtime.Register ("with", "(Ljava/lang/String;)Lcom/syrelin/core/internal/logger/Logger;", "")]
			public unsafe global::Com.Syrelin.Core.Internal.Logger.Logger? With (string? tag)
			{
				// Like the static Logger.With(tag), but called on this Companion instance with
				// InvokeNonvirtualObjectMethod. The tag reference is freed in finally after the
				// result is wrapped.
				global::System.IntPtr native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_tag);
					// The returned local reference goes to GetObject, which takes ownership with
					// TransferLocalRef, so it is not deleted here.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("with.(Ljava/lang/String;)Lcom/syrelin/core/internal/logger/Logger;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Logger.Logger> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.logger']/class[@name='Logger.Companion']/method[@name='with' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1416", Justification = "Type is bound on first use.")]
			[global::Android.Runtime.Register ("with", "(Ljava/lang/String;Ljava/lang/String;)Lcom/syrelin/core/internal/logger/Logger;", "")]
			public unsafe global::Com.Syrelin.Core.Internal.Logger.Logger? With (string? tag, string? subTag)
			{
				// Two string references, released in finally; the call goes to this Companion
				// object.
				global::System.IntPtr native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
				global::System.IntPtr native_subTag = global::Android.Runtime.JNIEnv.NewString (subTag);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_tag);
					__args [1] = new JniArgumentValue (native_subTag);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("with.(Ljava/lang/String;Ljava/lang/String;)Lcom/syrelin/core/internal/logger/Logger;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Logger.Logger> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_subTag);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.logger']/class[@name='Logger.Companion']/method[@name='with' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.util.Set']]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1416", Justification = "Type is bound on first use.")]
			[global::Android.Runtime.Register ("with", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Set;)Lcom/syrelin/core/internal/logger/Logger;", "")]
			public unsafe global::Com.Syrelin.Core.Internal.Logger.Logger? With (string? tag, string? subTag, global::System.Collections.Generic.ICollection<global::Com.Syrelin.Core.Internal.Logger.ILogAdapter?>? adapters)
			{
				// The tag, the subTag and the adapters converted to a java.util.Set are all local
				// references deleted in finally. The adapters collection is also kept alive until
				// the call has returned.
				global::System.IntPtr native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
				global::System.IntPtr native_subTag = global::Android.Runtime.JNIEnv.NewString (subTag);
				global::System.IntPtr native_adapters = global::Android.Runtime.JavaSet<global::Com.Syrelin.Core.Internal.Logger.ILogAdapter>.ToLocalJniHandle (adapters);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue (native_tag);
					__args [1] = new JniArgumentValue (native_subTag);
					__args [2] = new JniArgumentValue (native_adapters);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("with.(Ljava/lang/String;Ljava/lang/String;Ljava/util/Set;)Lcom/syrelin/core/internal/logger/Logger;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Logger.Logger> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_subTag);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_adapters);

					global::System.GC.KeepAlive (adapters);
				}
			}

		}
	}
}
