/*
 * Exposes a Java RecyclerView item decoration to C# so that managed code can construct it, call
 * its three methods and override them. Outgoing calls go through the shared `_members` table,
 * keyed by JNI method signatures. Incoming calls from Java arrive at the static `n_` methods. Each
 * of these resolves the managed peer for the Java handle and calls the matching virtual C# method,
 * so a C# override takes effect. The delegate for each entry point is created on first request and
 * cached in a static field.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lorletra.StickyHeadersRecyclerview {
	/// <summary>
	/// The Register attribute binds this type to the named Java class. DoNotGenerateAcw=true tells
	/// the build that this Java class already exists, so no Java callable wrapper is emitted for
	/// this type.
	/// </summary>
	[global::Android.Runtime.Register ("com/lorletra/stickyheadersrecyclerview/StickyRecyclerHeadersDecoration", DoNotGenerateAcw=true)]
	public class StickyRecyclerHeadersDecoration : global::AndroidX.RecyclerView.Widget.RecyclerView.ItemDecoration {
		/// <summary>
		/// This is shared by every instance and holds the Java class reference and the method
		/// lookups used by each invoke below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorletra/stickyheadersrecyclerview/StickyRecyclerHeadersDecoration", typeof (StickyRecyclerHeadersDecoration));

		/// <summary>
		/// `new` hides the base class's member of the same name, so this returns this Java class's
		/// raw JNI handle rather than the base decoration's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this type's member table makes the base-class invocation machinery resolve
			// methods against this Java class.
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				// ThresholdClass and ThresholdType report the Java class and the managed type this
				// binding corresponds to. The runtime compares them with an instance's actual type
				// when dispatching.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// The runtime uses this constructor when wrapping a Java object that already exists.
		/// `transfer` says whether the wrapper takes ownership of `javaReference`.
		/// </summary>
		protected StickyRecyclerHeadersDecoration (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Stays null until the runtime first asks for the handler named in
		/// FindHeaderPositionUnder's Register attribute.
		/// </summary>
		static Delegate? cb_findHeaderPositionUnder_II;
#pragma warning disable 0169
		static Delegate GetFindHeaderPositionUnder_IIHandler ()
		{
			if (cb_findHeaderPositionUnder_II == null)
				cb_findHeaderPositionUnder_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_FindHeaderPositionUnder_II);
			return cb_findHeaderPositionUnder_II;
		}

		/// <summary>
		/// Maps `native__this` to its managed peer without taking ownership of the reference, then
		/// calls the virtual method so a C# subclass override runs.
		/// </summary>
		static int n_FindHeaderPositionUnder_II (IntPtr jnienv, IntPtr native__this, int x, int y)
		{
			var __this = global::Java.Lang.Object.GetObject<StickyRecyclerHeadersDecoration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.FindHeaderPositionUnder (x, y);
		}
#pragma warning restore 0169

		static Delegate? cb_getHeaderView_Landroidx_recyclerview_widget_RecyclerView_I;
#pragma warning disable 0169
		static Delegate GetGetHeaderView_Landroidx_recyclerview_widget_RecyclerView_IHandler ()
		{
			if (cb_getHeaderView_Landroidx_recyclerview_widget_RecyclerView_I == null)
				cb_getHeaderView_Landroidx_recyclerview_widget_RecyclerView_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_GetHeaderView_Landroidx_recyclerview_widget_RecyclerView_I);
			return cb_getHeaderView_Landroidx_recyclerview_widget_RecyclerView_I;
		}

		/// <summary>
		/// Both the decoration and `parent` are resolved from borrowed handles. The returned View
		/// is converted to a new local JNI reference that the Java caller receives.
		/// </summary>
		static IntPtr n_GetHeaderView_Landroidx_recyclerview_widget_RecyclerView_I (IntPtr jnienv, IntPtr native__this, IntPtr native_parent, int position)
		{
			var __this = global::Java.Lang.Object.GetObject<StickyRecyclerHeadersDecoration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var parent = global::Java.Lang.Object.GetObject<global::AndroidX.RecyclerView.Widget.RecyclerView> (native_parent, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetHeaderView (parent, position));
		}
#pragma warning restore 0169

		static Delegate? cb_invalidateHeaders;
#pragma warning disable 0169
		static Delegate GetInvalidateHeadersHandler ()
		{
			if (cb_invalidateHeaders == null)
				cb_invalidateHeaders = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_InvalidateHeaders);
			return cb_invalidateHeaders;
		}

		/// <summary>
		/// This entry point has no arguments and no return value, so it only resolves the peer and
		/// forwards the call.
		/// </summary>
		static void n_InvalidateHeaders (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<StickyRecyclerHeadersDecoration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.InvalidateHeaders ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorletra.stickyheadersrecyclerview']/class[@name='StickyRecyclerHeadersDecoration']/constructor[@name='StickyRecyclerHeadersDecoration' and count(parameter)=1 and parameter[1][@type='com.lorletra.stickyheadersrecyclerview.StickyRecyclerHeadersAdapter']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/lorletra/stickyheadersrecyclerview/StickyRecyclerHeadersAdapter;)V", "")]
		public unsafe StickyRecyclerHeadersDecoration (global::Lorletra.StickyHeadersRecyclerview.IStickyRecyclerHeadersAdapter? adapter) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the runtime has already attached a Java object, for example
			// when Java itself constructed this instance. Creating another would produce a second,
			// unrelated Java peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null adapter is passed as a zero handle, which Java sees as null. A non-null
				// adapter must be a Java.Lang.Object for this cast to succeed.
				__args [0] = new JniArgumentValue ((adapter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) adapter).Handle);
				// Selects the Java constructor by signature. Passing GetType() lets a C# subclass
				// get its own Java wrapper class instead of the base Java class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/lorletra/stickyheadersrecyclerview/StickyRecyclerHeadersAdapter;)V", GetType (), __args);
				// The wrapper takes over the local reference returned by creation as its own
				// handle.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction by running the Java constructor with the same arguments
				// on the allocated object.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/lorletra/stickyheadersrecyclerview/StickyRecyclerHeadersAdapter;)V", this, __args);
			} finally {
				// Keeps the managed adapter reachable until the JNI call returns, so its Java
				// reference is not released mid-call.
				global::System.GC.KeepAlive (adapter);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorletra.stickyheadersrecyclerview']/class[@name='StickyRecyclerHeadersDecoration']/constructor[@name='StickyRecyclerHeadersDecoration' and count(parameter)=2 and parameter[1][@type='com.lorletra.stickyheadersrecyclerview.StickyRecyclerHeadersAdapter'] and parameter[2][@type='com.lorletra.stickyheadersrecyclerview.ItemVisibilityAdapter']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/lorletra/stickyheadersrecyclerview/StickyRecyclerHeadersAdapter;Lcom/lorletra/stickyheadersrecyclerview/ItemVisibilityAdapter;)V", "")]
		public unsafe StickyRecyclerHeadersDecoration (global::Lorletra.StickyHeadersRecyclerview.IStickyRecyclerHeadersAdapter? adapter, global::Lorletra.StickyHeadersRecyclerview.IItemVisibilityAdapter? visibilityAdapter) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((adapter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) adapter).Handle);
				// Same null-to-zero-handle rule as the adapter, applied to the visibility adapter
				// in the second argument slot.
				__args [1] = new JniArgumentValue ((visibilityAdapter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) visibilityAdapter).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/lorletra/stickyheadersrecyclerview/StickyRecyclerHeadersAdapter;Lcom/lorletra/stickyheadersrecyclerview/ItemVisibilityAdapter;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/lorletra/stickyheadersrecyclerview/StickyRecyclerHeadersAdapter;Lcom/lorletra/stickyheadersrecyclerview/ItemVisibilityAdapter;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (adapter);
				global::System.GC.KeepAlive (visibilityAdapter);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorletra.stickyheadersrecyclerview']/class[@name='StickyRecyclerHeadersDecoration']/method[@name='findHeaderPositionUnder' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("findHeaderPositionUnder", "(II)I", "GetFindHeaderPositionUnder_IIHandler")]
		public virtual unsafe int FindHeaderPositionUnder (int x, int y)
		{
			// The key combines the Java method name and its JNI signature. Here "(II)I" means two
			// ints in and an int out, and the method lookup is cached under this key.
			const string __id = "findHeaderPositionUnder.(II)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (x);
			__args [1] = new JniArgumentValue (y);
			// The Java int result is returned as is, with no conversion.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorletra.stickyheadersrecyclerview']/class[@name='StickyRecyclerHeadersDecoration']/method[@name='getHeaderView' and count(parameter)=2 and parameter[1][@type='androidx.recyclerview.widget.RecyclerView'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("getHeaderView", "(Landroidx/recyclerview/widget/RecyclerView;I)Landroid/view/View;", "GetGetHeaderView_Landroidx_recyclerview_widget_RecyclerView_IHandler")]
		public virtual unsafe global::Android.Views.View? GetHeaderView (global::AndroidX.RecyclerView.Widget.RecyclerView? parent, int position)
		{
			const string __id = "getHeaderView.(Landroidx/recyclerview/widget/RecyclerView;I)Landroid/view/View;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((parent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parent).Handle);
				__args [1] = new JniArgumentValue (position);
				// The Java call returns a local reference, or zero if the Java method returned
				// null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef makes the resulting managed View take ownership of that local
				// reference. A zero handle yields null.
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps `parent` reachable until after the Java call, since only its raw handle
				// was passed.
				global::System.GC.KeepAlive (parent);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorletra.stickyheadersrecyclerview']/class[@name='StickyRecyclerHeadersDecoration']/method[@name='invalidateHeaders' and count(parameter)=0]"
		[global::Android.Runtime.Register ("invalidateHeaders", "()V", "GetInvalidateHeadersHandler")]
		public virtual unsafe void InvalidateHeaders ()
		{
			const string __id = "invalidateHeaders.()V";
			// The method takes no parameters, so null is passed instead of an argument array.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
	}
}
