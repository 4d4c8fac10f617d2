using System.Collections.Generic;

namespace Zaldazo.Droid.Core
{
    public static class CollectionExtensions
    {
        /// <summary>
        /// The number of items, with a null collection counted as empty.
        /// </summary>
        public static int NullableCount<T>(this ICollection<T> collection)
        {
            return collection?.Count ?? 0;
        }
    }
}
