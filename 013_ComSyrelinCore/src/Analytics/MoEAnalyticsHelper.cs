/*
 * Exposes a Java analytics helper object to managed Android code. Each public method forwards its
 * arguments through JNI to the Java method of the same name on the object held in the Java class's
 * static INSTANCE field. The shared static _members holds the Java class's peer data and runs
 * every field read and nonvirtual call, keyed by a "name.signature" string. Each call follows one
 * pattern: convert managed strings or dictionaries into JNI local references, pack every argument
 * into a stack-allocated array in signature order, invoke, then in finally delete those references
 * and keep the managed peers alive. Every call has an overload that adds a trailing appId string
 * as the last Java argument.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

using Com.Syrelin.Core;
using Com.Syrelin.Core.Model;
using Java.Util;

namespace Com.Syrelin.Core.Analytics
{
	/// <summary>
	/// DoNotGenerateAcw binds this type to a Java class that must already exist in the app, and no
	/// callable wrapper is produced for it. The class is sealed with only an internal constructor,
	/// so managed callers reach the Java object through Instance.
	/// </summary>
	[Register ("com/syrelin/core/analytics/MoEAnalyticsHelper", DoNotGenerateAcw = true)]
	public sealed class MoEAnalyticsHelper : Java.Lang.Object
	{
		/// <summary>
		/// Every member uses this one table, which is keyed on the Java class name. Each string
		/// passed to its StaticFields or InstanceMethods must join a member name and its exact JNI
		/// signature. A mismatch makes the JNI lookup fail with a Java error raised as a managed
		/// exception instead of a call.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/analytics/MoEAnalyticsHelper", typeof (MoEAnalyticsHelper));

		/// <summary>
		/// Instance has no backing field in managed code, so each get goes back to Java and reads
		/// the current INSTANCE value.
		/// </summary>
		[Register ("INSTANCE")]
		public static MoEAnalyticsHelper Instance
		{
			get
			{
				// The key joins the field name and its type descriptor after a dot. The result is
				// a local reference that must be owned by someone afterwards.
				var reference = _members.StaticFields.GetObjectValue ("INSTANCE.Lcom/syrelin/core/analytics/MoEAnalyticsHelper;");
				// TransferLocalRef gives ownership of that local reference to GetObject, so the
				// getter does not delete it. Deleting it here as well would release the reference
				// twice.
				return Java.Lang.Object.GetObject<MoEAnalyticsHelper> (reference.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw JNI class handle of the bound Java type, owned by _members. Internal callers may use
		/// it but must not delete it.
		/// </summary>
		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Routes the Java.Lang.Object base and Java.Interop to this class's member table whenever
		/// they act on an instance of this type.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this binding's own Java class and managed type
		/// to the Java.Lang.Object base. They match the class and type registered in _members.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the managed type recorded in _members, which is MoEAnalyticsHelper as passed to
		/// its constructor above.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		// Init
		internal MoEAnalyticsHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Maps a null argument to IntPtr.Zero, so Java receives a null reference instead of the
		/// call throwing NullReferenceException. A non-null peer gives its existing handle. No new
		/// reference is made, so the callers delete nothing for these arguments.
		/// </summary>
		static IntPtr HandleOf (Java.Lang.Object value)
		{
			return value == null ? IntPtr.Zero : value.Handle;
		}

		// Identity Events
		[Register ("setAlias", "(Landroid/content/Context;Ljava/lang/Object;)V", "")]
		public unsafe void SetAlias(Android.Content.Context context, Java.Lang.Object alias)
		{
			// Object parameters need no conversion because their handles are borrowed from the
			// managed peers. Unlike string arguments, nothing here is deleted in finally.
			try {
				// The array lives on the stack and is freed when the method returns. Its length
				// must equal the parameter count in the JNI signature, which is two here, and each
				// slot must match the type of its position.
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (HandleOf (context));
				args [1] = new JniArgumentValue (HandleOf (alias));
				// A nonvirtual call runs the setAlias body declared on the Java class named in
				// _members, with this object's handle as receiver. A Java exception raised during
				// the call comes back as a managed exception, and the finally block still runs.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setAlias.(Landroid/content/Context;Ljava/lang/Object;)V", this, args);
			} finally {
				// KeepAlive holds context and alias reachable until the Java call has returned.
				// Without it the GC could collect a peer whose handle sits only in the raw args
				// array, and its reference could be released while Java is still using it.
				GC.KeepAlive (context);
				GC.KeepAlive (alias);
			}
		}
		/// <summary>
		/// The empty third Register argument means there is no connector, so Java has no path to
		/// call into a managed override of this method.
		/// </summary>
		[Register ("setAlias", "(Landroid/content/Context;Ljava/lang/Object;Ljava/lang/String;)V", "")]
		public unsafe void SetAlias(Android.Content.Context context, Java.Lang.Object alias, string appId)
		{
			// NewString creates a Java string and returns a local reference to it. It runs before
			// try, so the finally block can delete it after the call. A null appId gives
			// IntPtr.Zero, which Java sees as null.
			IntPtr native_appId = JNIEnv.NewString (appId);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [3];
				args [0] = new JniArgumentValue (HandleOf (context));
				args [1] = new JniArgumentValue (HandleOf (alias));
				// appId goes last, matching the trailing Ljava/lang/String; in the signature. For
				// example, SetAlias(ctx, a, "x") fills slot 0 with the context handle, slot 1 with
				// a's handle and slot 2 with the new string's reference.
				args [2] = new JniArgumentValue (native_appId);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setAlias.(Landroid/content/Context;Ljava/lang/Object;Ljava/lang/String;)V", this, args);
			} finally {
				// Only the local reference is released here, freeing its slot in the thread's
				// limited JNI local reference table. If the Java side stored the string, it still
				// holds its own reference.
				JNIEnv.DeleteLocalRef (native_appId);
				// appId gets no KeepAlive because it is a plain managed string, not a peer. The
				// Java string made from it is reached through native_appId.
				GC.KeepAlive (context);
				GC.KeepAlive (alias);
			}
		}
		[Register ("setBirthDate", "(Landroid/content/Context;Ljava/util/Date;)V", "")]
		public unsafe void SetBirthDate(Android.Content.Context context, Java.Util.Date birthDate)
		{
			// The Date overloads differ from the string overloads only in how the value crosses: a
			// Java.Util.Date is a peer passed by its handle, with no reference to delete.
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (HandleOf (context));
				args [1] = new JniArgumentValue (HandleOf (birthDate));
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setBirthDate.(Landroid/content/Context;Ljava/util/Date;)V", this, args);
			} finally {
				GC.KeepAlive (context);
				// birthDate is a peer whose handle sits in args, so it is kept reachable until the
				// call returns, the same as context.
				GC.KeepAlive (birthDate);
			}
		}
		/// <summary>
		/// Same as the Date overload above, plus a trailing appId string in slot 2.
		/// </summary>
		[Register ("setBirthDate", "(Landroid/content/Context;Ljava/util/Date;Ljava/lang/String;)V", "")]
		public unsafe void SetBirthDate(Android.Content.Context context, Java.Util.Date birthDate, string appId)
		{
			IntPtr native_appId = JNIEnv.NewString (appId);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [3];
				args [0] = new JniArgumentValue (HandleOf (context));
				args [1] = new JniArgumentValue (HandleOf (birthDate));
				args [2] = new JniArgumentValue (native_appId);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setBirthDate.(Landroid/content/Context;Ljava/util/Date;Ljava/lang/String;)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_appId);
				GC.KeepAlive (context);
				GC.KeepAlive (birthDate);
			}
		}
		/// <summary>
		/// isoDate is passed through unchanged. This method neither parses nor checks the text, so
		/// any format check happens on the Java side, if at all.
		/// </summary>
		[Register ("setBirthDate", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public unsafe void SetBirthDate(Android.Content.Context context, string isoDate)
		{
			// The Java string for isoDate is created before try so the finally block can always
			// delete it.
			IntPtr native_isoDate = JNIEnv.NewString (isoDate);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (HandleOf (context));
				args [1] = new JniArgumentValue (native_isoDate);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setBirthDate.(Landroid/content/Context;Ljava/lang/String;)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_isoDate);
				GC.KeepAlive (context);
			}
		}
		/// <summary>
		/// Two strings are converted here; both references stay live until finally deletes them
		/// after the call.
		/// </summary>
		[Register ("setBirthDate", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void SetBirthDate(Android.Content.Context context, string isoDate, string appId)
		{
			IntPtr native_isoDate = JNIEnv.NewString (isoDate);
			IntPtr native_appId = JNIEnv.NewString (appId);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [3];
				args [0] = new JniArgumentValue (HandleOf (context));
				// isoDate fills slot 1 and appId slot 2, in the same order as the two
				// Ljava/lang/String; entries. Swapping them would still pass the JNI type check
				// but would hand Java the wrong values.
				args [1] = new JniArgumentValue (native_isoDate);
				args [2] = new JniArgumentValue (native_appId);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setBirthDate.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_isoDate);
				JNIEnv.DeleteLocalRef (native_appId);
				GC.KeepAlive (context);
			}
		}
		/// <summary>
		/// Single string value plus context, using the same create, invoke and delete sequence as
		/// the other string setters.
		/// </summary>
		[Register ("setEmailId", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public unsafe void SetEmailId(Android.Content.Context context, string value)
		{
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (HandleOf (context));
				args [1] = new JniArgumentValue (native_value);
				// The signature key must match the Register signature exactly. Changing one
				// without the other makes the lookup and the registration disagree.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setEmailId.(Landroid/content/Context;Ljava/lang/String;)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
				GC.KeepAlive (context);
			}
		}
		/// <summary>
		/// Same call as the two-argument SetEmailId, with appId appended as the third Java
		/// argument.
		/// </summary>
		[Register ("setEmailId", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void SetEmailId(Android.Content.Context context, string value, string appId)
		{
			IntPtr native_value = JNIEnv.NewString (value);
			IntPtr native_appId = JNIEnv.NewString (appId);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [3];
				args [0] = new JniArgumentValue (HandleOf (context));
				args [1] = new JniArgumentValue (native_value);
				args [2] = new JniArgumentValue (native_appId);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setEmailId.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
				JNIEnv.DeleteLocalRef (native_appId);
				GC.KeepAlive (context);
			}
		}
		/// <summary>
		/// Sends value as a new Java string. A null value reaches Java as a null reference, because
		/// NewString returns IntPtr.Zero for null.
		/// </summary>
		[Register ("setFirstName", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public unsafe void SetFirstName(Android.Content.Context context, string value)
		{
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (HandleOf (context));
				args [1] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setFirstName.(Landroid/content/Context;Ljava/lang/String;)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
				GC.KeepAlive (context);
			}
		}
		/// <summary>
		/// The two strings are created in parameter order and deleted in the same order in finally.
		/// </summary>
		[Register ("setFirstName", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void SetFirstName(Android.Content.Context context, string value, string appId)
		{
			IntPtr native_value = JNIEnv.NewString (value);
			IntPtr native_appId = JNIEnv.NewString (appId);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [3];
				args [0] = new JniArgumentValue (HandleOf (context));
				args [1] = new JniArgumentValue (native_value);
				args [2] = new JniArgumentValue (native_appId);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setFirstName.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
				JNIEnv.DeleteLocalRef (native_appId);
				GC.KeepAlive (context);
			}
		}
		/// <summary>
		/// UserGender is a Java-backed model type, so it travels as its peer handle. A null gender
		/// becomes a Java null through HandleOf.
		/// </summary>
		[Register ("setGender", "(Landroid/content/Context;Lcom/syrelin/core/model/UserGender;)V", "")]
		public unsafe void SetGender(Android.Content.Context context, Com.Syrelin.Core.Model.UserGender gender)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (HandleOf (context));
				args [1] = new JniArgumentValue (HandleOf (gender));
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setGender.(Landroid/content/Context;Lcom/syrelin/core/model/UserGender;)V", this, args);
			} finally {
				GC.KeepAlive (context);
				// gender must stay reachable until after the call, because its handle is the only
				// link Java has to it during the call.
				GC.KeepAlive (gender);
			}
		}
		/// <summary>
		/// Adds appId as a third argument after the gender handle; only the string reference needs
		/// deleting afterwards.
		/// </summary>
		[Register ("setGender", "(Landroid/content/Context;Lcom/syrelin/core/model/UserGender;Ljava/lang/String;)V", "")]
		public unsafe void SetGender(Android.Content.Context context, Com.Syrelin.Core.Model.UserGender gender, string appId)
		{
			IntPtr native_appId = JNIEnv.NewString (appId);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [3];
				args [0] = new JniArgumentValue (HandleOf (context));
				args [1] = new JniArgumentValue (HandleOf (gender));
				args [2] = new JniArgumentValue (native_appId);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setGender.(Landroid/content/Context;Lcom/syrelin/core/model/UserGender;Ljava/lang/String;)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_appId);
				GC.KeepAlive (context);
				GC.KeepAlive (gender);
			}
		}
		/// <summary>
		/// Same single-string pattern as SetFirstName, but aimed at the Java setLastName method.
		/// </summary>
		[Register ("setLastName", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public unsafe void SetLastName(Android.Content.Context context, string value)
		{
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (HandleOf (context));
				args [1] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setLastName.(Landroid/content/Context;Ljava/lang/String;)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
				GC.KeepAlive (context);
			}
		}
		/// <summary>
		/// appId follows value, matching the two string entries in the signature order.
		/// </summary>
		[Register ("setLastName", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void SetLastName(Android.Content.Context context, string value, string appId)
		{
			IntPtr native_value = JNIEnv.NewString (value);
			IntPtr native_appId = JNIEnv.NewString (appId);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [3];
				args [0] = new JniArgumentValue (HandleOf (context));
				args [1] = new JniArgumentValue (native_value);
				args [2] = new JniArgumentValue (native_appId);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setLastName.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
				JNIEnv.DeleteLocalRef (native_appId);
				GC.KeepAlive (context);
			}
		}
		/// <summary>
		/// D in the signature is a Java double. lat and lng are copied into the array by value, so
		/// only context needs KeepAlive.
		/// </summary>
		[Register ("setLocation", "(Landroid/content/Context;DD)V", "")]
		public unsafe void SetLocation(Android.Content.Context context, double lat, double lng)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [3];
				args [0] = new JniArgumentValue (HandleOf (context));
				// For example, SetLocation(ctx, 12.5, -3.25) puts 12.5 in slot 1 and -3.25 in slot
				// 2, the same order as DD in the signature. This code does not check their range.
				args [1] = new JniArgumentValue (lat);
				args [2] = new JniArgumentValue (lng);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setLocation.(Landroid/content/Context;DD)V", this, args);
			} finally {
				GC.KeepAlive (context);
			}
		}
		/// <summary>
		/// Four slots: context, lat, lng, then appId. The array length and the order must follow
		/// "(Landroid/content/Context;DDLjava/lang/String;)V" exactly.
		/// </summary>
		[Register ("setLocation", "(Landroid/content/Context;DDLjava/lang/String;)V", "")]
		public unsafe void SetLocation(Android.Content.Context context, double lat, double lng, string appId)
		{
			IntPtr native_appId = JNIEnv.NewString (appId);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [4];
				args [0] = new JniArgumentValue (HandleOf (context));
				args [1] = new JniArgumentValue (lat);
				args [2] = new JniArgumentValue (lng);
				// Only slot 3 holds a created reference, so it is the only one deleted in finally.
				args [3] = new JniArgumentValue (native_appId);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setLocation.(Landroid/content/Context;DDLjava/lang/String;)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_appId);
				GC.KeepAlive (context);
			}
		}
		/// <summary>
		/// value is sent as a Java string exactly as given. This method applies no formatting or
		/// checks to it.
		/// </summary>
		[Register ("setMobileNumber", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public unsafe void SetMobileNumber(Android.Content.Context context, string value)
		{
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (HandleOf (context));
				args [1] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setMobileNumber.(Landroid/content/Context;Ljava/lang/String;)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
				GC.KeepAlive (context);
			}
		}
		/// <summary>
		/// Same as the two-argument SetMobileNumber, with appId appended after value.
		/// </summary>
		[Register ("setMobileNumber", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void SetMobileNumber(Android.Content.Context context, string value, string appId)
		{
			IntPtr native_value = JNIEnv.NewString (value);
			IntPtr native_appId = JNIEnv.NewString (appId);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [3];
				args [0] = new JniArgumentValue (HandleOf (context));
				args [1] = new JniArgumentValue (native_value);
				args [2] = new JniArgumentValue (native_appId);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setMobileNumber.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
				JNIEnv.DeleteLocalRef (native_appId);
				GC.KeepAlive (context);
			}
		}
		/// <summary>
		/// uniqueId is typed as java.lang.Object, so any Java-backed value can be passed. Its
		/// handle is borrowed, and only appId is converted and deleted.
		/// </summary>
		[Register ("setUniqueId", "(Landroid/content/Context;Ljava/lang/Object;Ljava/lang/String;)V", "")]
		public unsafe void SetUniqueId(Android.Content.Context context, Java.Lang.Object uniqueId, string appId)
		{
			IntPtr native_appId = JNIEnv.NewString (appId);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [3];
				args [0] = new JniArgumentValue (HandleOf (context));
				args [1] = new JniArgumentValue (HandleOf (uniqueId));
				args [2] = new JniArgumentValue (native_appId);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setUniqueId.(Landroid/content/Context;Ljava/lang/Object;Ljava/lang/String;)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_appId);
				GC.KeepAlive (context);
				GC.KeepAlive (uniqueId);
			}
		}
		/// <summary>
		/// Overload without appId; the only handles in the array are the borrowed ones of context
		/// and uniqueId.
		/// </summary>
		[Register ("setUniqueId", "(Landroid/content/Context;Ljava/lang/Object;)V", "")]
		public unsafe void SetUniqueId(Android.Content.Context context, Java.Lang.Object uniqueId)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (HandleOf (context));
				args [1] = new JniArgumentValue (HandleOf (uniqueId));
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setUniqueId.(Landroid/content/Context;Ljava/lang/Object;)V", this, args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (uniqueId);
			}
		}
		/// <summary>
		/// The attribute name becomes a new Java string, while the value keeps its peer handle as a
		/// java.lang.Object. The Java method receives both as they are.
		/// </summary>
		[Register ("setUserAttribute", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/Object;)V", "")]
		public unsafe void SetUserAttribute(Android.Content.Context context, string attributeName, Java.Lang.Object attributeValue)
		{
			IntPtr native_attributeName = JNIEnv.NewString (attributeName);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [3];
				args [0] = new JniArgumentValue (HandleOf (context));
				args [1] = new JniArgumentValue (native_attributeName);
				// The value goes in slot 2 after the name, matching Ljava/lang/String; followed by
				// Ljava/lang/Object; in the signature.
				args [2] = new JniArgumentValue (HandleOf (attributeValue));
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setUserAttribute.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/Object;)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_attributeName);
				GC.KeepAlive (context);
				GC.KeepAlive (attributeValue);
			}
		}
		/// <summary>
		/// Two strings, name and appId, are created, and the object value sits between them in the
		/// array.
		/// </summary>
		[Register ("setUserAttribute", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/Object;Ljava/lang/String;)V", "")]
		public unsafe void SetUserAttribute(Android.Content.Context context, string name, Java.Lang.Object value, string appId)
		{
			IntPtr native_name = JNIEnv.NewString (name);
			IntPtr native_appId = JNIEnv.NewString (appId);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [4];
				args [0] = new JniArgumentValue (HandleOf (context));
				args [1] = new JniArgumentValue (native_name);
				args [2] = new JniArgumentValue (HandleOf (value));
				args [3] = new JniArgumentValue (native_appId);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setUserAttribute.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/Object;Ljava/lang/String;)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
				JNIEnv.DeleteLocalRef (native_appId);
				GC.KeepAlive (context);
				GC.KeepAlive (value);
			}
		}
		/// <summary>
		/// The dictionary overload hands every attribute to Java in one call as a java.util.Map,
		/// instead of one call per name.
		/// </summary>
		[Register ("setUserAttribute", "(Landroid/content/Context;Ljava/util/Map;)V", "")]
		public unsafe void SetUserAttribute(Android.Content.Context context, IDictionary<string, Java.Lang.Object> attributes)
		{
			// ToLocalJniHandle gives a local reference to a java.util.Map built from the
			// dictionary. Like a string reference, it is deleted in finally.
			IntPtr native_attributes = JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle (attributes);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (HandleOf (context));
				args [1] = new JniArgumentValue (native_attributes);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setUserAttribute.(Landroid/content/Context;Ljava/util/Map;)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_attributes);
				GC.KeepAlive (context);
				// Keeps the managed dictionary reachable until the Java call has returned.
				GC.KeepAlive (attributes);
			}
		}
		[Register ("setUserAttribute", "(Landroid/content/Context;Ljava/util/Map;Ljava/lang/String;)V", "")]
		public unsafe void SetUserAttribute(Android.Content.Context context, IDictionary<string, Java.Lang.Object> attributes, string appId)
		{
			// The map is converted before appId, and both references are deleted in the same order
			// after the call.
			IntPtr native_attributes = JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle (attributes);
			IntPtr native_appId = JNIEnv.NewString (appId);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [3];
				args [0] = new JniArgumentValue (HandleOf (context));
				args [1] = new JniArgumentValue (native_attributes);
				args [2] = new JniArgumentValue (native_appId);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setUserAttribute.(Landroid/content/Context;Ljava/util/Map;Ljava/lang/String;)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_attributes);
				JNIEnv.DeleteLocalRef (native_appId);
				GC.KeepAlive (context);
				GC.KeepAlive (attributes);
			}
		}
		/// <summary>
		/// J in the signature is a 64-bit Java long, and value is passed unchanged. This method
		/// does not define its unit or check its range.
		/// </summary>
		[Register ("setUserAttributeEpochTime", "(Landroid/content/Context;Ljava/lang/String;J)V", "")]
		public unsafe void SetUserAttributeEpochTime(Android.Content.Context context, string name, long value)
		{
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [3];
				args [0] = new JniArgumentValue (HandleOf (context));
				args [1] = new JniArgumentValue (native_name);
				// value is copied into slot 2 as a primitive, so no reference is made for it and
				// nothing besides name is deleted.
				args [2] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setUserAttributeEpochTime.(Landroid/content/Context;Ljava/lang/String;J)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
				GC.KeepAlive (context);
			}
		}
		/// <summary>
		/// Same as the three-argument form, with appId in slot 3 after the long value.
		/// </summary>
		[Register ("setUserAttributeEpochTime", "(Landroid/content/Context;Ljava/lang/String;JLjava/lang/String;)V", "")]
		public unsafe void SetUserAttributeEpochTime(Android.Content.Context context, string name, long value, string appId)
		{
			IntPtr native_name = JNIEnv.NewString (name);
			IntPtr native_appId = JNIEnv.NewString (appId);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [4];
				args [0] = new JniArgumentValue (HandleOf (context));
				args [1] = new JniArgumentValue (native_name);
				args [2] = new JniArgumentValue (value);
				args [3] = new JniArgumentValue (native_appId);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setUserAttributeEpochTime.(Landroid/content/Context;Ljava/lang/String;JLjava/lang/String;)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
				JNIEnv.DeleteLocalRef (native_appId);
				GC.KeepAlive (context);
			}
		}
		/// <summary>
		/// Both the name and the date text are converted to Java strings. The date text is not
		/// parsed or checked before the call.
		/// </summary>
		[Register ("setUserAttributeISODate", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void SetUserAttributeISODate(Android.Content.Context context, string attributeName, string attributeValue)
		{
			IntPtr native_attributeName = JNIEnv.NewString (attributeName);
			IntPtr native_attributeValue = JNIEnv.NewString (attributeValue);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [3];
				args [0] = new JniArgumentValue (HandleOf (context));
				args [1] = new JniArgumentValue (native_attributeName);
				args [2] = new JniArgumentValue (native_attributeValue);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setUserAttributeISODate.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_attributeName);
				JNIEnv.DeleteLocalRef (native_attributeValue);
				GC.KeepAlive (context);
			}
		}
		/// <summary>
		/// Three strings are created before try, so three local references are live during the
		/// call.
		/// </summary>
		[Register ("setUserAttributeISODate", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void SetUserAttributeISODate(Android.Content.Context context, string attributeName, string attributeValue, string appId)
		{
			IntPtr native_attributeName = JNIEnv.NewString (attributeName);
			IntPtr native_attributeValue = JNIEnv.NewString (attributeValue);
			IntPtr native_appId = JNIEnv.NewString (appId);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [4];
				args [0] = new JniArgumentValue (HandleOf (context));
				args [1] = new JniArgumentValue (native_attributeName);
				args [2] = new JniArgumentValue (native_attributeValue);
				args [3] = new JniArgumentValue (native_appId);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setUserAttributeISODate.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, args);
			} finally {
				// Each of the three references holds its own slot and is deleted separately, even
				// if the Java call throws.
				JNIEnv.DeleteLocalRef (native_attributeName);
				JNIEnv.DeleteLocalRef (native_attributeValue);
				JNIEnv.DeleteLocalRef (native_appId);
				GC.KeepAlive (context);
			}
		}
		/// <summary>
		/// A single string value plus context, using the same sequence as the other name setters.
		/// </summary>
		[Register ("setUserName", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public unsafe void SetUserName(Android.Content.Context context, string value)
		{
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (HandleOf (context));
				args [1] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setUserName.(Landroid/content/Context;Ljava/lang/String;)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
				GC.KeepAlive (context);
			}
		}
		/// <summary>
		/// appId follows value, matching the two trailing string entries in the signature.
		/// </summary>
		[Register ("setUserName", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void SetUserName(Android.Content.Context context, string value, string appId)
		{
			IntPtr native_value = JNIEnv.NewString (value);
			IntPtr native_appId = JNIEnv.NewString (appId);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [3];
				args [0] = new JniArgumentValue (HandleOf (context));
				args [1] = new JniArgumentValue (native_value);
				args [2] = new JniArgumentValue (native_appId);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setUserName.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
				JNIEnv.DeleteLocalRef (native_appId);
				GC.KeepAlive (context);
			}
		}

		// Device Attributes
		[Register ("setAppStatus", "(Landroid/content/Context;Lcom/syrelin/core/model/AppStatus;)V", "")]
		public unsafe void SetAppStatus(Android.Content.Context context, Com.Syrelin.Core.Model.AppStatus status)
		{
			// AppStatus is a Java-backed model type passed by its peer handle. A null status
			// reaches Java as null.
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (HandleOf (context));
				args [1] = new JniArgumentValue (HandleOf (status));
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setAppStatus.(Landroid/content/Context;Lcom/syrelin/core/model/AppStatus;)V", this, args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (status);
			}
		}
		/// <summary>
		/// Adds appId as the third argument after the status handle.
		/// </summary>
		[Register ("setAppStatus", "(Landroid/content/Context;Lcom/syrelin/core/model/AppStatus;Ljava/lang/String;)V", "")]
		public unsafe void SetAppStatus(Android.Content.Context context, Com.Syrelin.Core.Model.AppStatus status, string appId)
		{
			IntPtr native_appId = JNIEnv.NewString (appId);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [3];
				args [0] = new JniArgumentValue (HandleOf (context));
				args [1] = new JniArgumentValue (HandleOf (status));
				args [2] = new JniArgumentValue (native_appId);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setAppStatus.(Landroid/content/Context;Lcom/syrelin/core/model/AppStatus;Ljava/lang/String;)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_appId);
				GC.KeepAlive (context);
				GC.KeepAlive (status);
			}
		}
		/// <summary>
		/// Takes only the context, so the array has one slot and no references need deleting.
		/// </summary>
		[Register ("trackDeviceLocale", "(Landroid/content/Context;)V", "")]
		public unsafe void TrackDeviceLocale(Android.Content.Context context)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (HandleOf (context));
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("trackDeviceLocale.(Landroid/content/Context;)V", this, args);
			} finally {
				GC.KeepAlive (context);
			}
		}
		/// <summary>
		/// The only argument created here is appId; the context handle is borrowed as usual.
		/// </summary>
		[Register ("trackDeviceLocale", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public unsafe void TrackDeviceLocale(Android.Content.Context context, string appId)
		{
			IntPtr native_appId = JNIEnv.NewString (appId);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (HandleOf (context));
				args [1] = new JniArgumentValue (native_appId);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("trackDeviceLocale.(Landroid/content/Context;Ljava/lang/String;)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_appId);
				GC.KeepAlive (context);
			}
		}

		// Event Tracking
		[Register ("trackEvent", "(Landroid/content/Context;Ljava/lang/String;Lcom/syrelin/core/Properties;)V", "")]
		public unsafe void TrackEvent(Android.Content.Context context, string eventName, Com.Syrelin.Core.Properties properties)
		{
			// eventName becomes a Java string, while properties, a Java-backed type, passes as its
			// peer handle. Only the name's reference is deleted afterwards.
			IntPtr native_eventName = JNIEnv.NewString (eventName);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [3];
				args [0] = new JniArgumentValue (HandleOf (context));
				args [1] = new JniArgumentValue (native_eventName);
				args [2] = new JniArgumentValue (HandleOf (properties));
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("trackEvent.(Landroid/content/Context;Ljava/lang/String;Lcom/syrelin/core/Properties;)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_eventName);
				GC.KeepAlive (context);
				// properties is kept alive until the call returns, because Java reads it through
				// the borrowed handle in slot 2.
				GC.KeepAlive (properties);
			}
		}
		/// <summary>
		/// Four slots in signature order: context, eventName, properties, appId. Two of them are
		/// created references that finally deletes.
		/// </summary>
		[Register ("trackEvent", "(Landroid/content/Context;Ljava/lang/String;Lcom/syrelin/core/Properties;Ljava/lang/String;)V", "")]
		public unsafe void TrackEvent(Android.Content.Context context, string eventName, Com.Syrelin.Core.Properties properties, string appId)
		{
			IntPtr native_eventName = JNIEnv.NewString (eventName);
			IntPtr native_appId = JNIEnv.NewString (appId);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [4];
				args [0] = new JniArgumentValue (HandleOf (context));
				args [1] = new JniArgumentValue (native_eventName);
				args [2] = new JniArgumentValue (HandleOf (properties));
				args [3] = new JniArgumentValue (native_appId);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("trackEvent.(Landroid/content/Context;Ljava/lang/String;Lcom/syrelin/core/Properties;Ljava/lang/String;)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_eventName);
				JNIEnv.DeleteLocalRef (native_appId);
				GC.KeepAlive (context);
				GC.KeepAlive (properties);
			}
		}

		// Communication Tracking
		[Register ("trackUserPushPreference", "(Landroid/content/Context;Z)V", "")]
		public unsafe void TrackUserPushPreference(Android.Content.Context context, bool pushPreference)
		{
			// Z in the signature is a Java boolean. JniArgumentValue carries pushPreference as a
			// JNI boolean, so true and false map directly with nothing to release.
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (HandleOf (context));
				args [1] = new JniArgumentValue (pushPreference);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("trackUserPushPreference.(Landroid/content/Context;Z)V", this, args);
			} finally {
				GC.KeepAlive (context);
			}
		}
		/// <summary>
		/// Same boolean call with appId in slot 2, which is the only created reference.
		/// </summary>
		[Register ("trackUserPushPreference", "(Landroid/content/Context;ZLjava/lang/String;)V", "")]
		public unsafe void TrackUserPushPreference(Android.Content.Context context, bool pushPreference, string appId)
		{
			IntPtr native_appId = JNIEnv.NewString (appId);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [3];
				args [0] = new JniArgumentValue (HandleOf (context));
				args [1] = new JniArgumentValue (pushPreference);
				args [2] = new JniArgumentValue (native_appId);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("trackUserPushPreference.(Landroid/content/Context;ZLjava/lang/String;)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_appId);
				GC.KeepAlive (context);
			}
		}
	}
}
