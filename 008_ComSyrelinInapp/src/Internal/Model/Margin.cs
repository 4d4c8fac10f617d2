/*
 * Binds a Java margin model holding four double values: left, right, top and bottom. The
 * constructor creates the Java object through JNI in one call. Each property then reads or writes
 * its Java field directly by a name.descriptor key such as "left.D", where D marks a Java double.
 * Nothing on this side checks ranges, so any double, including negative or NaN values, is passed
 * straight through.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='Margin']"
	[global::Android.Runtime.Register ("com/syrelin/inapp/internal/model/Margin", DoNotGenerateAcw=true)]
	public class Margin : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='Margin']/field[@name='bottom']"
		[Register ("bottom")]
		public double Bottom {
			get {
				const string __id = "bottom.D";

				// Each get crosses into Java through JNI; no value is cached on the managed side.
				var __v = _members.InstanceFields.GetDoubleValue (__id, this);
				return __v;
			}
			set {
				const string __id = "bottom.D";
				// The write lands in the Java object at once, and later gets read it back from
				// there.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='Margin']/field[@name='left']"
		[Register ("left")]
		public double Left {
			get {
				const string __id = "left.D";

				var __v = _members.InstanceFields.GetDoubleValue (__id, this);
				return __v;
			}
			set {
				const string __id = "left.D";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='Margin']/field[@name='right']"
		[Register ("right")]
		public double Right {
			get {
				const string __id = "right.D";

				var __v = _members.InstanceFields.GetDoubleValue (__id, this);
				return __v;
			}
			set {
				const string __id = "right.D";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='Margin']/field[@name='top']"
		[Register ("top")]
		public double Top {
			get {
				const string __id = "top.D";

				var __v = _members.InstanceFields.GetDoubleValue (__id, this);
				return __v;
			}
			set {
				const string __id = "top.D";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

	static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/Margin", typeof (Margin));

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
		/// Wraps an existing Java reference, for use by the runtime and by subclasses.
		/// </summary>
		protected Margin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='Margin']/constructor[@name='Margin' and count(parameter)=4 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='double'] and parameter[4][@type='double']]"
		[Register (".ctor", "(DDDD)V", "")]
		public unsafe Margin (double left, double right, double top, double bottom)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when the peer already has a handle.
			if (Handle != IntPtr.Zero)
				return;

			// Arguments follow the constructor's order of left, right, top, bottom, not the order
			// the properties are declared in. Because the signature is (DDDD)V, swapped values
			// would compile and run unnoticed; for example, Margin(0, 0, 8, 0) passes 8 as top.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (left);
			__args [1] = new JniArgumentValue (right);
			__args [2] = new JniArgumentValue (top);
			__args [3] = new JniArgumentValue (bottom);
			var __r = _members.InstanceMethods.StartCreateInstance ("(DDDD)V", GetType (), __args);
			// The peer takes ownership of the new local reference before FinishCreateInstance
			// completes construction on it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(DDDD)V", this, __args);
		}

	}
}
