/*
 * Declares the configuration every picker flow is given as an abstract managed class whose three
 * properties map to Java getters and setters, and supplies BaseConfigInvoker for Java objects
 * whose concrete class has no managed binding. The invoker implements each accessor by calling the
 * Java method by its name-and-signature key, dispatched on the Java object's real class, so it
 * reads and writes the Java object's state directly and keeps no managed copy. Object arguments
 * are passed as raw handles, with null sent as Java null.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Renbelio.Imagepicker.Features.Common
{
	/// <summary>
	/// The settings every picker configuration has: what is returned, and whether and where a
	/// camera picture is saved.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.renbelio.imagepicker.features.common']/class[@name='BaseConfig']"
	[global::Android.Runtime.Register ("com/renbelio/imagepicker/features/common/BaseConfig", DoNotGenerateAcw=true)]
	public abstract partial class BaseConfig : global::Java.Lang.Object {
		/// <summary>
		/// Resolves BaseConfig's Java class by name; shared by every instance of this abstract
		/// type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/renbelio/imagepicker/features/common/BaseConfig", typeof (BaseConfig));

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

		/// <summary>
		/// Protected because only derived types, such as BaseConfigInvoker, wrap an existing Java
		/// instance.
		/// </summary>
		protected BaseConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The Register names tie each accessor to its Java getter and setter; the invoker
		/// overrides use the same names in their keys.
		/// </summary>
		public abstract global::Com.Renbelio.Imagepicker.Features.ReturnMode ReturnMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features.common']/class[@name='BaseConfig']/method[@name='getReturnMode' and count(parameter)=0]"
			[Register ("getReturnMode", "()Lcom/renbelio/imagepicker/features/ReturnMode;", "")]
			get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features.common']/class[@name='BaseConfig']/method[@name='setReturnMode' and count(parameter)=1 and parameter[1][@type='com.renbelio.imagepicker.features.ReturnMode']]"
			[Register ("setReturnMode", "(Lcom/renbelio/imagepicker/features/ReturnMode;)V", "")]
			set;
		}

		/// <summary>
		/// A Java boolean accessor, named isSaveImage in Java rather than getSaveImage.
		/// </summary>
		public abstract bool SaveImage {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features.common']/class[@name='BaseConfig']/method[@name='isSaveImage' and count(parameter)=0]"
			[Register ("isSaveImage", "()Z", "")]
			get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features.common']/class[@name='BaseConfig']/method[@name='setSaveImage' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setSaveImage", "(Z)V", "")]
			set;
		}

		public abstract global::Com.Renbelio.Imagepicker.Features.ImagePickerSavePath SavePath {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features.common']/class[@name='BaseConfig']/method[@name='getSavePath' and count(parameter)=0]"
			[Register ("getSavePath", "()Lcom/renbelio/imagepicker/features/ImagePickerSavePath;", "")]
			get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.features.common']/class[@name='BaseConfig']/method[@name='setSavePath' and count(parameter)=1 and parameter[1][@type='com.renbelio.imagepicker.features.ImagePickerSavePath']]"
			[Register ("setSavePath", "(Lcom/renbelio/imagepicker/features/ImagePickerSavePath;)V", "")]
			set;
		}
	}

	/// <summary>
	/// Wraps a Java BaseConfig of a class with no managed binding.
	/// </summary>
	[global::Android.Runtime.Register ("com/renbelio/imagepicker/features/common/BaseConfig", DoNotGenerateAcw=true)]
	internal partial class BaseConfigInvoker : BaseConfig {
		/// <summary>
		/// Used when a Java BaseConfig reaches managed code and its concrete class has no managed
		/// type.
		/// </summary>
		public BaseConfigInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Keyed to the invoker type but to the same Java class as BaseConfig's table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/renbelio/imagepicker/features/common/BaseConfig", typeof (BaseConfigInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public override unsafe global::Com.Renbelio.Imagepicker.Features.ReturnMode ReturnMode {
			get {
				const string __id = "getReturnMode.()Lcom/renbelio/imagepicker/features/ReturnMode;";
				// InvokeAbstract calls dispatch virtually, so the Java object's own override of
				// getReturnMode runs.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// The ! only silences the nullability warning: if Java returns null, null is
				// returned despite the non-nullable type.
				return global::Java.Lang.Object.GetObject<global::Com.Renbelio.Imagepicker.Features.ReturnMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				const string __id = "setReturnMode.(Lcom/renbelio/imagepicker/features/ReturnMode;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// null becomes Java null; whether the Java setter accepts it is decided on the
					// Java side.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					// Keeps the managed wrapper, and so its handle, alive until the Java call has
					// returned, even if value is otherwise unreachable.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		public override unsafe bool SaveImage {
			get {
				const string __id = "isSaveImage.()Z";
				// Returns the Java boolean as a C# bool; there is no reference to release.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
			set {
				const string __id = "setSaveImage.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A bool is passed by value, so no handle or KeepAlive is needed.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			}
		}

		public override unsafe global::Com.Renbelio.Imagepicker.Features.ImagePickerSavePath SavePath {
			get {
				const string __id = "getSavePath.()Lcom/renbelio/imagepicker/features/ImagePickerSavePath;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// As with ReturnMode, a Java null comes back as null despite the !.
				return global::Java.Lang.Object.GetObject<global::Com.Renbelio.Imagepicker.Features.ImagePickerSavePath> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				const string __id = "setSavePath.(Lcom/renbelio/imagepicker/features/ImagePickerSavePath;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Same null handling and KeepAlive as the ReturnMode setter.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}
	}
}
