/*
 * Binds the Java class SyreLin$Companion, whose methods have the same Java names and signatures as
 * the static SyreLin methods but are called on a Companion instance. The constructor creates the
 * Java object through _members and attaches its handle. Every other member invokes a Java instance
 * method non-virtually on that handle. SyreLin and SdkState arguments go in as references and are
 * kept alive with GC.KeepAlive until each call returns. A Companion must be bound to a Java
 * object, by either constructor, before any method is used.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core
{
	public sealed partial class SyreLin
	{
		// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin.Companion']"
		[global::Android.Runtime.Register("com/syrelin/core/SyreLin$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {

			/// <summary>
			/// Handle of the Java class SyreLin$Companion.
			/// </summary>
			internal new static nint class_ref {
				// Taken from the cached peer table, so it names the same class as the
				// XAPeerMembers below.
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Exposes the Companion's own member table to the base class for its lookups.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType report the class handle and managed type recorded
			/// in _members for SyreLin$Companion.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override nint ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Companion reference with the given ownership mode; no Java
			/// constructor runs.
			/// </summary>
			internal Companion (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// A separate table from SyreLin's, keyed to com/syrelin/core/SyreLin$Companion. A
			/// method found here is therefore the Companion's instance method, even where SyreLin
			/// has a static method with the same key.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/syrelin/core/SyreLin$Companion", typeof (global::Com.Syrelin.Core.SyreLin.Companion));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin.Companion']/constructor[@name='SyreLin.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation if this peer already has a Java object; otherwise the handle is
				// still the IntPtr.Zero given to the base.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The marker is sent as given, or as a null reference when null. It fills the
					// one slot of this Java constructor signature.
					__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// The handle is set from Start's local reference before FinishCreateInstance,
					// which receives this and needs the handle.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this.GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin.Companion']/method[@name='isSdkInitialised' and count(parameter)=0]"
			[global::System.ObsoleteAttribute (@"deprecated")]
			public unsafe bool IsSdkInitialised {
				// Calls isSdkInitialised()Z with no arguments and returns the JNI boolean as the
				// property value.
				[global::Android.Runtime.Register ("isSdkInitialised", "()Z", "")]
				get {
					const string __id = "isSdkInitialised.()Z";
					// Unlike the static SyreLin members, these are instance calls, so this
					// wrapper must be bound to a Java Companion.
					var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin.Companion']/method[@name='initialise' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.SyreLin']]"
			[global::System.ObsoleteAttribute (@"deprecated")]
			[global::Android.Runtime.Register ("initialise", "(Lcom/syrelin/core/SyreLin;)V", "")]
			public unsafe void Initialise (global::Com.Syrelin.Core.SyreLin? syreLin)
			{
				// The Java name and signature are the same as the static SyreLin.Initialise, but
				// the call is made on this Companion instance.
				const string __id = "initialise.(Lcom/syrelin/core/SyreLin;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((syreLin == null) ? IntPtr.Zero : ((global::Java.Lang.Object) syreLin).Handle);
					// A null syreLin is passed to Java as null, and no check is made here.
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (syreLin);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin.Companion']/method[@name='initialiseDefaultInstance' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.SyreLin']]"
			[global::Android.Runtime.Register ("initialiseDefaultInstance", "(Lcom/syrelin/core/SyreLin;)V", "")]
			public unsafe void InitialiseDefaultInstance (global::Com.Syrelin.Core.SyreLin? syreLin)
			{
				// initialiseDefaultInstance and initialiseInstance each have a one-argument and a
				// two-argument form here; Java tells them apart only by the signature in __id.
				const string __id = "initialiseDefaultInstance.(Lcom/syrelin/core/SyreLin;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((syreLin == null) ? IntPtr.Zero : ((global::Java.Lang.Object) syreLin).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (syreLin);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin.Companion']/method[@name='initialiseDefaultInstance' and count(parameter)=2 and parameter[1][@type='com.syrelin.core.SyreLin'] and parameter[2][@type='com.syrelin.core.model.SdkState']]"
			[global::Android.Runtime.Register ("initialiseDefaultInstance", "(Lcom/syrelin/core/SyreLin;Lcom/syrelin/core/model/SdkState;)V", "")]
			public unsafe void InitialiseDefaultInstance (global::Com.Syrelin.Core.SyreLin? syreLin, global::Com.Syrelin.Core.Model.SdkState? sdkState)
			{
				const string __id = "initialiseDefaultInstance.(Lcom/syrelin/core/SyreLin;Lcom/syrelin/core/model/SdkState;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((syreLin == null) ? IntPtr.Zero : ((global::Java.Lang.Object) syreLin).Handle);
					// sdkState fills the second slot, after the SyreLin, as in the signature. A
					// null sdkState is sent as a null reference.
					__args [1] = new JniArgumentValue ((sdkState == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkState).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Both wrappers stay reachable until Java has returned, including when the
					// call throws.
					global::System.GC.KeepAlive (syreLin);
					global::System.GC.KeepAlive (sdkState);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin.Companion']/method[@name='initialiseInstance' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.SyreLin']]"
			[global::Android.Runtime.Register ("initialiseInstance", "(Lcom/syrelin/core/SyreLin;)V", "")]
			public unsafe void InitialiseInstance (global::Com.Syrelin.Core.SyreLin? syreLin)
			{
				// Same pattern as InitialiseDefaultInstance, but it calls the Java method
				// initialiseInstance.
				const string __id = "initialiseInstance.(Lcom/syrelin/core/SyreLin;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((syreLin == null) ? IntPtr.Zero : ((global::Java.Lang.Object) syreLin).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (syreLin);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin.Companion']/method[@name='initialiseInstance' and count(parameter)=2 and parameter[1][@type='com.syrelin.core.SyreLin'] and parameter[2][@type='com.syrelin.core.model.SdkState']]"
			[global::Android.Runtime.Register ("initialiseInstance", "(Lcom/syrelin/core/SyreLin;Lcom/syrelin/core/model/SdkState;)V", "")]
			public unsafe void InitialiseInstance (global::Com.Syrelin.Core.SyreLin? syreLin, global::Com.Syrelin.Core.Model.SdkState? sdkState)
			{
				// Two-argument form of initialiseInstance, with slots in signature order: SyreLin,
				// then SdkState.
				const string __id = "initialiseInstance.(Lcom/syrelin/core/SyreLin;Lcom/syrelin/core/model/SdkState;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((syreLin == null) ? IntPtr.Zero : ((global::Java.Lang.Object) syreLin).Handle);
					__args [1] = new JniArgumentValue ((sdkState == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkState).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (syreLin);
					global::System.GC.KeepAlive (sdkState);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin.Companion']/method[@name='isSdkInitialised' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::System.ObsoleteAttribute (@"deprecated")]
			[global::Android.Runtime.Register ("isSdkInitialised", "(Ljava/lang/String;)Z", "")]
			public unsafe bool InvokeIsSdkInitialised (string? appId)
			{
				// Named InvokeIsSdkInitialised because the parameterless isSdkInitialised already
				// takes the name IsSdkInitialised as a property, and C# does not let a method
				// share a property's name in one class.
				const string __id = "isSdkInitialised.(Ljava/lang/String;)Z";
				// The appId string becomes a Java local reference, which the finally deletes. Only
				// a raw reference is passed here, so no KeepAlive is needed.
				var native_appId = JNIEnv.NewString (appId);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_appId);
					var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
					return __rm;
				} finally {
					JNIEnv.DeleteLocalRef (native_appId);
				}
			}

		}

	}
}
