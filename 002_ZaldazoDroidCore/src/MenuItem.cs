/*
 * Describes a menu entry by its type, numeric id and title.
 */
using System;

namespace Zaldazo.Droid.Core
{
    public class MenuItem
    {
        public MenuType Type { get; set; }
        public int MenuId { get; set; }
        public string MenuTitle { get; set; }

    }
}
