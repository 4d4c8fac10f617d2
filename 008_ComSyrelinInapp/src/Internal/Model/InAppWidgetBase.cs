/*
 * Binds a Java base class whose only data is an int id, read and written straight through its Java
 * field. The constructor creates the Java object with that id through JNI. InAppWidget derives
 * from this class and builds on its peer setup.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='InAppWidgetBase']"
	[global::Android.Runtime.Register ("com/syrelin/inapp/internal/model/InAppWidgetBase", DoNotGenerateAcw=true)]
	public class InAppWidgetBase : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='InAppWidgetBase']/field[@name='id']"
		[Register ("id")]
		public int Id {
			get {
				const string __id = "id.I";

				// The key "id.I" names the field id with JNI type I, a Java int. Reading it this
				// way bypasses any Java getter.
				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "id.I";
				// Writes the Java field directly; no Java method runs.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

	/// <summary>
	/// Field keys here resolve against InAppWidgetBase, not against any subclass.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/InAppWidgetBase", typeof (InAppWidgetBase));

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

		protected InAppWidgetBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='InAppWidgetBase']/constructor[@name='InAppWidgetBase' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register (".ctor", "(I)V", "")]
		public unsafe InAppWidgetBase (int id)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (id);
			// Passing GetType() ties creation to the runtime type of this instance, which can be a
			// managed subclass.
			var __r = _members.InstanceMethods.StartCreateInstance ("(I)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
		}

	}
}
