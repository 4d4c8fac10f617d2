// Stand-in for the Flexbox binding (namespace Android.Flexbox): a RecyclerView layout manager that wraps items
// into lines like CSS flexbox, with the direction and justification constants.
using System;
using Android.Content;
using AndroidX.RecyclerView.Widget;

namespace Android.Flexbox
{
    public static class FlexDirection
    {
        public const int Row = 0;
        public const int RowReverse = 1;
        public const int Column = 2;
        public const int ColumnReverse = 3;
    }

    public static class JustifyContent
    {
        public const int FlexStart = 0;
        public const int FlexEnd = 1;
        public const int Center = 2;
        public const int SpaceBetween = 3;
        public const int SpaceAround = 4;
        public const int SpaceEvenly = 5;
    }

    public class FlexboxLayoutManager : RecyclerView.LayoutManager
    {
        readonly Context context;

        public FlexboxLayoutManager(Context context)
        {
            this.context = context;
        }

        /// <summary>The main axis, one of the FlexDirection values.</summary>
        public int FlexDirection { get; set; } = Flexbox.FlexDirection.Row;

        /// <summary>How items are spread along the main axis, one of the JustifyContent values.</summary>
        public int JustifyContent { get; set; } = Flexbox.JustifyContent.FlexStart;

        public override RecyclerView.LayoutParams GenerateDefaultLayoutParams()
        {
            return new RecyclerView.LayoutParams(RecyclerView.LayoutParams.WrapContent, RecyclerView.LayoutParams.WrapContent);
        }
    }
}
