/*
 * Defines an internal attribute that stores nullable-annotation flags as a byte array, built from
 * either one byte or a whole array.
 */
using System;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage (AttributeTargets.Class | AttributeTargets.Event | AttributeTargets.Field | AttributeTargets.GenericParameter | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    internal sealed class NullableAttribute : Attribute
    {
        public readonly byte[] NullableFlags;

        /// <summary>
        /// A single byte is wrapped in a one-element array, so NullableFlags is an array either
        /// way.
        /// </summary>
        public NullableAttribute (byte e) { NullableFlags = new byte[] { e }; }
        /// <summary>
        /// The given array reference is stored as is, not copied.
        /// </summary>
        public NullableAttribute (byte[] e) { NullableFlags = e; }
    }
}
