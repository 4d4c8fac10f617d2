/*
 * Wraps a Java object that implements the com/syrelin/core/internal/cards/CardHandler interface so
 * managed code can call it through ICardHandler. It also holds the entry points through which Java
 * calls reach a managed ICardHandler. Construction checks the handle against the interface class,
 * then keeps a global reference to the object's own runtime class. Every method-ID lookup and
 * ThresholdClass use that reference until Dispose releases it. Each of the seven interface methods
 * has the same two parts: a lazily cached static delegate around an n_ method that turns JNI
 * handles into managed peers and calls the interface method, and an instance method that looks up
 * its Java method ID once, packs arguments into a stack array and calls CallVoidMethod on Handle.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Syrelin.Core.Internal.Cards {
	/// <summary>
	/// Binds this type to the JNI name of the CardHandler interface. DoNotGenerateAcw=true tells
	/// the Android build not to emit a Java callable wrapper for it, so it can only front Java
	/// objects that already exist.
	/// </summary>
	[global::Android.Runtime.Register ("com/syrelin/core/internal/cards/CardHandler", DoNotGenerateAcw=true)]
	internal class ICardHandlerInvoker : global::Java.Lang.Object, global::Com.Syrelin.Core.Internal.Cards.ICardHandler {
		/// <summary>
		/// Peer member table keyed to the interface's JNI name and shared by all instances. It
		/// supplies the interface class behind java_class_ref, the JniPeerMembers override and the
		/// managed type returned by ThresholdType.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/syrelin/core/internal/cards/CardHandler", typeof (ICardHandlerInvoker));

		/// <summary>
		/// Handle of the interface class itself, not of any implementing class. Validate is its
		/// only reader here, and the handle belongs to _members, so nothing in this type deletes
		/// it.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Exposes the one shared _members table to the Java.Lang.Object base instead of a
		/// per-instance table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the wrapped object's concrete runtime class from class_ref rather than the
		/// interface class. After Dispose this reads IntPtr.Zero.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports the managed type registered in _members, which is the
		/// typeof(ICardHandlerInvoker) passed to its constructor.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, owned by this instance. It is
		/// created in the constructor, deleted in Dispose, and used as the class argument of every
		/// GetMethodID call below.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed ICardHandler for a Java handle by deferring to the generic
		/// Java.Lang.Object.GetObject. The new modifier hides the inherited static of the same
		/// name, so callers get the interface type directly; transfer decides whether the handle's
		/// reference is adopted or left with the caller.
		/// </summary>
		public static new global::Com.Syrelin.Core.Internal.Cards.ICardHandler? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Cards.ICardHandler> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor's base-call argument, so it executes before the
		/// Java.Lang.Object constructor ever receives the handle. Suppose the handle's object does
		/// not implement CardHandler, for example one whose class is java.lang.String: it throws
		/// InvalidCastException naming that class and the interface. Any other handle is returned
		/// unchanged.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format (global::System.Globalization.CultureInfo.InvariantCulture, "Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.syrelin.core.internal.cards.CardHandler"));
			return handle;
		}

		/// <summary>
		/// Releases the class global reference before handing off to the base, which deals with the
		/// object handle itself. The zero check and the reset that follows make a second Dispose
		/// call skip DeleteGlobalRef instead of deleting the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Wraps an existing Java object in three steps. Validate runs first, then the base
		/// constructor stores the handle according to transfer. Only then can the body read Handle
		/// to fetch the runtime class.
		/// </summary>
		public ICardHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference, valid only within the current native frame.
			// Promoting it to a global reference lets class_ref outlive the constructor. Deleting
			// the local copy right away keeps the JNI local-reference table from filling when many
			// invokers are created in one frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static cache for the delegate around n_ClearData. It is shared by all instances and
		/// stays null until the first request.
		/// </summary>
		static Delegate? cb_clearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first request and returns the cached one afterwards. The
		/// cast to _JniMarshal_PPLL_V has to agree with n_ClearData's parameter list for the code
		/// to compile.
		/// </summary>
		static Delegate GetClearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler ()
		{
			if (cb_clearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == null)
				cb_clearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ClearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_);
			return cb_clearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		}

		/// <summary>
		/// Entry with the JNI native-method shape (env, this, arguments). It maps native__this and
		/// each argument handle to managed peers with DoNotTransfer, so the JNI references stay
		/// with the caller. It then calls ClearData through the interface, reaching whichever
		/// managed implementation backs native__this. A null Java argument arrives as null; the !
		/// operators only silence nullable warnings and add no check.
		/// </summary>
		static void n_ClearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_sdkInstance)
		{
			global::Com.Syrelin.Core.Internal.Cards.ICardHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Cards.ICardHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.SdkInstance> (native_sdkInstance, JniHandleOwnership.DoNotTransfer);
			__this.ClearData (context!, sdkInstance!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the clearData method ID. IntPtr.Zero means not yet looked up, so
		/// each new invoker repeats the lookup once.
		/// </summary>
		IntPtr id_clearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		/// <summary>
		/// Calls clearData on the wrapped Java object. The signature string must match the Java
		/// declaration exactly, or the lookup fails before any call is made.
		/// </summary>
		public unsafe void ClearData (global::Android.Content.Context context, global::Com.Syrelin.Core.Internal.Model.SdkInstance sdkInstance)
		{
			if (id_clearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == IntPtr.Zero)
				id_clearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNIEnv.GetMethodID (class_ref, "clearData", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V");
			// The argument slots live on the stack for this call only. Their count and order must
			// match the signature: context first, then sdkInstance.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			__args [1] = new JValue (sdkInstance);
			// CallVoidMethod dispatches virtually on Handle, so the wrapped object's own
			// implementation of clearData runs.
			JNIEnv.CallVoidMethod (Handle, id_clearData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_, __args);
		}


		/// <summary>
		/// Delegate cache for the initialiseModule entry, filled on first request the same way as
		/// the ClearData cache.
		/// </summary>
		static Delegate? cb_initialiseModule_Landroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// Uses _JniMarshal_PPL_V rather than the two-argument type because n_InitialiseModule
		/// takes one handle after env and this.
		/// </summary>
		static Delegate GetInitialiseModule_Landroid_content_Context_Handler ()
		{
			if (cb_initialiseModule_Landroid_content_Context_ == null)
				cb_initialiseModule_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_InitialiseModule_Landroid_content_Context_);
			return cb_initialiseModule_Landroid_content_Context_;
		}

		/// <summary>
		/// Same peer mapping as n_ClearData, but with only a context handle to resolve before
		/// InitialiseModule is called.
		/// </summary>
		static void n_InitialiseModule_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::Com.Syrelin.Core.Internal.Cards.ICardHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Cards.ICardHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			__this.InitialiseModule (context!);
		}
#pragma warning restore 0169

		IntPtr id_initialiseModule_Landroid_content_Context_;
		/// <summary>
		/// Calls initialiseModule with a single context argument, so the one JValue slot matches
		/// the single parameter in the signature string.
		/// </summary>
		public unsafe void InitialiseModule (global::Android.Content.Context context)
		{
			if (id_initialiseModule_Landroid_content_Context_ == IntPtr.Zero)
				id_initialiseModule_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "initialiseModule", "(Landroid/content/Context;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (context);
			JNIEnv.CallVoidMethod (Handle, id_initialiseModule_Landroid_content_Context_, __args);
		}


		/// <summary>
		/// Delegate cache for the onAppOpen entry, null until first requested.
		/// </summary>
		static Delegate? cb_onAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
#pragma warning disable 0169
		static Delegate GetOnAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler ()
		{
			if (cb_onAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == null)
				cb_onAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_);
			return cb_onAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		}

		/// <summary>
		/// Resolves context and sdkInstance without taking ownership, then forwards them to the
		/// managed OnAppOpen.
		/// </summary>
		static void n_OnAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_sdkInstance)
		{
			global::Com.Syrelin.Core.Internal.Cards.ICardHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Cards.ICardHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.SdkInstance> (native_sdkInstance, JniHandleOwnership.DoNotTransfer);
			__this.OnAppOpen (context!, sdkInstance!);
		}
#pragma warning restore 0169

		IntPtr id_onAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		/// <summary>
		/// Follows the same lookup-once, pack and call sequence as ClearData with identical
		/// parameter types. Only the Java method name differs, so a mistyped name would still
		/// compile and fail only at lookup.
		/// </summary>
		public unsafe void OnAppOpen (global::Android.Content.Context context, global::Com.Syrelin.Core.Internal.Model.SdkInstance sdkInstance)
		{
			if (id_onAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == IntPtr.Zero)
				id_onAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNIEnv.GetMethodID (class_ref, "onAppOpen", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			__args [1] = new JValue (sdkInstance);
			JNIEnv.CallVoidMethod (Handle, id_onAppOpen_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_, __args);
		}


		/// <summary>
		/// Delegate cache for the five-argument onDatabaseMigration entry.
		/// </summary>
		static Delegate? cb_onDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_;
#pragma warning disable 0169
		/// <summary>
		/// Casts to _JniMarshal_PPLLLLL_V to fit n_OnDatabaseMigration's seven parameters: env,
		/// this and five object handles.
		/// </summary>
		static Delegate GetOnDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_Handler ()
		{
			if (cb_onDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_ == null)
				cb_onDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLL_V) n_OnDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_);
			return cb_onDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_;
		}

		/// <summary>
		/// Resolves the five handles in the order Java passes them: context, the unencrypted then
		/// the encrypted SdkInstance, and the unencrypted then the encrypted DbAdapter. Swapping
		/// either same-typed pair would still type-check but would hand the managed handler the
		/// wrong instances.
		/// </summary>
		static void n_OnDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_unencryptedSdkInstance, IntPtr native_encryptedSdkInstance, IntPtr native_unencryptedDbAdapter, IntPtr native_encryptedDbAdapter)
		{
			global::Com.Syrelin.Core.Internal.Cards.ICardHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Cards.ICardHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Com.Syrelin.Core.Internal.Model.SdkInstance? unencryptedSdkInstance = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.SdkInstance> (native_unencryptedSdkInstance, JniHandleOwnership.DoNotTransfer);
			global::Com.Syrelin.Core.Internal.Model.SdkInstance? encryptedSdkInstance = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.SdkInstance> (native_encryptedSdkInstance, JniHandleOwnership.DoNotTransfer);
			global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter? unencryptedDbAdapter = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter> (native_unencryptedDbAdapter, JniHandleOwnership.DoNotTransfer);
			global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter? encryptedDbAdapter = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter> (native_encryptedDbAdapter, JniHandleOwnership.DoNotTransfer);
			__this.OnDatabaseMigration (context!, unencryptedSdkInstance!, encryptedSdkInstance!, unencryptedDbAdapter!, encryptedDbAdapter!);
		}
#pragma warning restore 0169

		IntPtr id_onDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_;
		/// <summary>
		/// Calls onDatabaseMigration with five object arguments. The two SdkInstance parameters
		/// share a type, and so do the two DbAdapter parameters, so the signature cannot catch a
		/// swapped pair. Slot order alone decides which instance Java treats as unencrypted.
		/// </summary>
		public unsafe void OnDatabaseMigration (global::Android.Content.Context context, global::Com.Syrelin.Core.Internal.Model.SdkInstance unencryptedSdkInstance, global::Com.Syrelin.Core.Internal.Model.SdkInstance encryptedSdkInstance, global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter unencryptedDbAdapter, global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter encryptedDbAdapter)
		{
			if (id_onDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_ == IntPtr.Zero)
				id_onDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_ = JNIEnv.GetMethodID (class_ref, "onDatabaseMigration", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/storage/database/DbAdapter;Lcom/syrelin/core/internal/storage/database/DbAdapter;)V");
			// Slots 1 and 2 carry the unencrypted and encrypted SdkInstance, and slots 3 and 4
			// carry the matching DbAdapter pair, in the same order as the signature string.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (context);
			__args [1] = new JValue (unencryptedSdkInstance);
			__args [2] = new JValue (encryptedSdkInstance);
			__args [3] = new JValue (unencryptedDbAdapter);
			__args [4] = new JValue (encryptedDbAdapter);
			JNIEnv.CallVoidMethod (Handle, id_onDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_, __args);
		}


		/// <summary>
		/// Delegate cache for the onLogout entry, shared by all instances.
		/// </summary>
		static Delegate? cb_onLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
#pragma warning disable 0169
		static Delegate GetOnLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler ()
		{
			if (cb_onLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == null)
				cb_onLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_);
			return cb_onLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		}

		/// <summary>
		/// Turns the context and sdkInstance handles into peers without adopting their references,
		/// then calls the managed OnLogout.
		/// </summary>
		static void n_OnLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_sdkInstance)
		{
			global::Com.Syrelin.Core.Internal.Cards.ICardHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Cards.ICardHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.SdkInstance> (native_sdkInstance, JniHandleOwnership.DoNotTransfer);
			__this.OnLogout (context!, sdkInstance!);
		}
#pragma warning restore 0169

		IntPtr id_onLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		/// <summary>
		/// Calls onLogout on the wrapped object. The method ID is fetched from class_ref on first
		/// use and reused for later calls on this instance.
		/// </summary>
		public unsafe void OnLogout (global::Android.Content.Context context, global::Com.Syrelin.Core.Internal.Model.SdkInstance sdkInstance)
		{
			if (id_onLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == IntPtr.Zero)
				id_onLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNIEnv.GetMethodID (class_ref, "onLogout", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			__args [1] = new JValue (sdkInstance);
			JNIEnv.CallVoidMethod (Handle, id_onLogout_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_, __args);
		}


		/// <summary>
		/// Delegate cache for the syncCampaigns entry, built lazily like the others.
		/// </summary>
		static Delegate? cb_syncCampaigns_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
#pragma warning disable 0169
		static Delegate GetSyncCampaigns_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler ()
		{
			if (cb_syncCampaigns_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == null)
				cb_syncCampaigns_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SyncCampaigns_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_);
			return cb_syncCampaigns_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		}

		/// <summary>
		/// Maps both argument handles with DoNotTransfer and dispatches to the managed
		/// SyncCampaigns of the object behind native__this.
		/// </summary>
		static void n_SyncCampaigns_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_sdkInstance)
		{
			global::Com.Syrelin.Core.Internal.Cards.ICardHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Cards.ICardHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.SdkInstance> (native_sdkInstance, JniHandleOwnership.DoNotTransfer);
			__this.SyncCampaigns (context!, sdkInstance!);
		}
#pragma warning restore 0169

		IntPtr id_syncCampaigns_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		/// <summary>
		/// Calls syncCampaigns on the wrapped object with context and sdkInstance in signature
		/// order.
		/// </summary>
		public unsafe void SyncCampaigns (global::Android.Content.Context context, global::Com.Syrelin.Core.Internal.Model.SdkInstance sdkInstance)
		{
			if (id_syncCampaigns_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == IntPtr.Zero)
				id_syncCampaigns_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNIEnv.GetMethodID (class_ref, "syncCampaigns", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			__args [1] = new JValue (sdkInstance);
			JNIEnv.CallVoidMethod (Handle, id_syncCampaigns_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_, __args);
		}


		/// <summary>
		/// Delegate cache for the syncData entry, null until first requested.
		/// </summary>
		static Delegate? cb_syncData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
#pragma warning disable 0169
		static Delegate GetSyncData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Handler ()
		{
			if (cb_syncData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == null)
				cb_syncData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SyncData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_);
			return cb_syncData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		}

		/// <summary>
		/// Same peer mapping as the other two-argument entries, ending in the managed SyncData.
		/// </summary>
		static void n_SyncData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_sdkInstance)
		{
			global::Com.Syrelin.Core.Internal.Cards.ICardHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Cards.ICardHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.SdkInstance> (native_sdkInstance, JniHandleOwnership.DoNotTransfer);
			__this.SyncData (context!, sdkInstance!);
		}
#pragma warning restore 0169

		IntPtr id_syncData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_;
		/// <summary>
		/// Calls syncData on the wrapped object. The ID is looked up on this instance's runtime
		/// class the first time and cached in the field above.
		/// </summary>
		public unsafe void SyncData (global::Android.Content.Context context, global::Com.Syrelin.Core.Internal.Model.SdkInstance sdkInstance)
		{
			if (id_syncData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ == IntPtr.Zero)
				id_syncData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_ = JNIEnv.GetMethodID (class_ref, "syncData", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			__args [1] = new JValue (sdkInstance);
			// Virtual dispatch through Handle runs the Java object's own syncData with the two
			// packed arguments.
			JNIEnv.CallVoidMethod (Handle, id_syncData_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_, __args);
		}

	}

}
