/*
 * Lets rows of a credit card list be swiped away. A red background and a delete icon are drawn in
 * the strip the row uncovers. The constructor loads the icon and paints, and GetMovementFlags
 * decides per row whether movement is allowed at all. OnChildDrawOver paints each swipe frame.
 * OnSwiped asks EditCreditCardsAdapter to remove the swiped position. Dragging never reorders
 * rows, because OnMove always returns false.
 */
using System;
namespace Zaldazo.UserApp.Droid
{
    using Android.Content;
    using Android.Graphics;
    using Android.Graphics.Drawables;
    using Android.Views;
    using AndroidX.RecyclerView.Widget;
    using Zaldazo.Droid.Core;
    using System;
    using System.Collections.Generic;

    internal class SwipeToDeleteCallback : ItemTouchHelper.SimpleCallback
    {
        View v;
        private List<CreditCardData> mEmails = null;
        Context context;
        private Drawable deleteIcon;
        private int intrinsicWidth;
        private int intrinsicHeight;
        private ColorDrawable background;
        private Color backgroundColor;
        /// <summary>
        /// Drawing with a Clear-mode paint erases pixels to transparent instead of painting a
        /// color.
        /// </summary>
        private Paint clearPaint;
        private EditCreditCardsAdapter mAdapter;
        private RecyclerView recyclerView;

        public SwipeToDeleteCallback(int dragDirs, int swipeDirs, Context context): base(dragDirs, swipeDirs)
        {
            try
            {
                this.context=context;
                deleteIcon = AndroidX.Core.Content.ContextCompat.GetDrawable(context, Resource.Drawable.ic_baseline_delete_24);

                intrinsicWidth = deleteIcon.IntrinsicWidth;
                intrinsicHeight = deleteIcon.IntrinsicHeight;
                background = new ColorDrawable();
                backgroundColor = Color.ParseColor("#f44336");
                clearPaint = new Paint();
                clearPaint.SetXfermode(new PorterDuffXfermode(PorterDuff.Mode.Clear));
            }
            catch (Exception exception)
            {
                Logger.LogException(exception);

            }
        }

        /// <summary>
        /// Only this constructor sets mAdapter. Built with the other one, OnSwiped removes nothing.
        /// </summary>
        public SwipeToDeleteCallback(int dragDirs, int swipeDirs, Context context, EditCreditCardsAdapter mRecyclerView, RecyclerView recyclerView) : this(dragDirs, swipeDirs, context)
        {
            try
            {
                this.context=context;
                mAdapter = mRecyclerView;
                this.recyclerView=recyclerView;
               
                deleteIcon = AndroidX.Core.Content.ContextCompat.GetDrawable(context, Resource.Drawable.ic_baseline_delete_24);

                intrinsicWidth = deleteIcon.IntrinsicWidth;
                intrinsicHeight = deleteIcon.IntrinsicHeight;
                background = new ColorDrawable();
                backgroundColor = Color.ParseColor("#f44336");
                clearPaint = new Paint();
                clearPaint.SetXfermode(new PorterDuffXfermode(PorterDuff.Mode.Clear));
            }
            catch (Exception exception)
            {
                Logger.LogException(exception);

            }
        }

        public override int GetMovementFlags(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder)
        {
            try
            {

                // A row at adapter position 10 gets no movement flags, so it can be neither swiped
                // nor dragged.
                if (viewHolder.AdapterPosition == 10)
                {
                    return 0;
                }
                // While EditCreditCardsActivity is in edit mode, no row can be swiped. If the
                // context is not that activity, the cast yields null, the exception is logged, and
                // the base flags apply.
                if ((context as EditCreditCardsActivity).isEditMode)
                {
                    return 0;
                }
            }
            catch (Exception exception)
            {
                Logger.LogException(exception);
            }
            return base.GetMovementFlags(recyclerView, viewHolder);
        }

        public override void OnChildDraw(Canvas c, RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, float dX, float dY, int actionState, bool isCurrentlyActive)
        {
            base.OnChildDraw(c, recyclerView, viewHolder, dX, dY, actionState, isCurrentlyActive);
        }

        public override bool OnMove(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, RecyclerView.ViewHolder target)
        {
            return false;
        }

