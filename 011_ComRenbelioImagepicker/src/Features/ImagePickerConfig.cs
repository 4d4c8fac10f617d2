/*
 * Wraps a Java image picker configuration object so that managed code can build it, read and
 * change its settings, and write it to a Parcel through JNI. Each constructor, property accessor
 * and parcel method turns its managed arguments into JNI argument slots and calls the matching
 * Java method through the shared static _members table. It then turns any returned reference back
 * into a managed value. Temporary Java references made for strings and lists are deleted in
 * finally blocks, and GC.KeepAlive keeps each wrapper whose raw handle was passed alive until the
 * call returns. The nested Companion and Creator types wrap the Java companion object and the
 * Parcelable creator, which rebuilds configurations from a Parcel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.OS;
using Android.Runtime;
using Java.Interop;
using Java.IO;
using Com.Renbelio.Imagepicker.Model;

namespace Com.Renbelio.Imagepicker.Features
{
    /// <summary>
    /// Ties this managed type to the Java class at that JNI path. DoNotGenerateAcw means no Java
    /// callable wrapper is produced for it, so the Java class must already exist in the app at
    /// runtime.
    /// </summary>
    [Register("com/renbelio/imagepicker/features/ImagePickerConfig", DoNotGenerateAcw = true)]
    public sealed class ImagePickerConfig : global::Com.Renbelio.Imagepicker.Features.Common.BaseConfig, IParcelable, IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Mirrors the Java constant NO_COLOR as a C# compile-time constant, so reading it makes no
        /// JNI call.
        /// </summary>
        [Register("NO_COLOR")]
        public const int NoColor = -1;

        /// <summary>
        /// Caches the JNI class and method lookups for this Java class. Every constructor, accessor
        /// and method below finds its Java method through this one instance, using the
        /// "name.signature" strings it passes.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/renbelio/imagepicker/features/ImagePickerConfig", typeof(ImagePickerConfig));

        /// <summary>
        /// The raw JNI class handle for the bound Java class, taken from the same cache, for code
        /// in this assembly that needs the jclass directly.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Hands the base Java.Lang.Object machinery this type's own member cache instead of the
        /// base class's.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Reports the same class handle as class_ref; together with ThresholdType it tells the
        /// base type which Java class and managed type this binding stands for.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// The managed type recorded in _members, which is always ImagePickerConfig because the
        /// class is sealed.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists instead of creating one. The transfer value says
        /// whether this peer takes over, copies or leaves alone the passed reference.
        /// </summary>
        internal ImagePickerConfig(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object through its no-argument constructor. The base call with
        /// IntPtr.Zero leaves the peer without a Java object until the steps below attach one.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe ImagePickerConfig() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "()V";
            // A non-zero Handle means a Java object is already attached to this peer, for example
            // when the Java side created it and activated this managed peer. Returning here avoids
            // creating a second Java instance.
            if (Handle != IntPtr.Zero)
                return;

            // Allocates the Java object for the runtime type without running its constructor yet.
            JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
            // TransferLocalRef hands the new local reference to this peer. The handle must be set
            // before FinishCreateInstance so that the constructor runs on the object this peer
            // owns.
            SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java constructor that matches signature on the object just allocated.
            _members.InstanceMethods.FinishCreateInstance(signature, this, null);
        }

        /// <summary>
        /// Creates the Java object through its 18-parameter constructor. The JNI signature takes
        /// them in the same order as the C# parameters: a mode, three strings, three ints
        /// (arrowColor, limit, theme), five booleans, two lists, a save path, a return mode and two
        /// final booleans.
        /// </summary>
        [Register(".ctor", "(Lcom/renbelio/imagepicker/features/ImagePickerMode;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;IIIZZZZZLjava/util/List;Ljava/util/List;Lcom/renbelio/imagepicker/features/ImagePickerSavePath;Lcom/renbelio/imagepicker/features/ReturnMode;ZZ)V", "")]
        public unsafe ImagePickerConfig(ImagePickerMode mode, string folderTitle, string imageTitle, string doneButtonText, int arrowColor, int limit, int theme, bool isFolderMode, bool isIncludeVideo, bool isOnlyVideo, bool isIncludeAnimation, bool isShowCamera, IList<Image> selectedImages, IList<File> excludedImages, ImagePickerSavePath savePath, ReturnMode returnMode, bool isSaveImage, bool showDoneButtonAlways)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Lcom/renbelio/imagepicker/features/ImagePickerMode;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;IIIZZZZZLjava/util/List;Ljava/util/List;Lcom/renbelio/imagepicker/features/ImagePickerSavePath;Lcom/renbelio/imagepicker/features/ReturnMode;ZZ)V";
            // Same early return as the parameterless constructor when a Java object is already
            // attached.
            if (Handle != IntPtr.Zero)
                return;

            // The three strings and two lists become new Java local references here, before the
            // try, and the finally block deletes every one of them whether the constructor call
            // succeeds or throws.
            IntPtr nativeFolderTitle = JNIEnv.NewString(folderTitle);
            IntPtr nativeImageTitle = JNIEnv.NewString(imageTitle);
            IntPtr nativeDoneButtonText = JNIEnv.NewString(doneButtonText);
            IntPtr nativeSelectedImages = JavaList<Image>.ToLocalJniHandle(selectedImages);
            IntPtr nativeExcludedImages = JavaList<File>.ToLocalJniHandle(excludedImages);
            try
            {
                // Holds one slot per constructor parameter. Each slot's index must match the
                // parameter's position in signature, so adding or reordering a parameter means
                // changing the signature and this array together.
                JniArgumentValue* args = stackalloc JniArgumentValue[18];
                // A null mode is passed as a null Java reference instead of throwing; savePath and
                // returnMode follow the same rule.
                args[0] = new JniArgumentValue(mode == null ? IntPtr.Zero : ((Java.Lang.Object)mode).Handle);
                args[1] = new JniArgumentValue(nativeFolderTitle);
                args[2] = new JniArgumentValue(nativeImageTitle);
                args[3] = new JniArgumentValue(nativeDoneButtonText);
                // Ints and booleans are passed by value and need no reference cleanup.
                args[4] = new JniArgumentValue(arrowColor);
                args[5] = new JniArgumentValue(limit);
                args[6] = new JniArgumentValue(theme);
                args[7] = new JniArgumentValue(isFolderMode);
                args[8] = new JniArgumentValue(isIncludeVideo);
                args[9] = new JniArgumentValue(isOnlyVideo);
                args[10] = new JniArgumentValue(isIncludeAnimation);
                args[11] = new JniArgumentValue(isShowCamera);
                // The list slots hold the converted java.util.List references, not the managed
                // IList objects.
                args[12] = new JniArgumentValue(nativeSelectedImages);
                args[13] = new JniArgumentValue(nativeExcludedImages);
                args[14] = new JniArgumentValue(savePath == null ? IntPtr.Zero : savePath.Handle);
                args[15] = new JniArgumentValue(returnMode == null ? IntPtr.Zero : ((Java.Lang.Object)returnMode).Handle);
                args[16] = new JniArgumentValue(isSaveImage);
                args[17] = new JniArgumentValue(showDoneButtonAlways);

                // Follows the same allocate, attach, then construct order as the parameterless
                // constructor, now with the filled args passed to the Java constructor.
                JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // JNI allows only a limited number of local references per frame, so each
                // temporary string and list reference is freed as soon as the constructor call is
                // over.
                JNIEnv.DeleteLocalRef(nativeFolderTitle);
                JNIEnv.DeleteLocalRef(nativeImageTitle);
                JNIEnv.DeleteLocalRef(nativeDoneButtonText);
                JNIEnv.DeleteLocalRef(nativeSelectedImages);
                JNIEnv.DeleteLocalRef(nativeExcludedImages);
                // These calls keep the managed objects whose handles or converted forms went into
                // args from being collected and finalized while the Java call may still be using
                // them.
                GC.KeepAlive(mode);
                GC.KeepAlive(selectedImages);
                GC.KeepAlive(excludedImages);
                GC.KeepAlive(savePath);
                GC.KeepAlive(returnMode);
            }
        }

        /// <summary>
        /// Each get or set is a JNI call on the Java object, and nothing is cached on the managed
        /// side. The Nonvirtual calls here invoke this class's own Java method directly, without
        /// dispatch to an override.
        /// </summary>
        public unsafe int ArrowColor
        {
            [Register("getArrowColor", "()I", "")]
            get
            {
                // The int comes back as a primitive, so no reference needs releasing.
                return _members.InstanceMethods.InvokeNonvirtualInt32Method("getArrowColor.()I", this, null);
            }
            [Register("setArrowColor", "(I)V", "")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setArrowColor.(I)V", this, args);
            }
        }

        /// <summary>
        /// String properties follow one pattern: the getter turns the returned local reference into
        /// a managed string, and TransferLocalRef releases it; the setter makes a temporary Java
        /// string and deletes it afterwards.
        /// </summary>
        public unsafe string DoneButtonText
        {
            [Register("getDoneButtonText", "()Ljava/lang/String;", "")]
            get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getDoneButtonText.()Ljava/lang/String;", this, null);
                // TransferLocalRef lets GetString free the Java reference after it copies the
                // characters out.
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setDoneButtonText", "(Ljava/lang/String;)V", "")]
            set
            {
                // The Java string is created before the try so that the finally block only deletes
                // a reference that exists.
                IntPtr nativeValue = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeValue);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setDoneButtonText.(Ljava/lang/String;)V", this, args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }
        }

        /// <summary>
        /// Exposes a java.util.List of Java.IO.File as an IList. The getter wraps the returned list
        /// reference, and the setter converts the managed list into a Java list local reference for
        /// the call.
        /// </summary>
        public unsafe IList<File> ExcludedImages
        {
            [Register("getExcludedImages", "()Ljava/util/List;", "")]
            get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getExcludedImages.()Ljava/util/List;", this, null);
                return JavaList<File>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setExcludedImages", "(Ljava/util/List;)V", "")]
            set
            {
                // Converts the managed list into a local Java list reference, which the finally
                // block deletes after the call.
                IntPtr nativeValue = JavaList<File>.ToLocalJniHandle(value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeValue);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setExcludedImages.(Ljava/util/List;)V", this, args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeValue);
                    // Keeps the managed list reachable until the Java call has returned.
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Bound to the Java pair isFolderMode/setFolderMode; the Java getter named is-something
        /// maps to a property without that prefix.
        /// </summary>
        public unsafe bool FolderMode
        {
            [Register("isFolderMode", "()Z", "")]
            get
            {
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("isFolderMode.()Z", this, null);
            }
            [Register("setFolderMode", "(Z)V", "")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setFolderMode.(Z)V", this, args);
            }
        }

        /// <summary>
        /// Same string conversion and cleanup as DoneButtonText, bound to
        /// getFolderTitle/setFolderTitle.
        /// </summary>
        public unsafe string FolderTitle
        {
            [Register("getFolderTitle", "()Ljava/lang/String;", "")]
            get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getFolderTitle.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setFolderTitle", "(Ljava/lang/String;)V", "")]
            set
            {
                IntPtr nativeValue = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeValue);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setFolderTitle.(Ljava/lang/String;)V", this, args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }
        }

        /// <summary>
        /// Same string conversion and cleanup as DoneButtonText, bound to
        /// getImageTitle/setImageTitle.
        /// </summary>
        public unsafe string ImageTitle
        {
            [Register("getImageTitle", "()Ljava/lang/String;", "")]
            get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getImageTitle.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setImageTitle", "(Ljava/lang/String;)V", "")]
            set
            {
                IntPtr nativeValue = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeValue);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setImageTitle.(Ljava/lang/String;)V", this, args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }
        }

        /// <summary>
        /// Boolean flag bound to isIncludeAnimation/setIncludeAnimation; it is also filled by the
        /// isIncludeAnimation constructor argument.
        /// </summary>
        public unsafe bool IncludeAnimation
        {
            [Register("isIncludeAnimation", "()Z", "")]
            get
            {
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("isIncludeAnimation.()Z", this, null);
            }
            [Register("setIncludeAnimation", "(Z)V", "")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setIncludeAnimation.(Z)V", this, args);
            }
        }

        /// <summary>
        /// Boolean flag bound to isIncludeVideo/setIncludeVideo, also set by the isIncludeVideo
        /// constructor argument.
        /// </summary>
        public unsafe bool IncludeVideo
        {
            [Register("isIncludeVideo", "()Z", "")]
            get
            {
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("isIncludeVideo.()Z", this, null);
            }
            [Register("setIncludeVideo", "(Z)V", "")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setIncludeVideo.(Z)V", this, args);
            }
        }

        /// <summary>
        /// The 18-parameter constructor has no language argument, so this setter is the only way
        /// shown here to give the Java object a language string.
        /// </summary>
        public unsafe string Language
        {
            [Register("getLanguage", "()Ljava/lang/String;", "")]
            get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getLanguage.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setLanguage", "(Ljava/lang/String;)V", "")]
            set
            {
                IntPtr nativeValue = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeValue);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setLanguage.(Ljava/lang/String;)V", this, args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }
        }

        /// <summary>
        /// Reads and writes the Java limit int exactly as passed; no range is checked on the
        /// managed side.
        /// </summary>
        public unsafe int Limit
        {
            [Register("getLimit", "()I", "")]
            get
            {
                return _members.InstanceMethods.InvokeNonvirtualInt32Method("getLimit.()I", this, null);
            }
            [Register("setLimit", "(I)V", "")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setLimit.(I)V", this, args);
            }
        }

        /// <summary>
        /// The getter uses GetObject to return a managed wrapper for the Java ImagePickerMode
        /// reference. The setter passes null as a null Java reference.
        /// </summary>
        public unsafe ImagePickerMode Mode
        {
            [Register("getMode", "()Lcom/renbelio/imagepicker/features/ImagePickerMode;", "")]
            get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getMode.()Lcom/renbelio/imagepicker/features/ImagePickerMode;", this, null);
                // TransferLocalRef makes the wrapper take over the returned local reference, so
                // nothing is left to delete here.
                return Java.Lang.Object.GetObject<ImagePickerMode>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setMode", "(Lcom/renbelio/imagepicker/features/ImagePickerMode;)V", "")]
            set
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : ((Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setMode.(Lcom/renbelio/imagepicker/features/ImagePickerMode;)V", this, args);
                }
                finally
                {
                    // Keeps the mode wrapper alive until setMode has returned, since only its raw
                    // handle went into args.
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Boolean flag bound to isOnlyVideo/setOnlyVideo, also set by the isOnlyVideo constructor
        /// argument.
        /// </summary>
        public unsafe bool OnlyVideo
        {
            [Register("isOnlyVideo", "()Z", "")]
            get
            {
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("isOnlyVideo.()Z", this, null);
            }
            [Register("setOnlyVideo", "(Z)V", "")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setOnlyVideo.(Z)V", this, args);
            }
        }

        /// <summary>
        /// Overrides a member of BaseConfig. Unlike the properties above, its calls use
        /// InvokeAbstract, which dispatches virtually on the Java object's class instead of calling
        /// this class's method directly.
        /// </summary>
        public override unsafe ReturnMode ReturnMode
        {
            [Register("getReturnMode", "()Lcom/renbelio/imagepicker/features/ReturnMode;", "")]
            get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeAbstractObjectMethod("getReturnMode.()Lcom/renbelio/imagepicker/features/ReturnMode;", this, null);
                return Java.Lang.Object.GetObject<ReturnMode>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setReturnMode", "(Lcom/renbelio/imagepicker/features/ReturnMode;)V", "")]
            set
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : ((Java.Lang.Object)value).Handle);
                    // A null value reaches Java as a null reference, in the same way as in the
                    // Mode setter.
                    _members.InstanceMethods.InvokeAbstractVoidMethod("setReturnMode.(Lcom/renbelio/imagepicker/features/ReturnMode;)V", this, args);
                }
                finally
                {
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Another BaseConfig override using virtual JNI dispatch, for the isSaveImage/setSaveImage
        /// pair.
        /// </summary>
        public override unsafe bool SaveImage
        {
            [Register("isSaveImage", "()Z", "")]
            get
            {
                return _members.InstanceMethods.InvokeAbstractBooleanMethod("isSaveImage.()Z", this, null);
            }
            [Register("setSaveImage", "(Z)V", "")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeAbstractVoidMethod("setSaveImage.(Z)V", this, args);
            }
        }

        /// <summary>
        /// BaseConfig override for the save path. Its setter reads value.Handle without a cast,
        /// because ImagePickerSavePath is used here as a Java object wrapper with a Handle of its
        /// own.
        /// </summary>
        public override unsafe ImagePickerSavePath SavePath
        {
            [Register("getSavePath", "()Lcom/renbelio/imagepicker/features/ImagePickerSavePath;", "")]
            get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeAbstractObjectMethod("getSavePath.()Lcom/renbelio/imagepicker/features/ImagePickerSavePath;", this, null);
                return Java.Lang.Object.GetObject<ImagePickerSavePath>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setSavePath", "(Lcom/renbelio/imagepicker/features/ImagePickerSavePath;)V", "")]
            set
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeAbstractVoidMethod("setSavePath.(Lcom/renbelio/imagepicker/features/ImagePickerSavePath;)V", this, args);
                }
                finally
                {
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Exposes the Java list of selected Image model objects. The conversion and cleanup are
        /// the same as in ExcludedImages, but the element type is Image instead of File.
        /// </summary>
        public unsafe IList<Image> SelectedImages
        {
            [Register("getSelectedImages", "()Ljava/util/List;", "")]
            get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getSelectedImages.()Ljava/util/List;", this, null);
                return JavaList<Image>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setSelectedImages", "(Ljava/util/List;)V", "")]
            set
            {
                // The managed list is turned into a temporary Java list local reference, which is
                // deleted in finally after setSelectedImages returns.
                IntPtr nativeValue = JavaList<Image>.ToLocalJniHandle(value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeValue);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setSelectedImages.(Ljava/util/List;)V", this, args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeValue);
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Boolean flag bound to isShowCamera/setShowCamera, also set by the isShowCamera
        /// constructor argument.
        /// </summary>
        public unsafe bool ShowCamera
        {
            [Register("isShowCamera", "()Z", "")]
            get
            {
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("isShowCamera.()Z", this, null);
            }
            [Register("setShowCamera", "(Z)V", "")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setShowCamera.(Z)V", this, args);
            }
        }

        /// <summary>
        /// The Java getter here is named getShowDoneButtonAlways, not isShowDoneButtonAlways, and
        /// the registered name must match it exactly or the method lookup fails.
        /// </summary>
        public unsafe bool ShowDoneButtonAlways
        {
            [Register("getShowDoneButtonAlways", "()Z", "")]
            get
            {
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("getShowDoneButtonAlways.()Z", this, null);
            }
            [Register("setShowDoneButtonAlways", "(Z)V", "")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setShowDoneButtonAlways.(Z)V", this, args);
            }
        }

        /// <summary>
        /// Passes the theme int through unchanged in both directions; any meaning of the value is
        /// decided on the Java side.
        /// </summary>
        public unsafe int Theme
        {
            [Register("getTheme", "()I", "")]
            get
            {
                return _members.InstanceMethods.InvokeNonvirtualInt32Method("getTheme.()I", this, null);
            }
            [Register("setTheme", "(I)V", "")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setTheme.(I)V", this, args);
            }
        }

        /// <summary>
        /// Part of the Parcelable contract. It is called through virtual dispatch so that the Java
        /// object's own implementation answers.
        /// </summary>
        [Register("describeContents", "()I", "")]
        public unsafe int DescribeContents()
        {
            return _members.InstanceMethods.InvokeAbstractInt32Method("describeContents.()I", this, null);
        }

        [Register("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
        public unsafe void WriteToParcel(Parcel @out, [GeneratedEnum] ParcelableWriteFlags flags)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                // A null parcel is passed as a null Java reference; what then happens depends on
                // the Java method.
                args[0] = new JniArgumentValue(@out == null ? IntPtr.Zero : ((Java.Lang.Object)@out).Handle);
                args[1] = new JniArgumentValue((int)flags);
                _members.InstanceMethods.InvokeAbstractVoidMethod("writeToParcel.(Landroid/os/Parcel;I)V", this, args);
            }
            finally
            {
                // Keeps the Parcel wrapper alive until the Java write has finished with its
                // handle.
                GC.KeepAlive(@out);
            }
        }

        /// <summary>
        /// Wraps the Java nested class ImagePickerConfig$Companion. With only an internal wrapping
        /// constructor, managed code can only obtain one from an existing Java reference, and no
        /// members of it are exposed here.
        /// </summary>
        [Register("com/renbelio/imagepicker/features/ImagePickerConfig$Companion", DoNotGenerateAcw = true)]
        public sealed class Companion : Java.Lang.Object
        {
            /// <summary>
            /// A separate member cache for the nested Java class, distinct from the outer class's
            /// _members.
            /// </summary>
            private static readonly JniPeerMembers _members = new XAPeerMembers("com/renbelio/imagepicker/features/ImagePickerConfig$Companion", typeof(Companion));

            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            internal Companion(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }

        /// <summary>
        /// Wraps the Java Parcelable creator for this configuration, so that Android can rebuild
        /// ImagePickerConfig objects from a Parcel and allocate typed arrays of them.
        /// </summary>
        [Register("com/renbelio/imagepicker/features/ImagePickerConfig$Creator", DoNotGenerateAcw = true)]
        public sealed class Creator : Java.Lang.Object, IParcelableCreator, IJavaObject, IDisposable, IJavaPeerable
        {
            /// <summary>
            /// The creator's own member cache, keyed by the $Creator class name.
            /// </summary>
            private static readonly JniPeerMembers _members = new XAPeerMembers("com/renbelio/imagepicker/features/ImagePickerConfig$Creator", typeof(Creator));

            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an existing Java creator reference; the transfer value sets how ownership of
            /// that reference is handled.
            /// </summary>
            internal Creator(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Creates a Java creator with the same early-return, allocate, attach and construct
            /// sequence as the outer parameterless constructor.
            /// </summary>
            [Register(".ctor", "()V", "")]
            public unsafe Creator() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                const string signature = "()V";
                if (Handle != IntPtr.Zero)
                    return;

                JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, null);
            }

            /// <summary>
            /// The Java method returns an ImagePickerConfig, but the result is typed as
            /// Java.Lang.Object here to match the IParcelableCreator signature, so callers must
            /// convert it to the configuration type themselves.
            /// </summary>
            [Register("createFromParcel", "(Landroid/os/Parcel;)Lcom/renbelio/imagepicker/features/ImagePickerConfig;", "")]
            public unsafe Java.Lang.Object CreateFromParcel(Parcel parcel)
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(parcel == null ? IntPtr.Zero : ((Java.Lang.Object)parcel).Handle);
                    JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("createFromParcel.(Landroid/os/Parcel;)Lcom/renbelio/imagepicker/features/ImagePickerConfig;", this, args);
                    // TransferLocalRef hands the returned local reference to the new wrapper.
                    return Java.Lang.Object.GetObject<Java.Lang.Object>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Keeps the Parcel wrapper alive while the Java side reads from it.
                    GC.KeepAlive(parcel);
                }
            }

            /// <summary>
            /// Asks the Java creator for an array for size elements, as the Parcelable contract
            /// requires.
            /// </summary>
            [Register("newArray", "(I)[Lcom/renbelio/imagepicker/features/ImagePickerConfig;", "")]
            public unsafe Java.Lang.Object[] NewArray(int size)
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(size);
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("newArray.(I)[Lcom/renbelio/imagepicker/features/ImagePickerConfig;", this, args);
                // GetArray builds a managed ImagePickerConfig array from the returned Java array
                // and frees the local reference. It is returned as Java.Lang.Object[] through
                // array covariance, and its length is whatever the Java newArray produced for
                // size.
                Java.Lang.Object[] configs = (ImagePickerConfig[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(ImagePickerConfig));
                return configs;
            }
        }
    }
}
