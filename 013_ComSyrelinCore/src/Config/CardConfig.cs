/*
 * Exposes the Java class com/syrelin/core/config/CardConfig and its nested Kotlin Companion to
 * managed code as peer objects whose state lives entirely on the Java side. Each constructor
 * creates the Java object through _members in three ordered steps: start the instance, bind the
 * handle, then finish. Each property getter and each DefaultConfig call looks up a Java method by
 * a name-plus-signature id and invokes it over JNI, then converts the result back to a managed
 * int, bool, string or peer. Nothing is cached on the managed side, so every property read crosses
 * into Java again. The outer class offers DefaultConfig as a static method, while Companion offers
 * it on an instance.
 */
using System;

namespace Com.Syrelin.Core.Config {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='CardConfig']"
	[global::Android.Runtime.Register ("com/syrelin/core/config/CardConfig", DoNotGenerateAcw=true)]
	public sealed partial class CardConfig : global::Java.Lang.Object {
		/// <summary>
		/// Managed peer for the Java class com/syrelin/core/config/CardConfig. Every member
		/// forwards through _members, so each JNI name and signature below must match that Java
		/// class exactly. class_ref hides the base member and returns this class's JNI class
		/// handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the base class this type's member table, so calls routed through the base
			// resolve against CardConfig and not against java.lang.Object.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType both read from _members, so they name this class
			// and its managed type; they stay correct only while _members names the same class as
			// the Register attribute.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, which is the kind of wrapper GetObject builds
		/// for DefaultConfig's result; transfer says what this peer does with the given reference.
		/// </summary>
		internal CardConfig (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='CardConfig']/constructor[@name='CardConfig' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(Z)V", "")]
		public unsafe CardConfig (bool isSwipeRefreshEnabled) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already bound to this peer, returning here avoids creating and
			// binding a second Java instance.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// Holds one stack slot per Java parameter, so nothing needs freeing, and the slot
			// order must follow the (Z)V signature.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (isSwipeRefreshEnabled);
			// StartCreateInstance returns a reference to the new Java object, built from this
			// exact signature string; a signature that does not match a Java constructor fails
			// here.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Z)V", GetType (), __args);
			// Binds the new object to this peer and takes over the local reference. It must sit
			// between the two calls, because FinishCreateInstance receives this peer and needs the
			// handle already set.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Completes construction with the same signature and the same argument slots that
			// StartCreateInstance used; both strings must stay identical.
			_members.InstanceMethods.FinishCreateInstance ("(Z)V", this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='CardConfig']/constructor[@name='CardConfig' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(II)V", "")]
		public unsafe CardConfig (int cardPlaceHolderImage, int inboxEmptyImage) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != global::System.IntPtr.Zero)
				return;

			// Both slots are int, in (II)V order: placeholder first, inbox-empty second. Swapping
			// the two assignments would still compile and run, but it would silently exchange the
			// two values on the Java side.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (cardPlaceHolderImage);
			__args [1] = new global::Java.Interop.JniArgumentValue (inboxEmptyImage);
			var __r = _members.InstanceMethods.StartCreateInstance ("(II)V", GetType (), __args);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(II)V", this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='CardConfig']/constructor[@name='CardConfig' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(IILjava/lang/String;)V", "")]
		public unsafe CardConfig (int cardPlaceHolderImage, int inboxEmptyImage, string? cardsDateFormat) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != global::System.IntPtr.Zero)
				return;

			// The managed string becomes a Java string local reference before the try block, so
			// the finally block can release it whether construction succeeds or throws.
			global::System.IntPtr native_cardsDateFormat = global::Android.Runtime.JNIEnv.NewString (cardsDateFormat);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (cardPlaceHolderImage);
				__args [1] = new global::Java.Interop.JniArgumentValue (inboxEmptyImage);
				// Slot 2 carries the Java string reference built above, not the managed string.
				__args [2] = new global::Java.Interop.JniArgumentValue (native_cardsDateFormat);
				var __r = _members.InstanceMethods.StartCreateInstance ("(IILjava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(IILjava/lang/String;)V", this, __args);
			} finally {
				// Runs even when construction throws, so this frame's local string reference is
				// not leaked.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_cardsDateFormat);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='CardConfig']/constructor[@name='CardConfig' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(IILjava/lang/String;Z)V", "")]
		public unsafe CardConfig (int cardPlaceHolderImage, int inboxEmptyImage, string? cardsDateFormat, bool isSwipeRefreshEnabled) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != global::System.IntPtr.Zero)
				return;

			global::System.IntPtr native_cardsDateFormat = global::Android.Runtime.JNIEnv.NewString (cardsDateFormat);
			try {
				// Follows the same steps as the three-argument constructor, with the flag added as
				// a fourth slot to match (IILjava/lang/String;Z)V.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (cardPlaceHolderImage);
				__args [1] = new global::Java.Interop.JniArgumentValue (inboxEmptyImage);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_cardsDateFormat);
				__args [3] = new global::Java.Interop.JniArgumentValue (isSwipeRefreshEnabled);
				var __r = _members.InstanceMethods.StartCreateInstance ("(IILjava/lang/String;Z)V", GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(IILjava/lang/String;Z)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_cardsDateFormat);
			}
		}

		public unsafe int CardPlaceHolderImage {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='CardConfig']/method[@name='getCardPlaceHolderImage' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getCardPlaceHolderImage", "()I", "")]
			get {
				// The id joins the Java method name and its JNI signature; _members uses it to
				// find getCardPlaceHolderImage.
				const string __id = "getCardPlaceHolderImage.()I";
			
				// A zero-length argument array, because the Java getter takes no parameters.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
				// Calls the Java getter nonvirtually on this object and returns its int unchanged;
				// each read is a new JNI call.
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, __args);
				return __rm;
			}
		}

		public unsafe string? CardsDateFormat {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='CardConfig']/method[@name='getCardsDateFormat' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getCardsDateFormat", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getCardsDateFormat.()Ljava/lang/String;";
			
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// GetString copies the Java string into a managed string and, because the
				// ownership is TransferLocalRef, releases the local reference the call returned.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe int InboxEmptyImage {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='CardConfig']/method[@name='getInboxEmptyImage' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getInboxEmptyImage", "()I", "")]
			get {
				const string __id = "getInboxEmptyImage.()I";
			
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
				// Same pattern as CardPlaceHolderImage, reading the second int that the
				// constructors accept.
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, __args);
				return __rm;
			}
		}

		public unsafe bool IsSwipeRefreshEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='CardConfig']/method[@name='isSwipeRefreshEnabled' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isSwipeRefreshEnabled", "()Z", "")]
			get {
				const string __id = "isSwipeRefreshEnabled.()Z";
			
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
				// The Java boolean result converts directly to bool, with no managed copy kept.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='CardConfig']/method[@name='defaultConfig' and count(parameter)=0]"
		[global::Android.Runtime.Register ("defaultConfig", "()Lcom/syrelin/core/config/CardConfig;", "")]
		public static unsafe global::Com.Syrelin.Core.Config.CardConfig? DefaultConfig ()
		{
			// This is the static path: the call is made on the class with no receiver object,
			// unlike Companion.DefaultConfig.
			const string __id = "defaultConfig.()Lcom/syrelin/core/config/CardConfig;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetObject wraps the returned reference in a CardConfig peer and takes over its
				// local reference, so the caller has nothing to release.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Config.CardConfig> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Created once for the type and read by every member above. The JNI class name and typeof
		/// here must describe the same class that the Register attribute on CardConfig names.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/syrelin/core/config/CardConfig", typeof (global::Com.Syrelin.Core.Config.CardConfig));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='CardConfig']/class[@name='Companion']"
		[global::Android.Runtime.Register ("com/syrelin/core/config/CardConfig$Companion", DoNotGenerateAcw=true)]
		public sealed partial class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Companion keeps its own _members, bound to CardConfig$Companion, separate from the
			/// outer class's table.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal Companion (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='CardConfig']/class[@name='Companion']/constructor[@name='CardConfig.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Same early return as the outer constructors, skipping creation when a handle is
				// already set.
				if (Handle != global::System.IntPtr.Zero)
					return;

				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// A null marker is passed as a null JNI reference; otherwise the marker's own
					// handle goes into the slot.
					__args [0] = new global::Java.Interop.JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
					SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Keeps the marker reachable until after the JNI calls, so its handle stays
					// valid while it is in use as an argument.
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='CardConfig']/class[@name='Companion']/method[@name='defaultConfig' and count(parameter)=0]"
			[global::Android.Runtime.Register ("defaultConfig", "()Lcom/syrelin/core/config/CardConfig;", "")]
			public unsafe global::Com.Syrelin.Core.Config.CardConfig? DefaultConfig ()
			{
				const string __id = "defaultConfig.()Lcom/syrelin/core/config/CardConfig;";
			
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
				// Runs defaultConfig on this Companion instance, so it needs a Companion peer with
				// a bound handle, unlike the outer static DefaultConfig.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Config.CardConfig> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// This table is for the nested Java class CardConfig$Companion; its name must keep the
			/// $ separator used by the Register attribute.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/syrelin/core/config/CardConfig$Companion", typeof (global::Com.Syrelin.Core.Config.CardConfig.Companion));
		}
	}
}
