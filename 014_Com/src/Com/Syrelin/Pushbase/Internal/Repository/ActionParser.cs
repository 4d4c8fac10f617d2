/*
 * Wraps a Java parser class so managed code can turn org.json objects into action models and into
 * another JSONObject. Each public method puts its single JSONObject argument into a one-slot JNI
 * argument array. It then calls the matching Java method nonvirtually through the shared _members
 * table and wraps the returned local reference in a managed peer. The constructor either adopts a
 * handle already set on this peer or creates a new Java instance. Every call finds its Java method
 * by a name-plus-signature string.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Pushbase.Internal.Repository
{
	/// <summary>
	/// Register ties this wrapper to the Java class name, and DoNotGenerateAcw means no Java
	/// callable wrapper is produced for it, so the Java class itself must already exist in the app.
	/// </summary>
	[global::Android.Runtime.Register ("com/syrelin/pushbase/internal/repository/ActionParser", DoNotGenerateAcw=true)]
	public sealed class ActionParser : global::Java.Lang.Object
	{
		/// <summary>
		/// Raw JNI class handle, taken from the class reference that _members resolves and keeps.
		/// </summary>
		internal static new System.IntPtr class_ref
		{
			get
			{
				return ActionParser._members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's member table, so the base type's own JNI
		/// lookups go against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers
		{
			get
			{
				return ActionParser._members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base type which Java class and managed type
		/// this binding level stands for.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass
		{
			get
			{
				return ActionParser._members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type? ThresholdType
		{
			get
			{
				return ActionParser._members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this peer takes over, copies
		/// or leaves that reference.
		/// </summary>
		internal ActionParser(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ActionParser() : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means the peer is being activated for a Java object that
			// already exists, so no second Java instance is created.
			if (this.Handle != global::System.IntPtr.Zero)
				return;
			
			// StartCreateInstance yields a new Java object, SetHandle binds it to this peer and
			// takes over the local reference, and FinishCreateInstance runs the no-argument
			// constructor; the handle must be set before the finish step so it acts on this peer.
			global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			this.SetHandle (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[Android.Runtime.Register ("actionFromJson", "(Lorg/json/JSONObject;)Lcom/syrelin/pushbase/model/action/Action;", "")]
		public unsafe global::Com.Syrelin.Pushbase.Model.Action.Action ActionFromJson (global::Org.Json.JSONObject? actionJson)
		{
			// Java method name plus JNI signature; _members uses this exact string as the key for
			// the method lookup, so it must match the Java declaration.
			const string __id = "actionFromJson.(Lorg/json/JSONObject;)Lcom/syrelin/pushbase/model/action/Action;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null argument reaches Java as a null reference; otherwise only the raw handle
				// is passed, which is why the finally block keeps the wrapper alive.
				__args [0] = new JniArgumentValue ((actionJson == null) ? IntPtr.Zero : ((global::Java.Lang.Object) actionJson).Handle);
				// Nonvirtual invocation calls ActionParser's own actionFromJson directly.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// TransferLocalRef lets the returned wrapper take over the local reference; a null
				// Java result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Model.Action.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps actionJson reachable until the call returns, so its finalizer cannot
				// release the handle while Java is still using it.
				GC.KeepAlive (actionJson);
			}
		}

		/// <summary>
		/// Same marshalling as ActionFromJson, but the Java method returns a DismissAction wrapper.
		/// </summary>
		[Android.Runtime.Register ("dismissActionFromJson", "(Lorg/json/JSONObject;)Lcom/syrelin/pushbase/model/action/DismissAction;", "")]
		public unsafe global::Com.Syrelin.Pushbase.Model.Action.DismissAction DismissActionFromJson (global::Org.Json.JSONObject? actionJson)
		{
			const string __id = "dismissActionFromJson.(Lorg/json/JSONObject;)Lcom/syrelin/pushbase/model/action/DismissAction;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((actionJson == null) ? IntPtr.Zero : ((global::Java.Lang.Object) actionJson).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Model.Action.DismissAction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (actionJson);
			}
		}

		/// <summary>
		/// Same marshalling again, with the result wrapped as a RemindLaterAction.
		/// </summary>
		[Android.Runtime.Register ("remindLaterActionFromJson", "(Lorg/json/JSONObject;)Lcom/syrelin/pushbase/model/action/RemindLaterAction;", "")]
		public unsafe global::Com.Syrelin.Pushbase.Model.Action.RemindLaterAction RemindLaterActionFromJson (global::Org.Json.JSONObject? actionJson)
		{
			const string __id = "remindLaterActionFromJson.(Lorg/json/JSONObject;)Lcom/syrelin/pushbase/model/action/RemindLaterAction;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((actionJson == null) ? IntPtr.Zero : ((global::Java.Lang.Object) actionJson).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Model.Action.RemindLaterAction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (actionJson);
			}
		}

		/// <summary>
		/// Returns a JSONObject instead of a model; a null argument is still passed through as a
		/// Java null.
		/// </summary>
		[Android.Runtime.Register ("toStandardActionJson", "(Lorg/json/JSONObject;)Lorg/json/JSONObject;", "")]
		public unsafe global::Org.Json.JSONObject ToStandardActionJson (global::Org.Json.JSONObject actionJson)
		{
			const string __id = "toStandardActionJson.(Lorg/json/JSONObject;)Lorg/json/JSONObject;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((actionJson == null) ? IntPtr.Zero : ((global::Java.Lang.Object) actionJson).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (actionJson);
			}
		}

		/// <summary>
		/// One member table for the class, shared by every instance; XAPeerMembers resolves the
		/// Java class from this name and keeps the method IDs it looks up.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/syrelin/pushbase/internal/repository/ActionParser", typeof (global::Com.Syrelin.Pushbase.Internal.Repository.ActionParser));
	}
}
