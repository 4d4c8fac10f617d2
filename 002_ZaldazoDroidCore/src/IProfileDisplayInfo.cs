using System;

namespace Zaldazo.Droid.Core
{
	/// <summary>
	/// For all views to implement so they are more dynamic to implement cross platform
	/// </summary>
	public interface IProfileDisplayInfo
	{
        /// <summary>
        /// Read-only, so each view supplies its own fixed display mode.
        /// </summary>
        public ProfileDisplayMode DisplayMode { get; }

        /// <summary>
        /// For all objects that constitute a supplementary header.
        /// </summary>
        public Type SupplementaryHeaderViewClass { get; }

        /// <summary>
        /// Key given with the header view class to tell headers apart.
        /// </summary>
        public string SupplementaryHeaderViewKey { get; }
	}
}
