/*
 * Binds a Java widget model that extends the id-carrying base with a view type, a component and a
 * list of actions. The constructor turns the managed arguments into JNI values, creates the Java
 * object and attaches this peer. The three properties then read and write the Java fields directly
 * rather than calling getters or setters. Each setter makes a temporary local reference for the
 * value and releases it once the field is written. Id comes from InAppWidgetBase, which keeps its
 * own member table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='InAppWidget']"
	[global::Android.Runtime.Register ("com/syrelin/inapp/internal/model/InAppWidget", DoNotGenerateAcw=true)]
	public unsafe class InAppWidget : global::Com.Syrelin.Inapp.Internal.Model.InAppWidgetBase {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='InAppWidget']/field[@name='actions']"
		[Register ("actions")]
		public global::System.Collections.IList Actions {
			get {
				const string __id = "actions.Ljava/util/List;";

				// GetObjectValue returns a local reference; passing TransferLocalRef lets the
				// wrapper take it over, so it is not leaked.
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				var __rm = global::Android.Runtime.JavaList.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
				return __rm;
			}
			set {
				const string __id = "actions.Ljava/util/List;";
			IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);			try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Releasing the local reference in finally keeps the JNI local reference table
					// from filling up even when SetValue throws. The Java field keeps its own
					// reference to the stored object.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='InAppWidget']/field[@name='component']"
		[Register ("component")]
		public global::Com.Syrelin.Inapp.Internal.Model.InAppComponent Component {
			get {
				const string __id = "component.Lcom/syrelin/inapp/internal/model/InAppComponent;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// GetObject returns the existing managed peer for that Java object or creates one,
				// and takes ownership of the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.InAppComponent> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "component.Lcom/syrelin/inapp/internal/model/InAppComponent;";
			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);			try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='InAppWidget']/field[@name='viewType']"
		[Register ("viewType")]
		public global::Com.Syrelin.Inapp.Internal.Model.Enums.ViewType ViewType {
			get {
				const string __id = "viewType.Lcom/syrelin/inapp/internal/model/enums/ViewType;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// The field is read afresh on each get, so changes made on the Java side show up
				// here.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.ViewType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "viewType.Lcom/syrelin/inapp/internal/model/enums/ViewType;";
			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);			try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

	/// <summary>
	/// This table is separate from the base class's table, so the field keys above resolve against
	/// InAppWidget, where actions, component and viewType are declared.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/InAppWidget", typeof (InAppWidget));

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
		/// Used to wrap an existing Java instance; it is protected so subclasses can chain to it.
		/// </summary>
		protected InAppWidget (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='InAppWidget']/constructor[@name='InAppWidget' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='com.syrelin.inapp.internal.model.enums.ViewType'] and parameter[3][@type='com.syrelin.inapp.internal.model.InAppComponent'] and parameter[4][@type='java.util.List&lt;com.syrelin.inapp.model.actions.Action&gt;']]"
		[Register (".ctor", "(ILcom/syrelin/inapp/internal/model/enums/ViewType;Lcom/syrelin/inapp/internal/model/InAppComponent;Ljava/util/List;)V", "")]
		public InAppWidget (int id, global::Com.Syrelin.Inapp.Internal.Model.Enums.ViewType viewType, global::Com.Syrelin.Inapp.Internal.Model.InAppComponent component, global::System.Collections.Generic.IList<global::Com.Syrelin.Inapp.Model.Actions.Action> actions)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips construction when the peer already has a handle, so no second Java object is
			// made.
			if (Handle != IntPtr.Zero)
				return;

		// The list is converted to a Java List before the try, so the finally block can release it
		// whatever happens next.
		IntPtr native_actions = global::Android.Runtime.JavaList<global::Com.Syrelin.Inapp.Model.Actions.Action>.ToLocalJniHandle (actions);					try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (id);
				// A null viewType or component is passed as a zero handle, which Java receives as
				// null.
				__args [1] = new JniArgumentValue (((object) viewType) == null ? IntPtr.Zero : ((global::Java.Lang.Object) viewType).Handle);
				__args [2] = new JniArgumentValue ((component == null) ? IntPtr.Zero : ((global::Java.Lang.Object) component).Handle);
				__args [3] = new JniArgumentValue (native_actions);
				// The argument order must match the signature: int id, ViewType, InAppComponent,
				// then List.
				var __r = _members.InstanceMethods.StartCreateInstance ("(ILcom/syrelin/inapp/internal/model/enums/ViewType;Lcom/syrelin/inapp/internal/model/InAppComponent;Ljava/util/List;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILcom/syrelin/inapp/internal/model/enums/ViewType;Lcom/syrelin/inapp/internal/model/InAppComponent;Ljava/util/List;)V", this, __args);
			} finally {
			// Keeps the managed wrappers alive until the Java constructor has returned, so their
			// handles stay valid while Java uses them.
			global::System.GC.KeepAlive (viewType);
			global::System.GC.KeepAlive (component);
			global::System.GC.KeepAlive (actions);
			// Only a nonzero handle was created as a local reference, so only that one is deleted.
			if (native_actions != IntPtr.Zero)
				JNIEnv.DeleteLocalRef (native_actions);
			}
		}

	}
}
