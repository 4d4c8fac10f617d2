/*
 * Exposes a Java singleton to .NET: Instance reads the Java class's static INSTANCE field and
 * wraps it, and HasModule asks that Java object a yes/no question through JNI. Every member goes
 * through one shared _members table. That table resolves the Java class by its JNI name and caches
 * field and method lookups keyed by "name.signature" strings. No public constructor is declared,
 * so new wrappers come from GetObject rather than from managed construction.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Location
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.internal.location']/class[@name='GeofenceManager']"
	[global::Android.Runtime.Register ("com/syrelin/core/internal/location/GeofenceManager", DoNotGenerateAcw=true)]
	public sealed partial class GeofenceManager : global::Java.Lang.Object
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.location']/class[@name='GeofenceManager']/field[@name='INSTANCE']"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "CA1908:Avoid duplicate accesses to metadata", Justification = "Required to avoid allocation. Refactoring to use Lazy<T> would change public API.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1416", Justification = "Type is bound on first use.")]
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Syrelin.Core.Internal.Location.GeofenceManager Instance {
			// Each read fetches the static field again and does not cache the wrapper. GetObject
			// with TransferLocalRef takes over the local reference that the read returns, and it
			// reuses a managed peer already registered for the same Java object.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Location.GeofenceManager> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/syrelin/core/internal/location/GeofenceManager;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Built once at type initialization. The class name string must match the Java class
		/// exactly, or none of the lookups here can resolve.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "CA1908:Avoid duplicate accesses to metadata", Justification = "Required to avoid allocation. Refactoring to use Lazy<T> would change public API.")]
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/syrelin/core/internal/location/GeofenceManager", typeof (GeofenceManager));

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
		/// Wrapping constructor used when an existing Java object reaches .NET, as in Instance;
		/// transfer tells the base whether to take over the given reference.
		/// </summary>
		internal GeofenceManager (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.location']/class[@name='GeofenceManager']/method[@name='hasModule' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1416", Justification = "Type is bound on first use.")]
		public unsafe bool HasModule {
			// "()Z" is the JNI signature for no parameters and a Java boolean result, which is why
			// the call passes null for arguments.
			[global::Android.Runtime.Register ("hasModule", "()Z", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("hasModule.()Z", this, null);
			}
		}
	}
}
