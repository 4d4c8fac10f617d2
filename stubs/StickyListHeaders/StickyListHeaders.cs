// Stand-in for the StickyListHeaders binding (namespace com.refractored.components.stickylistheaders): a list
// view whose section headers stay at the top while scrolling, and the adapter contract that supplies the
// headers. The stand-in hosts a plain ListView that shows the adapter's rows and reports item clicks.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace com.refractored.components.stickylistheaders
{
    public interface IStickyListHeadersAdapter : IListAdapter
    {
        /// <summary>Rows with the same header id share one header.</summary>
        long GetHeaderId(int position);

        View GetHeaderView(int position, View convertView, ViewGroup parent);
    }

    public class StickyListHeadersListView : FrameLayout
    {
        readonly ListView list;
        IStickyListHeadersAdapter adapter;

        public StickyListHeadersListView(Context context) : this(context, null)
        {
        }

        public StickyListHeadersListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            list = new ListView(context);
            AddView(list);
        }

        public StickyListHeadersListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public IStickyListHeadersAdapter Adapter
        {
            get { return adapter; }
            set
            {
                adapter = value;
                if (list != null)
                    list.Adapter = value;
            }
        }

        public AdapterView.IOnItemClickListener OnItemClickListener
        {
            get { return list?.OnItemClickListener; }
            set
            {
                if (list != null)
                    list.OnItemClickListener = value;
            }
        }
    }
}
