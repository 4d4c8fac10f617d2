/*
 * Defines an internal attribute holding one nullability byte for a whole class, struct, interface,
 * delegate or method, as its AttributeUsage targets show. It appears at most once per target and
 * is not inherited.
 */
namespace System.Runtime.CompilerServices {
    [AttributeUsage (AttributeTargets.Class | AttributeTargets.Delegate | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Struct, AllowMultiple = false, Inherited = false)]
    internal sealed class NullableContextAttribute : Attribute
    {
        public readonly byte Flag;

        public NullableContextAttribute (byte g) {
            Flag = g;
        }
    }
}
