/*
 * Binds a Java class to .NET with only the JNI plumbing: a shared _members table, the class handle
 * and a wrapping constructor. No Java methods or fields are exposed, so managed code can only wrap
 * Java objects of this class.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Logger
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.internal.logger']/class[@name='LogManagerKt']"
	[global::Android.Runtime.Register ("com/syrelin/core/internal/logger/LogManagerKt", DoNotGenerateAcw=true)]
	public sealed partial class LogManagerKt : global::Java.Lang.Object
	{


		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Created once per type from the JNI class name; class_ref, JniPeerMembers and both
		/// Threshold members read from it.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "CA1908:Avoid duplicate accesses to metadata", Justification = "Required to avoid allocation. Refactoring to use Lazy<T> would change public API.")]
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/syrelin/core/internal/logger/LogManagerKt", typeof (LogManagerKt));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Runs when a Java object of this class is wrapped; transfer decides who owns the
		/// reference.
		/// </summary>
		internal LogManagerKt (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
