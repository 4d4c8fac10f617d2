/*
 * Defines an internal attribute that holds one nullable-context byte flag, for the classes,
 * delegates, interfaces, methods and structs listed in its AttributeUsage.
 */
using System;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage (AttributeTargets.Class | AttributeTargets.Delegate | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Struct, AllowMultiple = false, Inherited = false)]
    internal sealed class NullableContextAttribute : Attribute
    {
        public readonly byte Flag;

        public NullableContextAttribute (byte e) { Flag = e; }
    }
}
