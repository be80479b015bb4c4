/*
 * Sets up the plug-in's UI when AutoCAD loads it: Initialize runs loadStart, LoadAllImages and
 * AddSYSMenu on one CmdGroupRail, then relies on two events to run AddSYSMenu again later. If the
 * ribbon does not exist yet, the first item initialization after it appears triggers AddSYSMenu
 * once. Each change of the WSCURRENT workspace variable triggers it again. Every call uses a fresh
 * CmdGroupRail, so no state is kept here between calls.
 */
using System;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Colors;
using Acad = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using System.Windows;
using Autodesk.Windows;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Windows;

namespace CYNERIA
{
    /// <summary>
    /// 程序启动初始化
    /// </summary>
    public class InitClass : IExtensionApplication
    {
        public void Initialize()
        {
            // A null Ribbon means it is not built yet, so adding the menu waits for
            // ItemInitialized; the workspace handler is attached in both branches.
            if (ComponentManager.Ribbon == null)
            {
                ComponentManager.ItemInitialized += new EventHandler<RibbonItemEventArgs>(ComponentManager_ItemInitialized);                
                Acad.SystemVariableChanged += new SystemVariableChangedEventHandler(Application_SystemVariableChanged);                
            }
            else
            {               
                Acad.SystemVariableChanged += new SystemVariableChangedEventHandler(Application_SystemVariableChanged);
            }

            //加载StartToolbar
            CmdGroupRail cmdGroup = new CmdGroupRail();
            cmdGroup.loadStart();

            //预加载资源文件 不然会延迟显示
            cmdGroup.LoadAllImages();
            cmdGroup.AddSYSMenu();
        }

        //Ribbon图标初始化加载
        void ComponentManager_ItemInitialized(object sender, RibbonItemEventArgs e)
        {
            // The ribbon was made after the plug-in loaded: add the picker to it once.
            if (ComponentManager.Ribbon != null)
            {
                // Removing a newly built delegate still works because C# delegates compare by
                // target and method, so later ribbon items do not add the menu again.
                ComponentManager.ItemInitialized -= new EventHandler<RibbonItemEventArgs>(ComponentManager_ItemInitialized);
                CmdGroupRail cmdGroup = new CmdGroupRail();
                cmdGroup.AddSYSMenu();
            }
        }

        //加载SYS 变量检测事件
        void Application_SystemVariableChanged(object sender, SystemVariableChangedEventArgs e)
        {
            // Lowercasing the name makes the match case-insensitive, so WSCURRENT in any casing
            // adds the menu again.
            if (e.Name.ToLower() == "wscurrent")
            {
                CmdGroupRail cmdGroup = new CmdGroupRail();

                //创建工具菜单
                cmdGroup.AddSYSMenu();
            }
        }

        public void Terminate()
        {
        }
    }
}
