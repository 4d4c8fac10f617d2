/*
 * A generic adapter for a sticky-header list that also serves as a section indexer. The caller
 * supplies the functions that build row views, plus section arrays that must line up with the
 * order of the items. Headers are derived only when T is DoctorListingDto, from the specialty
 * title in the current language. For any other T, each row gets its own header id and an empty
 * header text. The parameterless constructor leaves every field null, so Count and the indexers
 * need Items to be set first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Zaldazo.Backend.Service.ServiceModel.Types;
namespace Zaldazo.Droid.Core.Common
{
    /// <summary>
    /// Derives from Java.Lang.Object so it can be stored in a view's Tag and recovered when the
    /// header view is recycled.
    /// </summary>
    public class StickyHeaderViewHolder : Java.Lang.Object
    {
        public TextView Text1 { get; set; }
    }

    public class StickyViewHolder : Java.Lang.Object
    {

        public TextView Text { get; set; }
    }

    public class StickyGenericAdapter<T> : BaseAdapter<T>, com.refractored.components.stickylistheaders.IStickyListHeadersAdapter, ISectionIndexer
    {
        private List<T> _Items;
        public List<T> Items
        {
            get
            {
                return _Items;
            }
            set
            {
                // Clears the old list before taking the new one. If the caller passes the same
                // instance back, it is kept as is.
                if (_Items != null && !ReferenceEquals(_Items, value))
                {
                    _Items.Clear();
                    _Items = null;
                }
                _Items = value;
                // Refreshes the list after every assignment, including when the same instance is
                // assigned again.
                NotifyDataSetChanged();
            }
        }

        public int[] m_SectionIndices;
        public string[] m_SectionHeaders;
        private LayoutInflater m_Inflater;
        private Context m_Context;
        private Java.Lang.Object[] m_SectionLettersLang;

        private Func<View, ViewGroup, T, View> _GetView;

        private Func<View, View> _Inflate;

        public StickyGenericAdapter(Context context, int[] sectionIndices, string[] sectionHeaders, Java.Lang.Object[] sectionLettersLang, List<T> items, Func<View, View> inflate, Func<View, ViewGroup, T, View> getView)
        {
            m_Context = context;
            m_Inflater = LayoutInflater.From(context);
            m_SectionIndices = sectionIndices;
            m_SectionHeaders = sectionHeaders;
            m_SectionLettersLang = sectionLettersLang;
            _Items = items;
            _GetView = getView;
            _Inflate = inflate;
        }

        public StickyGenericAdapter() : base()
        {

        }

        public override int Count
        {
            get
            {
                return _Items.Count;
            }
        }

        public override T this[int position]
        {
            get { return _Items[position]; }
        }

        #region IStickyListHeadersAdapter

        /// <summary>
        /// Rows with the same specialty title get the same header index and are grouped under one
        /// header. The title is picked in Arabic, then Turkish, then English. A title missing from
        /// m_SectionHeaders gives -1.
        /// </summary>
        public long GetHeaderId(int position)
        {
            if (typeof(T).Equals(typeof(DoctorListingDto)))
            {
                var obj = _Items[position] as DoctorListingDto;
                return m_SectionHeaders.ToList().IndexOf(Globalization.isArabic ? obj.SpecialtyTitle_ar : Globalization.isTurkish ? obj.SpecialtyTitle_tr : obj.SpecialtyTitle_en);
            }
            return position;
        }

        public View GetHeaderView(int position, View convertView, ViewGroup parent)
        {
            StickyHeaderViewHolder holder = null;

            // Only a new header view is inflated and tagged. Recycled views reuse the holder
            // stored in their Tag.
            if (convertView == null)
            {
                holder = new StickyHeaderViewHolder();
                convertView = m_Inflater.Inflate(Resource.Layout.sticky_list_header, parent, false);
                holder.Text1 = convertView.FindViewById<TextView>(Resource.Id.stickyListtext1);
                FontHelper.SetCustomFont(holder.Text1, "Medium");
                convertView.Tag = holder;
            }
            else
            {
                holder = convertView.Tag as StickyHeaderViewHolder;
            }

            string headerText = string.Empty;
            if (typeof(T).Equals(typeof(DoctorListingDto)))
            {
                var obj = _Items[position] as DoctorListingDto;
                headerText = Globalization.isArabic ? obj.SpecialtyTitle_ar : Globalization.isTurkish ? obj.SpecialtyTitle_tr : obj.SpecialtyTitle_en;
            }

            holder.Text1.Text = headerText;


            return convertView;
        }

        public override Java.Lang.Object GetItem(int position)
        {
            // The as cast returns null for any T that is not a Java object.
            return _Items[position] as Java.Lang.Object;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// The inflate function receives null here, since it is called only when no view is
        /// available to recycle. The result then goes through the caller's binding function.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            if (convertView == null)
            {
                convertView = _Inflate(convertView);
            }
            var itemView = _GetView(convertView, parent, this[position]);
            return itemView;
        }

        #endregion

        #region ISectionIndexer

        /// <summary>
        /// Clamps out-of-range sections. For example, with 3 section starts, section 5 becomes 2
        /// and section -1 becomes 0.
        /// </summary>
        public int GetPositionForSection(int section)
        {
            if (section >= m_SectionIndices.Length)
                section = m_SectionIndices.Length - 1;
            else if (section < 0)
                section = 0;

            return m_SectionIndices[section];
        }

        /// <summary>
        /// Returns the section before the first start that lies past the position. With starts [0,
        /// 4, 9], position 5 gives 1 and position 12 gives 2. A position before the first start
        /// gives -1.
        /// </summary>
        public int GetSectionForPosition(int position)
        {
            for (int i = 0; i < m_SectionIndices.Length; i++)
            {
                if (position < m_SectionIndices[i])
                    return i - 1;
            }
            return m_SectionIndices.Length - 1;
        }

        public Java.Lang.Object[] GetSections()
        {
            return m_SectionLettersLang;
        }

        #endregion

    }
}