        public override void OnChildDrawOver(Canvas c, RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, float dX, float dY, int actionState, bool isCurrentlyActive)
        {
            try
            {

                View itemView = viewHolder.ItemView;
                int itemHeight = itemView.Bottom - itemView.Top;
                int itemWidth = itemView.Height;

                int iconHeight = deleteIcon.IntrinsicHeight;
                // When the row is at rest and not being touched, that area is cleared and nothing
                // red is drawn.
                if (isCurrentlyActive==false && dX==0)
                {
                    clearCanvas(c, itemView.Right + dX, itemView.Top, itemView.Right, itemView.Bottom);
                    base.OnChildDrawOver(c, recyclerView, viewHolder, dX, dY, actionState, isCurrentlyActive);
                    return;
                }

                background.Color = backgroundColor;
                if (dX > 0) // Swiping to the right
                {
                    // The icon is centered vertically and inset from the edge by the same margin.
                    // For a 120 px row at top 100 with a 48 px icon, the margin is 36, so the icon
                    // spans y 136 to 184.
                    int iconTop = itemView.Top + (itemHeight - intrinsicHeight) / 2;
                    int iconMargin = (itemHeight - intrinsicHeight) / 2;
                    int iconLeft = itemView.Left + iconMargin;
                    int iconRight = itemView.Left + iconMargin + intrinsicWidth;
                    int iconBottom = iconTop + intrinsicHeight;

                    // The right-swipe background runs from the row's left edge to x = dX.
                    background.SetBounds(itemView.Left, itemView.Top, (int)dX, itemView.Bottom);
                    deleteIcon.SetBounds(iconLeft, iconTop, iconRight, iconBottom);
                }
                else // Swiping to the left
                {
                    int iconTop = itemView.Top + (itemHeight - intrinsicHeight) / 2;
                    int iconMargin = (itemHeight - intrinsicHeight) / 2;
                    // For a row ending at x 1080, a 48 px icon and a margin of 36, the icon spans
                    // x 996 to 1044.
                    int iconLeft = itemView.Right - iconMargin - intrinsicWidth;
                    int iconRight = itemView.Right - iconMargin;
                    int iconBottom = iconTop + intrinsicHeight;

                    // A left swipe has a negative dX. With dX of -300, the red strip covers x 780
                    // to 1080.
                    background.SetBounds(itemView.Right + (int)dX, itemView.Top, itemView.Right, itemView.Bottom);
                    deleteIcon.SetBounds(iconLeft, iconTop, iconRight, iconBottom);
                }

                background.Draw(c);
                // The clip hides whatever part of the icon lies outside the uncovered strip, so a
                // short swipe shows only a slice of it. Restore removes the clip before the base
                // call.
                c.Save();
                if (dX > 0) // Swiping to the right
                {
                    c.ClipRect(itemView.Left, itemView.Top, (int)dX, itemView.Bottom);
                }
                else // Swiping to the left
                {
                    c.ClipRect(itemView.Right + (int)dX, itemView.Top, itemView.Right, itemView.Bottom);
                }
                deleteIcon.Draw(c);

                c.Restore();
            }
            catch (Exception exception)
            {

                Logger.LogException(exception);
            }
            // Reached after the normal path or after a logged exception, so the base drawing still
            // runs once.
            base.OnChildDrawOver(c, recyclerView, viewHolder, dX, dY, actionState, isCurrentlyActive);
        }

        private void clearCanvas(Canvas c, float v, float top, float right, float bottom)
        {
            // Erases the given rectangle to transparency with clearPaint.
            c.DrawRect(v, top, right, bottom, clearPaint);
        }

        public override void OnSwiped(RecyclerView.ViewHolder viewHolder, int direction)
        {
            try
            {
                if (mAdapter != null)
                {
                    // The row is removed at the holder's current adapter position.
                    mAdapter.RemoveItem(viewHolder.AdapterPosition);
                }
            }
            catch (Exception exception)
            {
                Logger.LogException(exception);
            }
        }
        public override void ClearView(RecyclerView recyclerView,RecyclerView.ViewHolder viewHolder)
        {
            base.ClearView(recyclerView, viewHolder);
        }
    }
}
