/*
 * Wraps a Java object that holds three long values (a global delay, a last show time and a current
 * device time), so C# code can create it and read them back. The constructor builds the Java
 * instance through JNI and attaches this peer to it. Each property getter then calls the matching
 * Java getter on that instance. All JNI lookups go through the single static member table, keyed
 * by the Java class name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='InAppGlobalState']"
	[global::Android.Runtime.Register ("com/syrelin/inapp/internal/model/InAppGlobalState", DoNotGenerateAcw=true)]
	public sealed class InAppGlobalState : global::Java.Lang.Object {
		/// <summary>
		/// Member table for the Java class. Method keys take the form name.descriptor, so
		/// "getGlobalDelay.()J" means a no-argument method returning a Java long (J).
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/InAppGlobalState", typeof (InAppGlobalState));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this peer takes ownership of
		/// it.
		/// </summary>
		internal InAppGlobalState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='InAppGlobalState']/constructor[@name='InAppGlobalState' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='long']]"
		[Register (".ctor", "(JJJ)V", "")]
		public unsafe InAppGlobalState (long globalDelay, long lastShowTime, long currentDeviceTime)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a second Java object when this peer already has a handle.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (globalDelay);
			__args [1] = new JniArgumentValue (lastShowTime);
			__args [2] = new JniArgumentValue (currentDeviceTime);
			// Arguments go in the order of the (JJJ)V signature: globalDelay, lastShowTime,
			// currentDeviceTime. Swapping two would not fail, since all three are longs.
			var __r = _members.InstanceMethods.StartCreateInstance ("(JJJ)V", GetType (), __args);
			// FinishCreateInstance works on this peer, so the new local reference is handed to it
			// first.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(JJJ)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='InAppGlobalState']/method[@name='getCurrentDeviceTime' and count(parameter)=0]"
		public unsafe long CurrentDeviceTime {
			[Register ("getCurrentDeviceTime", "()J", "")]
			get {
				const string __id = "getCurrentDeviceTime.()J";
				// Calls the Java getter nonvirtually, which fits a sealed class that no managed
				// type can override.
				return _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='InAppGlobalState']/method[@name='getGlobalDelay' and count(parameter)=0]"
		public unsafe long GlobalDelay {
			[Register ("getGlobalDelay", "()J", "")]
			get {
				const string __id = "getGlobalDelay.()J";
				return _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='InAppGlobalState']/method[@name='getLastShowTime' and count(parameter)=0]"
		public unsafe long LastShowTime {
			[Register ("getLastShowTime", "()J", "")]
			get {
				const string __id = "getLastShowTime.()J";
				return _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
			}
		}

	}
}
