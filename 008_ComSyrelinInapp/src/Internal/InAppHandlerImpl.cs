/*
 * Managed wrapper for a Java class that implements IInAppHandler. Each interface method packs its
 * managed arguments into a JNI argument block and forwards the call to the Java object, which does
 * the actual work. All instances share one static peer-member table that holds the Java class and
 * caches method lookups, so each instance keeps only its own object handle. An instance comes
 * either from the public constructor, which creates a new Java object, or from the handle
 * constructor, which attaches to an existing one. The forwarding methods need that handle before
 * they can run, keep their arguments alive until each call returns, and turn a null argument into
 * a Java null.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.inapp.internal']/class[@name='InAppHandlerImpl']"
	[global::Android.Runtime.Register ("com/syrelin/inapp/internal/InAppHandlerImpl", DoNotGenerateAcw=true)]
	public sealed class InAppHandlerImpl : global::Java.Lang.Object, global::Com.Syrelin.Core.Internal.Inapp.IInAppHandler {
		/// <summary>
		/// Handle of the Java class, taken from the shared peer-member table, so every instance of
		/// this wrapper sees the same value.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets the runtime wrap a Java object that already exists, such as one handed back from
		/// Java; transfer tells the base class whether to take over the given reference or make its
		/// own.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE0060:Remove unused parameter", Justification = "This is a dummy constructor for source generators.")]
		internal InAppHandlerImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One table for the whole type, binding it to the Java class by name; this name and the
		/// one in the Register attribute above both refer to the same Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/InAppHandlerImpl", typeof (InAppHandlerImpl));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returned to the base class so that its own JNI calls use this type's table and not
			// the one for java.lang.Object.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, this tells the base class which Java class and which
			// managed type this wrapper binds, so it can tell a plain instance apart from a
			// managed subclass; because the class is sealed, both always describe this exact type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Managed type recorded in the peer-member table, which is InAppHandlerImpl itself.
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.inapp.internal']/class[@name='InAppHandlerImpl']/constructor[@name='InAppHandlerImpl' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe InAppHandlerImpl ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when Java created the object first and the runtime is now
			// attaching this managed peer to it; making a new Java object at that point would
			// leave two unrelated instances.
			if (Handle != IntPtr.Zero)
				return;

			// JNI descriptor of the Java no-argument constructor; V is the void return every
			// constructor descriptor has.
			const string __id = "()V";
			// Creates the Java object and returns it as a local reference; the runtime type is
			// passed so the table can match it against the registered Java class.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// Takes ownership of the local reference, turning it into the long-lived handle this
			// instance keeps and releasing the local one.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// Finishes construction with the same descriptor; it comes after SetHandle so this
			// instance already owns the Java object it completes.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal']/class[@name='InAppHandlerImpl']/method[@name='clearData' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance']]"
		[global::Android.Runtime.Register ("clearData", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "")]
		public unsafe void ClearData (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance)
		{
			// The id joins the Java method name and its JNI signature and serves as the key for
			// looking up and caching the method; both parameter types must match the Java
			// declaration exactly, or the lookup fails the first time the method is called.
			const string __id = "clearData.(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V";
			try {
				 // Two slots, one per Java parameter in declaration order; stackalloc puts the
				 // block on the stack, which is why the method is marked unsafe.
				 var __args = stackalloc JniArgumentValue [2];
				// A null context is sent as IntPtr.Zero, which Java receives as null; the cast
				// reaches the Handle of the underlying Java object.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
				// Dispatches through the Java object's own method table, so the Java class's
				// implementation runs; a Java exception thrown there comes back here as a managed
				// exception.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// The wrappers must stay reachable until the native call has returned; otherwise
				// the collector could finalize them mid-call and release the Java references whose
				// handles were passed in.
				GC.KeepAlive (context);
				GC.KeepAlive (sdkInstance);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal']/class[@name='InAppHandlerImpl']/method[@name='generateMetaForV2Campaign' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.internal.model.InAppV2Meta']]"
		[global::Android.Runtime.Register ("generateMetaForV2Campaign", "(Lcom/syrelin/core/internal/model/InAppV2Meta;)Lcom/syrelin/core/internal/model/InAppV3Meta;", "")]
		public unsafe global::Com.Syrelin.Core.Internal.Model.InAppV3Meta? GenerateMetaForV2Campaign (global::Com.Syrelin.Core.Internal.Model.InAppV2Meta? inAppV2Meta)
		{
			// This is the only method here that returns a value: it takes an InAppV2Meta and gets
			// back an InAppV3Meta, so it uses the object-returning invoke instead of the void one.
			const string __id = "generateMetaForV2Campaign.(Lcom/syrelin/core/internal/model/InAppV2Meta;)Lcom/syrelin/core/internal/model/InAppV3Meta;";
			try {
				 var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((inAppV2Meta == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inAppV2Meta).Handle);
				// The result arrives as a raw JNI local reference inside a JniObjectReference and
				// has no managed wrapper yet.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// GetObject takes over the local reference and returns a wrapper, reusing a
				// managed peer already registered for that Java object; a Java null comes back as
				// null, so callers must handle the nullable result.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.InAppV3Meta> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the argument needs to be kept alive; the returned wrapper already owns the
				// result reference.
				GC.KeepAlive (inAppV2Meta);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal']/class[@name='InAppHandlerImpl']/method[@name='initialiseModule' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("initialiseModule", "(Landroid/content/Context;)V", "")]
		public unsafe void InitialiseModule (global::Android.Content.Context? context)
		{
			// A single-argument call: the Context is the only value the Java method receives, with
			// no SdkInstance as the data calls take.
			const string __id = "initialiseModule.(Landroid/content/Context;)V";
			try {
				 var __args = stackalloc JniArgumentValue [1];
				// Slot 0 holds the context handle, or zero when context is null.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal']/class[@name='InAppHandlerImpl']/method[@name='onAppOpen' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance']]"
		[global::Android.Runtime.Register ("onAppOpen", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "")]
		public unsafe void OnAppOpen (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance)
		{
			// Same two-argument layout as ClearData, OnLogout and SyncData; only the method name
			// in the id differs, so when copying one of these both the name and the descriptor
			// have to change together.
			const string __id = "onAppOpen.(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V";
			try {
				 var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
				// The descriptor's V return type is why the void invoke is used and nothing is
				// read back.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (sdkInstance);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal']/class[@name='InAppHandlerImpl']/method[@name='onDatabaseMigration' and count(parameter)=5 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance'] and parameter[3][@type='com.syrelin.core.internal.model.SdkInstance'] and parameter[4][@type='com.syrelin.core.internal.storage.database.DbAdapter'] and parameter[5][@type='com.syrelin.core.internal.storage.database.DbAdapter']]"
		[global::Android.Runtime.Register ("onDatabaseMigration", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/storage/database/DbAdapter;Lcom/syrelin/core/internal/storage/database/DbAdapter;)V", "")]
		public unsafe void OnDatabaseMigration (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? unencryptedSdkInstance, global::Com.Syrelin.Core.Internal.Model.SdkInstance? encryptedSdkInstance, global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter? unencryptedDbAdapter, global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter? encryptedDbAdapter)
		{
			// Five parameters in this order: the context, the two SdkInstance values, then the two
			// DbAdapter values; the descriptor lists the types in the same order.
			const string __id = "onDatabaseMigration.(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/storage/database/DbAdapter;Lcom/syrelin/core/internal/storage/database/DbAdapter;)V";
			try {
				 // Slot order must follow the descriptor: 0 context, 1 unencrypted instance, 2
				 // encrypted instance, 3 unencrypted adapter, 4 encrypted adapter; swapping two
				 // slots of the same type still matches the signature but gives Java the
				 // unencrypted and encrypted values the wrong way round.
				 var __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((unencryptedSdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) unencryptedSdkInstance).Handle);
				__args [2] = new JniArgumentValue ((encryptedSdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) encryptedSdkInstance).Handle);
				__args [3] = new JniArgumentValue ((unencryptedDbAdapter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) unencryptedDbAdapter).Handle);
				__args [4] = new JniArgumentValue ((encryptedDbAdapter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) encryptedDbAdapter).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Each of the five arguments is kept alive; for a null argument KeepAlive simply
				// does nothing.
				GC.KeepAlive (context);
				GC.KeepAlive (unencryptedSdkInstance);
				GC.KeepAlive (encryptedSdkInstance);
				GC.KeepAlive (unencryptedDbAdapter);
				GC.KeepAlive (encryptedDbAdapter);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal']/class[@name='InAppHandlerImpl']/method[@name='onLogout' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance']]"
		[global::Android.Runtime.Register ("onLogout", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "")]
		public unsafe void OnLogout (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance)
		{
			// Same layout as the other context-and-instance calls; the Java onLogout method
			// receives both handles unchanged.
			const string __id = "onLogout.(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V";
			try {
				 var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (sdkInstance);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal']/class[@name='InAppHandlerImpl']/method[@name='onPause' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[global::Android.Runtime.Register ("onPause", "(Landroid/app/Activity;)V", "")]
		public unsafe void OnPause (global::Android.App.Activity? currentActivity)
		{
			// The lifecycle calls OnPause, OnResume, OnStart and OnStop take only the current
			// Activity, so all four share this one-slot layout and differ only in the method id.
			const string __id = "onPause.(Landroid/app/Activity;)V";
			try {
				 var __args = stackalloc JniArgumentValue [1];
				// Activity derives from Java.Lang.Object, so its Handle is the reference to the
				// Java activity.
				__args [0] = new JniArgumentValue ((currentActivity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) currentActivity).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (currentActivity);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal']/class[@name='InAppHandlerImpl']/method[@name='onResume' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[global::Android.Runtime.Register ("onResume", "(Landroid/app/Activity;)V", "")]
		public unsafe void OnResume (global::Android.App.Activity? currentActivity)
		{
			// Forwards to the Java onResume method with the same single Activity argument as
			// OnPause.
			const string __id = "onResume.(Landroid/app/Activity;)V";
			try {
				 var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((currentActivity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) currentActivity).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (currentActivity);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal']/class[@name='InAppHandlerImpl']/method[@name='onStart' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[global::Android.Runtime.Register ("onStart", "(Landroid/app/Activity;)V", "")]
		public unsafe void OnStart (global::Android.App.Activity? currentActivity)
		{
			// Forwards to the Java onStart method; the Activity handle is the only argument.
			const string __id = "onStart.(Landroid/app/Activity;)V";
			try {
				 var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((currentActivity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) currentActivity).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (currentActivity);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal']/class[@name='InAppHandlerImpl']/method[@name='onStop' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[global::Android.Runtime.Register ("onStop", "(Landroid/app/Activity;)V", "")]
		public unsafe void OnStop (global::Android.App.Activity? currentActivity)
		{
			// Forwards to the Java onStop method; the layout matches the other lifecycle calls.
			const string __id = "onStop.(Landroid/app/Activity;)V";
			try {
				 var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((currentActivity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) currentActivity).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (currentActivity);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal']/class[@name='InAppHandlerImpl']/method[@name='showInAppFromPush' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance'] and parameter[3][@type='android.os.Bundle']]"
		[global::Android.Runtime.Register ("showInAppFromPush", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Landroid/os/Bundle;)V", "")]
		public unsafe void ShowInAppFromPush (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance, global::Android.OS.Bundle? pushPayload)
		{
			// Three arguments; the Bundle is passed by handle, so Java receives the very Bundle
			// object the caller holds.
			const string __id = "showInAppFromPush.(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Landroid/os/Bundle;)V";
			try {
				 var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
				// A null payload reaches Java as null; this wrapper does not check it.
				__args [2] = new JniArgumentValue ((pushPayload == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pushPayload).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (sdkInstance);
				GC.KeepAlive (pushPayload);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal']/class[@name='InAppHandlerImpl']/method[@name='showTriggerInAppIfPossible' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance'] and parameter[3][@type='com.syrelin.core.internal.model.Event']]"
		[global::Android.Runtime.Register ("showTriggerInAppIfPossible", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/model/Event;)V", "")]
		public unsafe void ShowTriggerInAppIfPossible (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance, global::Com.Syrelin.Core.Internal.Model.Event? e)
		{
			// Three arguments, the Event being the third slot, in the order the descriptor lists
			// them.
			const string __id = "showTriggerInAppIfPossible.(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/model/Event;)V";
			try {
				 var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
				__args [2] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (sdkInstance);
				// The Event wrapper stays alive until the Java call has finished using its handle.
				GC.KeepAlive (e);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal']/class[@name='InAppHandlerImpl']/method[@name='syncData' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance']]"
		[global::Android.Runtime.Register ("syncData", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "")]
		public unsafe void SyncData (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance)
		{
			// Same two-argument layout as ClearData; only the Java method name in the id differs.
			const string __id = "syncData.(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V";
			try {
				 var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (sdkInstance);
			}
		}

	}
}
