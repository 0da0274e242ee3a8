/*
 * Hit-test flags and the message code used to ask a tree view which part lies under a point.
 */
using System;


namespace AntiMalwareToolkit.Helpers.Windows
{
    [Flags]
    internal enum TreeViewHit
    {
        NoWhere = 0x1,
        OnItemIcon = 0x2,
        OnItemLabel = 0x4,
        OnItemIndent = 0x8,
        OnItemButton = 0x10,
        OnItemRight = 0x20,
        OnItemStateIcon = 0x40,
        /// <summary>
        /// Combines OnItemIcon, OnItemLabel and OnItemStateIcon: 0x2 | 0x4 | 0x40 = 0x46.
        /// </summary>
        OnItem = 0x46,
        Above = 0x100,
        Below = 0x200,
        ToRight = 0x400,
        ToLeft = 0x800,
    }

    internal enum TreeViewMessage
    {
        First = 0x1100,
        /// <summary>
        /// Works out to 0x1100 + 17 = 0x1111.
        /// </summary>
        HitTest = (TreeViewMessage.First + 17),
    }
}
