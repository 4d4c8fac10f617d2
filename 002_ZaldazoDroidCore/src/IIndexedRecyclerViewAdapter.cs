using System.Collections.Generic;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    ///  Interface that should be implemented by RecyclerView.Adapter <br/>
    ///  that is meant to show sections(e.g: Alphabetical header sections) <br/>
    ///  that can then be scrolled to.
    /// </summary>
    public interface IIndexedRecyclerViewAdapter
    {
        /// <summary>
        /// Should retrieve a dictionary of <br/>
        /// 1) section headers e.g: AlphabeticalHeaders (or some other pattern to locate sections) <br/>
        /// 2) Index of items according to this pattern
        /// </summary>
        public Dictionary<string /*e.g AlphabeticalHeaders or any other primary key that identifies the section*/, int /* index of section */> GetMapIndex();
    }
}
