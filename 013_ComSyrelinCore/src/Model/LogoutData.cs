/*
 * Binds a Java subclass of BaseData and adds no members of its own beyond the runtime plumbing.
 * Its only data accessor is the inherited AccountMeta property, which still runs BaseData's Java
 * getter nonvirtually. It declares no public constructor, so instances come only from Java and are
 * wrapped through the internal handle constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.model']/class[@name='LogoutData']"
	[global::Android.Runtime.Register ("com/syrelin/core/model/LogoutData", DoNotGenerateAcw=true)]
	public sealed partial class LogoutData : global::Com.Syrelin.Core.Model.BaseData {

		/// <summary>
		/// Hides BaseData's class_ref so that this type reports the LogoutData Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Overrides BaseData's cache with the LogoutData one, so that shared lookups resolve on
		/// the subclass.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private member", Justification = "Conditional code generation.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Conditional code generation.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Reports LogoutData's own Java class and managed type, so the runtime dispatches on this
		/// class rather than on BaseData.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private member", Justification = "Conditional code generation.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Conditional code generation.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private member", Justification = "Conditional code generation.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Conditional code generation.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// A separate cache from BaseData's. The inherited AccountMeta getter still uses BaseData's
		/// cache.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/model/LogoutData", typeof (LogoutData));

		/// <summary>
		/// Chains to BaseData's protected handle constructor, which wraps the given reference
		/// without creating a Java object.
		/// </summary>
		internal LogoutData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
