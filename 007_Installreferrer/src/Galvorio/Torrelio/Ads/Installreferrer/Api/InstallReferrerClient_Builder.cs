/*
 * Binds the Java builder nested in InstallReferrerClient. InstallReferrerClient.NewBuilder
 * produces it, SetTest returns a builder so calls can be chained, and Build returns the client
 * object. Each call resolves through the builder's own peer-member table, keyed by the nested Java
 * class name "InstallReferrerClient$Builder".
 */
using System;using System.Collections.Generic;using System.Linq;using System.Text;using Android.Runtime;

namespace Galvorio.Torrelio.Ads.Installreferrer.Api {
    public abstract partial class InstallReferrerClient {
        [Register ("com/galvorio/torrelio/ads/installreferrer/api/InstallReferrerClient$Builder", DoNotGenerateAcw=true)]
        public sealed class Builder : Java.Lang.Object {
			static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/ads/installreferrer/api/InstallReferrerClient$Builder", typeof (Builder));

			internal static new IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
			[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
			public override Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
			[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
			[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
			protected override Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so outside code cannot wrap a handle itself and gets a Builder only from
			/// NewBuilder or SetTest.
			/// </summary>
			internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register ("build", "()Lcom/galvorio/torrelio/ads/installreferrer/api/InstallReferrerClient;", "")]
			public unsafe InstallReferrerClient Build ()
			{
				// The built client's local reference is transferred to an InstallReferrerClient
				// wrapper.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("build.()Lcom/galvorio/torrelio/ads/installreferrer/api/InstallReferrerClient;", this, null);
				return Java.Lang.Object.GetObject<InstallReferrerClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("setTest", "(Z)Lcom/galvorio/torrelio/ads/installreferrer/api/InstallReferrerClient$Builder;", "")]
			public unsafe InstallReferrerClient.Builder SetTest (bool p0)
			{
				// Passes the flag as a JNI boolean and wraps the returned builder, allowing chains
				// like NewBuilder(ctx).SetTest(true).Build().
				Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
				__args [0] = new Java.Interop.JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setTest.(Z)Lcom/galvorio/torrelio/ads/installreferrer/api/InstallReferrerClient$Builder;", this, __args);
				return Java.Lang.Object.GetObject<InstallReferrerClient.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
        }   
    }
}
