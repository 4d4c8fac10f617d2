/*
 * Defines an internal attribute that records nullability as a byte array, one entry per type
 * position. It also has a constructor for the single-byte case.
 */
using System;

namespace System.Runtime.CompilerServices {
    [AttributeUsage (AttributeTargets.Class | AttributeTargets.Event | AttributeTargets.Field | AttributeTargets.GenericParameter | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    internal sealed class NullableAttribute : Attribute
    {
        public readonly byte[] NullableFlags;

        /// <summary>
        /// Wraps one byte in a one-element array, so readers see the same array form as with the
        /// other constructor.
        /// </summary>
        public NullableAttribute (byte g) {
            NullableFlags = new byte[] { g };
        }

        /// <summary>
        /// Keeps the caller's array itself rather than a copy, so later changes to that array show
        /// through NullableFlags.
        /// </summary>
        public NullableAttribute (byte[] g) {
            NullableFlags = g;
        }
    }
}
