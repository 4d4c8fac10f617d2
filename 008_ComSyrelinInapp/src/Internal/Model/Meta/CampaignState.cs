/*
 * Wraps a Java object that records a campaign's display state: a show count, a last-show time and
 * whether the campaign was clicked. Unlike the field-backed classes beside it, it exposes no
 * setters. Its three values are fixed by the three-argument constructor and read back through Java
 * getter methods.
 */
using System;
using Android.Runtime;
using Com.Syrelin.Inapp.Internal.Model.Enums;
using Com.Syrelin.Inapp.Model;
using Java.Interop;
using Java.Lang;
using Kotlin.Jvm.Internal;

namespace Com.Syrelin.Inapp.Internal.Model.Meta
{
	/// <summary>
	/// Sealed, so no managed subclass can exist; the getters below call the Java methods of this
	/// class directly.
	/// </summary>
	[global::Android.Runtime.Register ("com/syrelin/inapp/internal/model/meta/CampaignState", DoNotGenerateAcw=true)]
	public sealed class CampaignState : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/meta/CampaignState", typeof (CampaignState));

		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510:Use ArgumentNullException throw helper", Justification = "This is generated code and not worth changing. JNIEnv.Handle throw is also okay.")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so only code in this assembly can wrap an existing Java CampaignState
		/// reference; it creates no new Java object.
		/// </summary>
		internal CampaignState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510:Use ArgumentNullException throw helper", Justification = "This is generated code and not worth changing. JNIEnv.Handle throw is also okay.")]
		[Register (".ctor", "(JJZ)V", "")]
		public unsafe CampaignState (long showCount, long lastShowTime, bool isClicked) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is nonzero only if a Java object was already bound during base construction;
			// returning then avoids creating a second one.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// Slots follow the (JJZ)V signature: showCount and lastShowTime as Java longs, then
			// isClicked as a Java boolean.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (showCount);
			__args [1] = new JniArgumentValue (lastShowTime);
			__args [2] = new JniArgumentValue (isClicked);
			var __r = _members.InstanceMethods.StartCreateInstance ("(JJZ)V", GetType (), __args);
			// Binds the new Java object to this instance before FinishCreateInstance completes
			// construction with the same signature and arguments.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(JJZ)V", this, __args);
		}


		public unsafe bool IsClicked {
			[Register ("isClicked", "()Z", "")]
			get {
				const string __id = "isClicked.()Z";
				try {
					// Calls the Java isClicked method declared on this class without virtual
					// lookup; the argument pointer is null because the method takes no parameters.
					var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		public unsafe long LastShowTime {
			[Register ("getLastShowTime", "()J", "")]
			get {
				const string __id = "getLastShowTime.()J";
				try {
					// Returns the Java long from getLastShowTime unchanged.
					var __rm = _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		public unsafe long ShowCount {
			[Register ("getShowCount", "()J", "")]
			get {
				const string __id = "getShowCount.()J";
				try {
					// Returns the Java long from getShowCount unchanged.
					var __rm = _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

	}
}
