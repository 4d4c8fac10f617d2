// The JNI marshal delegates this binding's callbacks use. The Xamarin.Android build generates them into
// each binding assembly; they are written here because the generated file is not part of the tree.
using System;

internal delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
