/*
 * Delegate shape for void JNI callbacks taking the environment, the receiver and one reference
 * argument.
 */
using System;

internal delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
