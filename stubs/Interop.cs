// A stand-in for the part of AutoCAD's COM interop that the plug-in calls; it is not AutoCAD.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Interop.Common;

namespace Autodesk.AutoCAD.Interop
{
    public class AcadApplication
    {
        public AcadApplication()
        {
            MenuGroups = new AcadMenuGroups(MenuBar);
        }

        /// <summary>
        /// The menus on the application's menu bar, in order.
        /// </summary>
        public List<AcadPopupMenu> MenuBar { get; } = new List<AcadPopupMenu>();

        public AcadMenuGroups MenuGroups { get; private set; }
    }
}

namespace Autodesk.AutoCAD.Interop.Common
{
    public class AcadMenuGroups
    {
        private readonly List<AcadMenuGroup> groups = new List<AcadMenuGroup>();

        internal AcadMenuGroups(List<AcadPopupMenu> menuBar)
        {
            groups.Add(new AcadMenuGroup(menuBar));
        }

        public AcadMenuGroup Item(int index)
        {
            return groups[index];
        }
    }

    public class AcadMenuGroup
    {
        internal AcadMenuGroup(List<AcadPopupMenu> menuBar)
        {
            Menus = new AcadPopupMenus(menuBar);
        }

        public AcadPopupMenus Menus { get; private set; }
    }

    /// <summary>
    /// Every menu made in the group, whether it is on the menu bar or not.
    /// </summary>
    public class AcadPopupMenus
    {
        private readonly List<AcadPopupMenu> menus = new List<AcadPopupMenu>();
        private readonly List<AcadPopupMenu> menuBar;

        internal AcadPopupMenus(List<AcadPopupMenu> menuBar)
        {
            this.menuBar = menuBar;
        }

        public int Count
        {
            get { return menus.Count; }
        }

        public AcadPopupMenu Item(int index)
        {
            return menus[index];
        }

        public AcadPopupMenu Add(string menuName)
        {
            AcadPopupMenu menu = new AcadPopupMenu(menuName, menuBar);
            menus.Add(menu);
            return menu;
        }
    }

    public class AcadPopupMenu
    {
        private readonly List<object> entries = new List<object>();
        private readonly List<AcadPopupMenu> menuBar;

        internal AcadPopupMenu(string name, List<AcadPopupMenu> menuBar)
        {
            Name = name;
            this.menuBar = menuBar;
        }

        public string Name { get; private set; }

        public int Count
        {
            get { return entries.Count; }
        }

        public bool OnMenuBar
        {
            get { return menuBar.Contains(this); }
        }

        /// <summary>
        /// This stub drops the label and the macro, unlike AutoCAD, whose new item keeps them, so
        /// only the number of entries can be checked here.
        /// </summary>
        public AcadPopupMenuItem AddMenuItem(int index, string label, string macro)
        {
            return Insert(index, new AcadPopupMenuItem());
        }

        public AcadPopupMenuItem AddSeparator(int index)
        {
            return Insert(index, new AcadPopupMenuItem());
        }

        public AcadPopupMenu AddSubMenu(int index, string label)
        {
            return Insert(index, new AcadPopupMenu(label, menuBar));
        }

        /// <summary>
        /// Puts the menu at slot index of the menu bar; a slot past the end appends.
        /// </summary>
        public void InsertInMenuBar(int index)
        {
            menuBar.Insert(Math.Min(index, menuBar.Count), this);
        }

        public void RemoveFromMenuBar()
        {
            menuBar.Remove(this);
        }

        private T Insert<T>(int index, T entry)
        {
            entries.Insert(Math.Min(index, entries.Count), entry);
            return entry;
        }
    }

    public class AcadPopupMenuItem
    {
        public string HelpString { get; set; }
    }
}
