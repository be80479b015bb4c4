// A stand-in for the part of AutoCAD's ribbon API that the plug-in calls; it is not AutoCAD.
// Images and orientation are kept as object, so that the stand-in itself needs no WPF.
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Autodesk.Windows;

namespace Autodesk.Windows
{
    public static class ComponentManager
    {
        /// <summary>
        /// Null until the host makes its ribbon.
        /// </summary>
        public static RibbonControl Ribbon { get; internal set; }

        public static event EventHandler<RibbonItemEventArgs> ItemInitialized;

        internal static void RaiseItemInitialized()
        {
            ItemInitialized?.Invoke(null, new RibbonItemEventArgs());
        }
    }

    public class RibbonItemEventArgs : EventArgs
    {
    }

    public class RibbonControl
    {
        public bool IsEnabled { get; set; } = true;

        public bool IsVisible { get; set; } = true;

        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();
    }

    public class RibbonTab
    {
        public string Title { get; set; }

        public string Id { get; set; }

        public bool IsActive { get; set; }

        public bool IsEnabled { get; set; } = true;

        public bool IsVisible { get; set; } = true;

        public List<RibbonPanel> Panels { get; } = new List<RibbonPanel>();
    }

    public class RibbonPanel
    {
        public RibbonPanelSource Source { get; set; }
    }

    public class RibbonPanelSource
    {
        public string Title { get; set; }

        public List<RibbonButton> Items { get; } = new List<RibbonButton>();
    }

    public enum RibbonItemSize
    {
        Large
    }

    public class RibbonButton
    {
        public string Text { get; set; }

        public bool ShowText { get; set; }

        public RibbonItemSize Size { get; set; }

        public object Orientation { get; set; }

        public object Image { get; set; }

        public object LargeImage { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }

        public object CommandParameter { get; set; }

        public ICommand CommandHandler { get; set; }
    }
}

namespace Autodesk.AutoCAD.Ribbon
{
    public static class RibbonServices
    {
        /// <summary>
        /// Null until the host makes its ribbon.
        /// </summary>
        public static RibbonPaletteSet RibbonPaletteSet { get; private set; }

        /// <summary>
        /// The host makes its ribbon, and tells the listeners that it is there.
        /// </summary>
        public static RibbonPaletteSet CreateRibbonPaletteSet()
        {
            RibbonPaletteSet = new RibbonPaletteSet();
            ComponentManager.Ribbon = RibbonPaletteSet.RibbonControl;
            ComponentManager.RaiseItemInitialized();
            return RibbonPaletteSet;
        }
    }

    public class RibbonPaletteSet
    {
        public RibbonControl RibbonControl { get; } = new RibbonControl();
    }
}
