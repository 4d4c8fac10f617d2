/*
 * Wraps the Java enum com/syrelin/inapp/model/enums/ActionType as a sealed managed peer derived
 * from Java.Lang.Enum. No enum constants or methods are exposed; only the class binding through a
 * static JniPeerMembers, the threshold class and type read from it, and a constructor that wraps
 * an existing reference. Because the constructor is internal and the class sealed, other
 * assemblies get instances only from Java values passed across.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Model.Enums
{
	// Metadata.xml XPath enum reference: path="/api/package[@name='com.syrelin.inapp.model.enums']/enum[@name='ActionType']"
	[global::Android.Runtime.Register ("com/syrelin/inapp/model/enums/ActionType", DoNotGenerateAcw=true)]
	public sealed partial class ActionType : global::Java.Lang.Enum {
		/// <summary>
		/// Resolved once per type and read by every property in the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/model/enums/ActionType", typeof (ActionType));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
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
		/// Internal, so only this assembly can wrap a handle as ActionType; transfer sets who owns
		/// javaReference.
		/// </summary>
		internal ActionType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
