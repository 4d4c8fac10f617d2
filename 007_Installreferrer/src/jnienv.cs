/*
 * Declares the delegate types that fix the native signatures of the JNI callbacks. Each name lists
 * the parameter kinds and then, after the final underscore, the return kind, so _PPLLI_V takes two
 * pointers, two references and an int and returns void.
 */
using System;
using Android.Runtime;

using IntPtr = System.IntPtr;

[assembly: LinkerSafe ()]

delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);
delegate void _JniMarshal_PPLLI_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, int p2);
delegate int _JniMarshal_PPLLJJ_I (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, long p2, long p3);
delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
delegate bool _JniMarshal_PPL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0);
delegate int _JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);
delegate long _JniMarshal_PP_J (IntPtr jnienv, IntPtr klass);
delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);
