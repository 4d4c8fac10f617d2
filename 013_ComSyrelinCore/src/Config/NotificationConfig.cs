/*
 * Exposes a Java notification settings object to C#. Each constructor builds the Java instance
 * through JNI, and every property read calls the matching Java getter, so nothing is cached on the
 * managed side. All JNI lookups go through the static _members table, which the base
 * Java.Lang.Object also reads through JniPeerMembers. A default instance comes either from the
 * static DefaultConfig or from a Companion wrapper, whose DefaultConfig calls the same-named
 * method on the Java companion object. Values are fixed once the object is built, since the type
 * offers no setters.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Config
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='NotificationConfig']"
	[global::Android.Runtime.Register("com/syrelin/core/config/NotificationConfig", DoNotGenerateAcw=true)]
	public sealed class NotificationConfig : global::Java.Lang.Object {
		/// <summary>
		/// Gives the rest of the assembly the JNI class handle that _members has already resolved,
		/// so no second class lookup is needed.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The base class uses this table to find the JNI class and to cache method IDs for this
		/// type, so every call goes through the one shared static.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base class which Java class and managed type
		/// this wrapper maps. Because the class is sealed, an instance's GetType() matches
		/// ThresholdType.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java object, such as the one
		/// DefaultConfig returns, without running any Java constructor. transfer says whether the
		/// wrapper takes over the reference it is given.
		/// </summary>
		internal NotificationConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='NotificationConfig']/class[@name='NotificationConfig.Companion']"
		[global::Android.Runtime.Register("com/syrelin/core/config/NotificationConfig$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			internal new static IntPtr class_ref {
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

			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='NotificationConfig']/class[@name='NotificationConfig.Companion']/constructor[@name='NotificationConfig.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The base constructor leaves Handle at zero. If a handle is already bound, the
				// Java object exists and building another one would leave it orphaned.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null marker is passed to Java as a null argument.
					__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// StartCreateInstance allocates the Java object and SetHandle binds it to this
					// wrapper, taking over the local reference. Only then does
					// FinishCreateInstance run the Java constructor, so the peer is known before
					// any Java code executes.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Keeps the marker's wrapper reachable until the JNI call finishes, so its
					// handle is not released while Java still reads it.
					GC.KeepAlive (_constructor_marker);
				}
			}

			/// <summary>
			/// The string is the JNI name of the nested class, written with $ the way Java names
			/// inner classes. It is resolved once for all Companion instances.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/config/NotificationConfig$Companion", typeof (Companion));

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='NotificationConfig']/class[@name='NotificationConfig.Companion']/method[@name='defaultConfig' and count(parameter)=0]"
			[global::Android.Runtime.Register ("defaultConfig", "()Lcom/syrelin/core/config/NotificationConfig;", "")]
			public unsafe global::Com.Syrelin.Core.Config.NotificationConfig DefaultConfig ()
			{
				// Calls defaultConfig on this companion instance, not statically, and wraps the
				// returned local reference as a NotificationConfig. A null Java result yields
				// null.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Config.NotificationConfig> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("defaultConfig.()Lcom/syrelin/core/config/NotificationConfig;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}

		}


		/// <summary>
		/// Each Invoke key below is the Java method name, a dot, then its JNI signature. For
		/// example, "getSmallIcon.()I" names a method with no arguments that returns an int.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/config/NotificationConfig", typeof (NotificationConfig));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='NotificationConfig']/constructor[@name='NotificationConfig' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(II)V", "")]
		public unsafe NotificationConfig (int smallIcon, int largeIcon)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Arguments go in a stack buffer in the exact order of "(II)V", two ints and a void
			// return. Swapping smallIcon and largeIcon would still compile but would store the two
			// icons the other way round.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (smallIcon);
			__args [1] = new JniArgumentValue (largeIcon);
			var __r = _members.InstanceMethods.StartCreateInstance ("(II)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(II)V", this, __args);
		}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='NotificationConfig']/constructor[@name='NotificationConfig' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(IIIZ)V", "")]
		public unsafe NotificationConfig (int smallIcon, int largeIcon, int notificationColor, bool isMultipleNotificationInDrawerEnabled)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// "(IIIZ)V" means three ints followed by one boolean, so the buffer holds four slots
			// in that order.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (smallIcon);
			__args [1] = new JniArgumentValue (largeIcon);
			__args [2] = new JniArgumentValue (notificationColor);
			__args [3] = new JniArgumentValue (isMultipleNotificationInDrawerEnabled);
			var __r = _members.InstanceMethods.StartCreateInstance ("(IIIZ)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(IIIZ)V", this, __args);
		}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='NotificationConfig']/constructor[@name='NotificationConfig' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='boolean'] and parameter[5][@type='boolean'] and parameter[6][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(IIIZZZ)V", "")]
		public unsafe NotificationConfig (int smallIcon, int largeIcon, int notificationColor, bool isMultipleNotificationInDrawerEnabled, bool isBuildingBackStackEnabled, bool isLargeIconDisplayEnabled)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// This is the widest overload: "(IIIZZZ)V" takes three ints followed by three
			// booleans, filled in declared order. The narrower overloads leave the omitted values
			// to the Java constructor.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [6];
			__args [0] = new JniArgumentValue (smallIcon);
			__args [1] = new JniArgumentValue (largeIcon);
			__args [2] = new JniArgumentValue (notificationColor);
			__args [3] = new JniArgumentValue (isMultipleNotificationInDrawerEnabled);
			__args [4] = new JniArgumentValue (isBuildingBackStackEnabled);
			__args [5] = new JniArgumentValue (isLargeIconDisplayEnabled);
			var __r = _members.InstanceMethods.StartCreateInstance ("(IIIZZZ)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(IIIZZZ)V", this, __args);
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='NotificationConfig']/method[@name='defaultConfig' and count(parameter)=0]"
		[global::Android.Runtime.Register ("defaultConfig", "()Lcom/syrelin/core/config/NotificationConfig;", "")]
		public static unsafe global::Com.Syrelin.Core.Config.NotificationConfig DefaultConfig ()
		{
			// Makes a static Java call on the class itself with no receiver, and wraps the result
			// the same way as the companion's version.
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Config.NotificationConfig> (_members.StaticMethods.InvokeObjectMethod ("defaultConfig.()Lcom/syrelin/core/config/NotificationConfig;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='NotificationConfig']/method[@name='isBuildingBackStackEnabled' and count(parameter)=0]"
		public unsafe bool IsBuildingBackStackEnabled {
			[global::Android.Runtime.Register ("isBuildingBackStackEnabled", "()Z", "")]
			get {
				// Each read is a fresh JNI call, so reading inside a loop crosses into Java on
				// every pass.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isBuildingBackStackEnabled.()Z", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='NotificationConfig']/method[@name='isLargeIconDisplayEnabled' and count(parameter)=0]"
		public unsafe bool IsLargeIconDisplayEnabled {
			[global::Android.Runtime.Register ("isLargeIconDisplayEnabled", "()Z", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isLargeIconDisplayEnabled.()Z", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='NotificationConfig']/method[@name='isMultipleNotificationInDrawerEnabled' and count(parameter)=0]"
		public unsafe bool IsMultipleNotificationInDrawerEnabled {
			[global::Android.Runtime.Register ("isMultipleNotificationInDrawerEnabled", "()Z", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isMultipleNotificationInDrawerEnabled.()Z", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='NotificationConfig']/method[@name='getLargeIcon' and count(parameter)=0]"
		public unsafe int LargeIcon {
			[global::Android.Runtime.Register ("getLargeIcon", "()I", "")]
			get {
				// The int comes straight from the Java getter. This side passes icon and color
				// values through with no range check.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getLargeIcon.()I", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='NotificationConfig']/method[@name='getNotificationColor' and count(parameter)=0]"
		public unsafe int NotificationColor {
			[global::Android.Runtime.Register ("getNotificationColor", "()I", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getNotificationColor.()I", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.config']/class[@name='NotificationConfig']/method[@name='getSmallIcon' and count(parameter)=0]"
		public unsafe int SmallIcon {
			[global::Android.Runtime.Register ("getSmallIcon", "()I", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getSmallIcon.()I", this, null);
			}
		}

	}
}
