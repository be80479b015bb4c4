// An example that does AutoCAD's part and no more, on the stand-in in stubs/: it makes the
// ribbon when asked, loads the plug-in as AutoCAD does, sets system variables, types commands,
// then prints the menu bar and the visible ribbon tabs.
//
//   Example.exe [--ribbon] [NAME=VALUE | --ribbon | COMMANDS]...
using System;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.AutoCAD.Ribbon;
using Autodesk.Windows;
using CYNERIA;

namespace Example
{
    static class Program
    {
        static void Main(string[] args)
        {
            int next = 0;
            // The usual case: the ribbon is there before the plug-in loads.
            if (args.Length > 0 && args[0] == "--ribbon")
            {
                RibbonServices.CreateRibbonPaletteSet();
                next = 1;
            }
            new InitClass().Initialize();
            for (; next < args.Length; next++)
            {
                string arg = args[next];
                int equals = arg.IndexOf('=');
                if (arg == "--ribbon")
                {
                    RibbonServices.CreateRibbonPaletteSet();
                }
                else if (equals >= 0)
                {
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.SetSystemVariable(arg.Substring(0, equals), arg.Substring(equals + 1));
                }
                else
                {
                    Application.DocumentManager.MdiActiveDocument.SendStringToExecute(arg + " ", true, false, true);
                }
            }
            Console.WriteLine("Menu bar:");
            foreach (AcadPopupMenu menu in ((AcadApplication)Application.AcadApplication).MenuBar)
            {
                Console.WriteLine("  " + menu.Name);
            }
            Console.WriteLine("Ribbon tabs:");
            if (ComponentManager.Ribbon != null)
            {
                foreach (RibbonTab tab in ComponentManager.Ribbon.Tabs)
                {
                    if (tab.IsVisible)
                    {
                        Console.WriteLine("  " + tab.Title);
                    }
                }
            }
        }
    }
}
