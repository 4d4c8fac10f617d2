/*
 * Binds the Java enum com/syrelin/core/DataCenter as a sealed Java.Lang.Enum. Its values are not
 * built in C#; they are read from the Java enum's static fields, so each read of DataCenter3
 * returns a wrapper for the Java constant. The internal constructor keeps instance creation to
 * this assembly and the runtime.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core
{
	// Metadata.xml XPath enum reference: path="/api/package[@name='com.syrelin.core']/enum[@name='DataCenter']"
	[global::Android.Runtime.Register ("com/syrelin/core/DataCenter", DoNotGenerateAcw=true)]
	public sealed partial class DataCenter : global::Java.Lang.Enum {
		/// <summary>
		/// Shared JNI lookup for the enum class. It serves the subclass-check members and also the
		/// static-field read below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/DataCenter", typeof (DataCenter));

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

		internal DataCenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core']/enum[@name='DataCenter']/field[@name='DATA_CENTER_3']"
		[Register ("DATA_CENTER_3")]
		public static global::Com.Syrelin.Core.DataCenter DataCenter3 {
			get {
				// The field id joins the Java field name with its JNI type signature after the
				// dot. Both parts must match the Java enum, or the lookup fails.
				const string __id = "DATA_CENTER_3.Lcom/syrelin/core/DataCenter;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the local reference from the field read over to the
				// wrapper call, which releases it, so repeated reads do not pile up local
				// references.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.DataCenter> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
