/*
 * Binds a list of MenuItem entries to popup rows in a RecyclerView. Each row gets an icon chosen
 * by MenuType and the item's title. The adapter hands every view holder a lambda along with the
 * same list. On a tap, the holder reads the item at its LayoutPosition, and the lambda records
 * RowIndex and raises MenuClicked. MenuClicked is called without a null check, so it must be
 * assigned before any row can be tapped.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Android.Views;

namespace Zaldazo.Droid.Core.Common
{
    public class PopupAdapter : RecyclerView.Adapter
    {
        public System.Action<MenuItem> MenuClicked;
        private IList<MenuItem> list;
        Context context;
        /// <summary>
        /// Stays -1 until a row is tapped. It is set with IndexOf, so when items are duplicated it
        /// holds the first match.
        /// </summary>
        private int RowIndex = -1;

        public PopupAdapter(IList<MenuItem> list, Context context)
        {
            this.list = list;
            this.context = context;
        }

        public override int ItemCount
        {
            get
            {
                return list.Count;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                var holderObj = holder as PopupViewHolder;
                // Types other than Forward, Copy and Save leave the image as the layout or an
                // earlier bind of a recycled row left it.
                if (list[position].Type == MenuType.Forward)
                {
                    holderObj.Image.SetImageResource(Resource.Drawable.forward);
                }
                else if (list[position].Type == MenuType.Copy)
                {
                    holderObj.Image.SetImageResource(Resource.Drawable.copy);
                }
                else if (list[position].Type == MenuType.Save)
                {
                    holderObj.Image.SetImageResource(Resource.Drawable.save);
                }

                holderObj.MessageText.Text = list[position].MenuTitle;

                // Every row gets the same background, whatever its type.
                holder.ItemView.SetBackgroundColor(Color.WhiteSmoke);
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new PopupViewHolder(LayoutInflater.From(parent.Context)
                .Inflate(Resource.Layout.popup_menu_item, parent, false), (MenuItem item) =>
                {
                    RowIndex = list.IndexOf(item);
                    MenuClicked(item);
                }, list);
        }
    }

    public class PopupViewHolder : RecyclerView.ViewHolder
    {
        public ImageView Image { get; private set; }
        public TextView MessageText { get; private set; }

        private System.Action<MenuItem> MenuClicked;
        private IList<MenuItem> menuList;

        public PopupViewHolder(View itemView, System.Action<MenuItem> action, IList<MenuItem> list) : base(itemView)
        {
            try
            {
                this.menuList = list;
                Image = itemView.FindViewById<ImageView>(Resource.Id.menu_icon);
                MessageText = itemView.FindViewById<TextView>(Resource.Id.menu_title);
                MenuClicked = action;
                // Removing the handler before adding it keeps exactly one subscription on the
                // view.
                itemView.Click -= ItemView_Click;
                itemView.Click += ItemView_Click;
                FontHelper.SetCustomFont(MessageText, "Regular");
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }

        }

        void ItemView_Click(object sender, EventArgs e)
        {
            // LayoutPosition indexes the same list the adapter binds from, so the item passed on
            // matches the row that was tapped.
            MenuClicked?.Invoke(menuList[LayoutPosition]);
        }
    }
}
