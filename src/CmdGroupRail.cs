/*
 * Builds and switches the AutoCAD interface for several design subsystems: new railway,
 * existing-railway rework, road relocation, fence, protection-zone stakes and operating-diagram
 * drawing. Each subsystem can appear either as COM pull-down menus on the classic menu bar or as
 * ribbon tabs. AddSYSMenu picks the style from the ribbon state and shows a 系统选择 selector whose
 * entries run the AddMenu* or AddRibbon* commands. Each of those commands starts SplashDemo.exe,
 * then hides or removes every other subsystem's menus or tabs, then builds its own on first use or
 * shows the existing ones again. Menus and tabs are found again only by label or Id through
 * HasMenu and HasRibbon, so the names in an Add method and its Remove counterpart must match
 * exactly. Ribbon buttons read their bitmaps from a static cache that LoadAllImages fills from the
 * PNG folder beside the assembly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Reflection;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Windows;
using Autodesk.AutoCAD.Ribbon;

using Autodesk.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace CYNERIA
{
	/// <summary>
	/// All fields are static, so every instance of this class shares one image folder path and one
	/// bitmap cache. The command methods are instance methods but keep no per-instance state of
	/// their own.
	/// </summary>
	public class CmdGroupRail
	{
		#region //鼠标右键菜单函数	
		private string GetAssemblyPath()
		{
			string strAssemblyPath = Assembly.GetExecutingAssembly().CodeBase;
			strAssemblyPath = strAssemblyPath.Substring(8, strAssemblyPath.Length - 8);
			// Splitting on '/' puts the assembly file name in the last element. The loop below
			// rebuilds the path from the elements before it.
			string[] arys = strAssemblyPath.Split('/');
			string strAry = "";
			// The bound stops one short of the end, so the file name is left out and every kept
			// segment is followed by '/'. For the parts C:, Tools, CYNERIA, App.dll the result is
			// C:/Tools/CYNERIA/.
			for (int i = 0; i < arys.Length - 1; i++)
			{
				strAry = strAry + arys[i] + "/";
			}
			// The trailing slash remains. A caller that appends a part starting with a backslash
			// therefore gets a slash directly followed by a backslash; LoadAllImages normalizes
			// this for the image folder.
			return strAry;
		}
		/// <summary>
		/// Empty until LoadAllImages first runs. After that it holds the uppercase, backslash-only
		/// PNG folder path that addRibbonButton puts in front of every relative image name to form
		/// a cache key.
		/// </summary>
		static private string imgPath = "";
		/// <summary>
		/// Cache of loaded bitmaps, keyed by full file path in uppercase with single backslashes.
		/// Being static, it is shared by every instance and is filled at most once while it holds
		/// any entry.
		/// </summary>
		private static Dictionary<string, BitmapImage> allImages = new Dictionary<string, BitmapImage>();
		/// <summary>
		/// Loads one bitmap and stores it under a normalized key. Lookups built from imgPath plus
		/// an uppercased relative name then find it, whatever letter case or slash style the
		/// incoming path used.
		/// </summary>
		private void addImageToDic(string bmpPathName)
		{
			// Uppercasing makes keys effectively case-insensitive, because addRibbonButton
			// uppercases its lookup too: NRail\N01 and NRAIL\N01 reach the same key. Characters
			// without case, such as the Chinese parts of file names, stay the same.
			bmpPathName = bmpPathName.ToUpper();
            // Forward slashes become backslashes, then each doubled backslash collapses to one.
            // C:/A//B.PNG becomes C:\A\\B.PNG and then C:\A\B.PNG. One Replace pass halves each
            // pair, so a run of three backslashes would still leave two.
            bmpPathName = bmpPathName.Replace("/", @"\");
            bmpPathName = bmpPathName.Replace(@"\\", @"\");

			// A path already cached is skipped, not reloaded. Without this check, Dictionary.Add
			// would throw ArgumentException on a second call with the same key.
			if (allImages.ContainsKey(bmpPathName))
				return;

			// The normalized key is a rooted Windows path, which Uri accepts as a file URI; the
			// bitmap is created from that file.
			BitmapImage image = new BitmapImage(new Uri(bmpPathName));
			allImages.Add(bmpPathName, image);
		}
		/// <summary>
		/// Passes each path to addImageToDic in list order. Paths that are equal after
		/// normalization load only once, and an empty list leaves the cache unchanged.
		/// </summary>
		private void BuildImageDic(List<string> bmpPathNames)
		{
			foreach (var item in bmpPathNames)
			{
				addImageToDic(item);
			}
		}
        /// <summary>
        /// Starts SplashDemo.exe from the assembly folder and returns at once without waiting, so
        /// the calling command goes on building menus while that process runs. Every AddMenu* and
        /// AddRibbon* command calls this as its first step; AddSYSMenu does not.
        /// </summary>
        public void loadStart()
        {
            // GetAssemblyPath already ends in '/', so the result looks like
            // C:/Tools/CYNERIA/\SplashDemo.exe, with both separator kinds between the folder and
            // the file name.
            string loadAPP = GetAssemblyPath() + "\\SplashDemo.exe";
            // WorkingDirectory is set to the executable's own folder, so the new process does not
            // inherit AutoCAD's current directory. If the file cannot be started, Process.Start
            // throws and the calling command ends before it changes any menu or tab.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(loadAPP) { WorkingDirectory = System.IO.Path.GetDirectoryName(loadAPP) });
            return;
        }
		/// <summary>
		/// Fills the static bitmap cache from the PNG folder next to the assembly. It must run
		/// before any addRibbonButton call, because that method reads allImages through the
		/// indexer. Both steps are guarded, so later calls do nothing once the path is set and the
		/// cache holds at least one image.
		/// </summary>
		public void LoadAllImages()
		{
			// Builds imgPath only once. Trace for an assembly in C:/Tools/CYNERIA/:
			// C:/Tools/CYNERIA/\PNG\ becomes C:/TOOLS/CYNERIA/\PNG\ after ToUpper,
			// C:\TOOLS\CYNERIA\\PNG\ after the slash swap, and C:\TOOLS\CYNERIA\PNG\ after the
			// collapse.
			if (imgPath == "")
			{
				imgPath = GetAssemblyPath() + @"\PNG\";
				// Uses the same rules as addImageToDic, so imgPath plus an uppercased relative
				// name equals a cache key character for character.
				imgPath = imgPath.ToUpper();
                imgPath = imgPath.Replace("/", @"\");
                imgPath = imgPath.Replace(@"\\", @"\");
			}
			// Scanning is skipped whenever any image is already cached. Files added to the folder
			// later are therefore not picked up while the cache is nonempty. If a scan finds no
			// files at all, the next call scans again.
			if (allImages.Count == 0)
			{
				List<string> imgNames = new List<string>();
				// Constructing DirectoryInfo does not check the folder. GetDirectories below
				// throws DirectoryNotFoundException when the PNG folder is absent.
				var di = new System.IO.DirectoryInfo(imgPath);
				// Only the immediate subfolders of PNG are read, such as SYS, NRail, ERail, Road,
				// FENCE and YYLCST, which the button keys use. Images lying directly in PNG, or in
				// deeper folders, are never cached.
				foreach(var d in di.GetDirectories())
				{
					// Keeps .png and .bmp files whatever the letter case of the extension, and
					// ignores all other files. GetFiles returns full paths built on d.FullName, so
					// they already use backslashes.
					var files = System.IO.Directory.GetFiles(d.FullName).Where(x => x.EndsWith(".png", StringComparison.OrdinalIgnoreCase)||x.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase)).ToArray();
					foreach(var file in files)
					{
						// Uppercased here and again in addImageToDic. The second pass also applies
						// the slash rules, so this list form does not need to be final.
						imgNames.Add(file.ToUpper());
					}
				}
				// Each collected path is loaded now, so the first LoadAllImages call pays the full
				// cost of reading every image.
				BuildImageDic(imgNames);
			}
		}
		/// <summary>
		/// Finds a pull-down menu by label in the first menu group and returns its position in that
		/// group's Menus collection, or -1. Callers use the index at once with Menus.Item. Adding a
		/// menu to the group between the lookup and the use could shift it.
		/// </summary>
		private int HasMenu(string MenuName)//返回菜单索引 如果 返回  -1 则没有该菜单
		{
			// Application.AcadApplication is typed as object. The cast gives the COM automation
			// interface through which every pull-down here is built, shown or hidden.
			Autodesk.AutoCAD.Interop.AcadApplication App = (Autodesk.AutoCAD.Interop.AcadApplication)Autodesk.AutoCAD.ApplicationServices.Application.AcadApplication;
			// Every lookup, Add and bar change in this class goes through MenuGroups.Item(0). The
			// indexes returned here therefore refer to the same collection the callers change.
			Autodesk.AutoCAD.Interop.Common.AcadPopupMenus popMenuS = App.MenuGroups.Item(0).Menus;
			for (int i = 0; i < popMenuS.Count; i++)
			{
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenu popMenu = popMenuS.Item(i);
				// Both sides are uppercased, so the comparison ignores case. If two menus share a
				// label, the first in the collection wins.
				if (popMenu.Name.ToUpper().Equals(MenuName.ToUpper()))
				{
					return i;
				}
			}
			// -1 tells the Add methods to build the menu and tells the Remove methods to skip it.
			return -1;
		}
		/// <summary>
		/// Finds a ribbon tab by Id and returns its position in RibbonControl.Tabs, or -1 when no
		/// tab has that Id. Callers read Tabs[index] right away, before anything else changes the
		/// tab list.
		/// </summary>
		private int HasRibbon(string MenuId)//返回 如果 返回  -1 则没有该菜单
		{
			// The ribbon palette set must already exist. Nothing here creates it, and reading
			// RibbonControl from a missing palette set fails with NullReferenceException.
			Autodesk.Windows.RibbonControl RibbonControl = Autodesk.AutoCAD.Ribbon.RibbonServices.RibbonPaletteSet.RibbonControl;
			for (int i = 0; i < RibbonControl.Tabs.Count; i++)
			{
				// This Id comparison ignores case, unlike the loops in RemoveRibbonNRail,
				// RemoveRibbonERail and the other RemoveRibbon* methods, which compare Ids with
				// ==.
				if (RibbonControl.Tabs[i].Id.ToUpper() == MenuId.ToUpper())
				{
					return i;
				}
			}
			return -1;
		}
		/// <summary>
		/// Builds one large, vertical, labelled button with a cached image and a command string,
		/// and appends it to the given panel source. The method only adds to the panel source's
		/// Items and never assigns a new object to it, so the ref parameter hands nothing new back
		/// to the caller.
		/// </summary>
		private void addRibbonButton(string text, string imgName, string cmdText, ref RibbonPanelSource ribPanelSource)
		{
			// Trimming first means a command passed with a trailing space, such as "ER_AllXLPMHT
			// ", still ends with exactly one space after the append below.
			cmdText = cmdText.Trim();
			// The cache key is imgPath plus this uppercased relative name. For @"SYS\新建铁路.PNG" and
			// imgPath C:\TOOLS\CYNERIA\PNG\, the key is C:\TOOLS\CYNERIA\PNG\SYS\新建铁路.PNG, and it
			// must match a file LoadAllImages found.
			imgName = imgName.ToUpper();
			RibbonButton button = new RibbonButton();
			button.Text = text;
			button.ShowText = true;
			button.Size = RibbonItemSize.Large;
			button.Orientation = System.Windows.Controls.Orientation.Vertical;
			// The Dictionary indexer throws KeyNotFoundException when the key is absent. That
			// happens if LoadAllImages has not run or if the image file is not in its subfolder.
			// The button is then not added, and the exception ends the calling Add method partway
			// through.
			button.Image = allImages[imgPath + imgName];
			// One bitmap serves as both the small and the large image. With Size set to Large, the
			// ribbon draws LargeImage.
			button.LargeImage = button.Image;
			// Every button gets the same fixed width and height, whatever the length of its label.
			button.Width = 96;
			button.Height = 64;
			// The appended space ends the command name the way pressing Enter would. This matches
			// the pull-down macros, such as "NewRailPro ".
			button.CommandParameter = cmdText + " ";
			// Each button gets its own handler instance; no handler is shared or reused between
			// buttons.
			button.CommandHandler = new AdskCommandHandler();
			// Buttons keep the order of the addRibbonButton calls, so the order of calls in each
			// addPanel method sets the order in which the buttons appear in the panel.
			ribPanelSource.Items.Add(button);
		}
		#endregion
		//系统选择菜单命令
		[CommandMethod("CmdGroupRail", "AddSYSMenu", null, CommandFlags.Modal, null, "CYNERIA", "AddSYSMenu")]
		public void AddSYSMenu()
		{
			// Chooses between the two interface styles. When no ribbon has been created,
			// ComponentManager.Ribbon is null and the COM menu path is taken.
			var Ribbon = ComponentManager.Ribbon;
			// All three conditions must hold. A ribbon that exists but is hidden or disabled falls
			// through to the classic menu bar.
			if (Ribbon != null && Ribbon.IsEnabled && Ribbon.IsVisible)
			{
				// AddRibbonSysSelMenu reads the bitmap cache, so LoadAllImages must already have
				// filled it before this branch is taken.
				AddRibbonSysSelMenu();
			}
			else
			{
				AddComSysSelMenu();
			}
		}
		/// <summary>
		/// Creates the 系统选择 pull-down once and places it on the menu bar. On later calls it only
		/// puts the existing menu back if it was taken off. Its six entries run the COM-style
		/// AddMenu* commands.
		/// </summary>
		public void AddComSysSelMenu()
		{
			Autodesk.AutoCAD.Interop.AcadApplication App = (Autodesk.AutoCAD.Interop.AcadApplication)Autodesk.AutoCAD.ApplicationServices.Application.AcadApplication;
			// nextMenu stays 0, so the selector is always inserted with position 1. The subsystem
			// commands keep that slot by placing their own menus after it.
			int nextMenu = 0;
			// The selector is found by label alone. The subsystem commands test the same label to
			// decide whether to leave a slot for it.
			int HasMenuI = HasMenu("系统选择");
			if (HasMenuI == -1)
			{
				// Menus.Add only adds the menu to the group. It stays hidden until InsertInMenuBar
				// below.
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenu popMenu = App.MenuGroups.Item(0).Menus.Add("系统选择");
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenuItem popMenuItem;
				// Count + 1 points past the current last entry, so entries keep the order of these
				// calls. Each macro is a command's global name from its CommandMethod attribute
				// plus a space. "ER_AddMenuERail " below uses the global name, which differs from
				// the method name AddMenuERail.
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "新建铁路设计", "AddMenuNRail ");
				popMenuItem.HelpString = "新建单线或双线铁路设计";
				// A separator follows every entry, including the last one, so the menu ends with a
				// separator.
				popMenu.AddSeparator(popMenu.Count + 1);
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "改建铁路设计", "ER_AddMenuERail ");
				popMenuItem.HelpString = "既有铁路拟合、改建和增建二线设计";
				popMenu.AddSeparator(popMenu.Count + 1);
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "道路改移设计", "AddMenuRoad ");
				popMenuItem.HelpString = "单个或批量道路改移设计";
				popMenu.AddSeparator(popMenu.Count + 1);
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "防护栅栏设计", "AddMenuFence ");
				popMenuItem.HelpString = "防护栅栏设计软件";
				popMenu.AddSeparator(popMenu.Count + 1);
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "安全保护区设计", "AddMenuSecZone ");
				popMenuItem.HelpString = "安全保护区设计软件";
				popMenu.AddSeparator(popMenu.Count + 1);
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "运营缩图成图", "AddMenuOpDraw ");
				popMenuItem.HelpString = "线路运营缩图自动成图软件";
				popMenu.AddSeparator(popMenu.Count + 1);
				// Inserted with the value nextMenu + 1, that is 1, on the first build only.
				popMenu.InsertInMenuBar(nextMenu + 1);
			}
			else
			{
				// The menu already exists in the group. It is put back only when some earlier
				// action took it off the bar, so running the command twice never shows it twice.
				if (!App.MenuGroups.Item(0).Menus.Item(HasMenuI).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(HasMenuI).InsertInMenuBar(nextMenu + 1);
				}
			}
		}
		/// <summary>
		/// Ribbon counterpart of AddComSysSelMenu. It builds one tab with Id RAIL_SELECT holding
		/// one panel, whose six buttons run the AddRibbon* commands instead of the pull-down
		/// commands.
		/// </summary>
		public void AddRibbonSysSelMenu()
		{
			var RibbonControl = RibbonServices.RibbonPaletteSet.RibbonControl;
			// The tab is identified by its Id, not by its title. HasRibbon matches the Id without
			// regard to case.
			int index = HasRibbon("RAIL_SELECT");
			if (index == -1)
			{
				RibbonTab tab = new RibbonTab();
				tab.Title = "系统选择";
				tab.Id = "RAIL_SELECT";
				// The tab joins the ribbon before its panel and buttons are attached. If a button
				// image is missing, the tab stays on the ribbon with only the buttons added before
				// the failure.
				RibbonControl.Tabs.Add(tab);
				RibbonPanelSource tbpPanelSource = new RibbonPanelSource();
				tbpPanelSource.Title = "系统选择";
				RibbonPanel rPanel = new RibbonPanel();
				// A panel gets its content through Source. Buttons go into the source object,
				// which is why addRibbonButton receives tbpPanelSource rather than rPanel.
				rPanel.Source = tbpPanelSource;
				tab.Panels.Add(rPanel);
				// Image names are relative to imgPath. All six come from the SYS subfolder of the
				// PNG folder.
				addRibbonButton("新建铁路设计", @"SYS\新建铁路.PNG", "AddRibbonNRail", ref tbpPanelSource);
				addRibbonButton("改建铁路设计", @"SYS\改建铁路.PNG", "AddRibbonERail", ref tbpPanelSource);
				addRibbonButton("道路改移设计", @"SYS\公路.PNG", "AddRibbonRoad", ref tbpPanelSource);
				addRibbonButton("防护栅栏设计", @"SYS\栅栏.PNG", "AddRibbonFence", ref tbpPanelSource);
				addRibbonButton("安全保护区设计", @"SYS\安全保护区.PNG", "AddRibbonSecZone", ref tbpPanelSource);
				addRibbonButton("运营缩图成图", @"SYS\运营缩图.PNG", "AddRibbonOpDraw", ref tbpPanelSource);
				// Activating the newly built tab brings it to the front of the ribbon.
				tab.IsActive = true;
			}
			else
			{
				// An existing tab may have been hidden, so it is made visible before it is
				// activated. IsEnabled is not touched on this path.
				RibbonControl.Tabs[index].IsVisible = true;
                RibbonControl.Tabs[index].IsActive = true;
			}
		}
		////新建铁路设计
		[CommandMethod("CmdGroupRail", "AddMenuNRail", null, CommandFlags.Modal, null, "CYNERIA", "AddMenuNRail")]
		public void AddMenuNRail()
		{
			// Shows the six N* pull-downs for new-railway design, building any that do not exist
			// yet, after taking every other subsystem's pull-downs off the bar. The splash program
			// starts first.
			loadStart();
			Autodesk.AutoCAD.Interop.AcadApplication App = (Autodesk.AutoCAD.Interop.AcadApplication)Autodesk.AutoCAD.ApplicationServices.Application.AcadApplication;
			//H:整体菜单索引
			int H = 0;
			// H counts the bar slots already taken ahead of the next N* menu. It starts at 1
			// whenever a 系统选择 menu exists in the group, even if that menu is not on the bar at the
			// moment, so new menus go after the selector.
			if (HasMenu("系统选择") > -1) H = 1;

			// Other subsystems' menus come off the bar before anything is inserted, so positions
			// are counted on a bar holding only the selector and these menus. None of these calls
			// removes the 系统选择 menu, so H stays valid.
			RemoveMenuERail();
			RemoveMenuRoad();
			RemoveMenuFence();
			RemoveMenuSecZone();
			RemoveMenuOpDraw();
			//IsNew:检测菜单对应的索引号，等于-1没有创建过，不等于-1已创建过，直接显示该菜单
			int IsNew = HasMenu("N项目");
			if (IsNew == -1)
			{
				// Built only while no menu labelled N项目 exists in the group. Later calls take the
				// else branch and reuse the items as they are, so changes to this list show only
				// where the menu is still absent.
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenu popMenu = App.MenuGroups.Item(0).Menus.Add("N项目");
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenuItem popMenuItem;
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "新建目录", "NewRailPro ");
				popMenuItem.HelpString = "新建目录";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "选择目录", "SelRailPro ");
				popMenuItem.HelpString = "选择目录";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "数据录入与查询", "tree ");
				popMenuItem.HelpString = "录入查询数据库中设计数据";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "分割合并数据库", "FGMDB ");
				popMenuItem.HelpString = "将数据库按里程分割成两个或将两个相接的数据库合并";
				// With the selector present, H is 1 here. N项目 goes in at 2 and H becomes 2. N数模
				// then goes to 3, N平面 to 4, N纵断面 to 5, N横断面 to 6 and N图表 to 7.
				popMenu.InsertInMenuBar(H + 1);
				H++;
			}
			else
			{
				// Put back only if it is off the bar. A menu already on the bar keeps its current
				// place.
				if (!App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).InsertInMenuBar(H + 1);
				}
				// H advances in both branches, so each later menu's target slot is the same
				// whether this menu was just built or reused.
				H++;
			}
			// Same create-or-reuse step for the terrain-model menu. Its four commands, tqsj,
			// NSMCL, NSMJL and NSMXS, are also used by the 改路数模 menu in AddMenuRoad.
			IsNew = HasMenu("N数模");
			if (IsNew == -1)
			{
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenu popMenu = App.MenuGroups.Item(0).Menus.Add("N数模");
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenuItem popMenuItem;
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "提取高程", "tqsj ");
				popMenuItem.HelpString = "从等高线地形图中提取高程数据到文本文件";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "处理数据", "NSMCL ");
				popMenuItem.HelpString = "处理文本文件中的高程数据";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "建立数模", "NSMJL ");
				popMenuItem.HelpString = "应用处理过的高程数据构建D-三角网";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "绘制数模", "NSMXS ");
				popMenuItem.HelpString = "绘制三角网数模";
				popMenu.InsertInMenuBar(H + 1);
				H++;
			}
			else
			{
				if (!App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).InsertInMenuBar(H + 1);
				}
				H++;
			}
			// The longest N* menu. Separators split its entries into five groups: three setup
			// entries, eight alignment-editing entries, six second-line entries, three
			// chainage-break entries, and the save entry.
			IsNew = HasMenu("N平面");
			if (IsNew == -1)
			{
				// Built in the same group as the other menus, so RemoveMenuNRail finds it again by
				// label alone.
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenu popMenu = App.MenuGroups.Item(0).Menus.Add("N平面");
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenuItem popMenuItem;
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "参数设置", "SET_PM_JBSJ ");
				popMenuItem.HelpString = "设置线路平面实体参数";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "导入平面", "IpmMdb ");
				popMenuItem.HelpString = "从数据库中导入平面实体数据";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "转动态设计线", "SCLOC ");
				popMenuItem.HelpString = "即交点法将线段和简单多段线转换成动态设计线实体";
				popMenu.AddSeparator(popMenu.Count + 1);
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "列表编辑数据", "JDB ");
				popMenuItem.HelpString = "列表编辑数据";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "逐个交点编辑", "EDITJD ");
				popMenuItem.HelpString = "逐个交点编辑";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "修改曲线", "EJD ");
				popMenuItem.HelpString = "修改曲线";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "插入交点", "Raddjd ");
				popMenuItem.HelpString = "插入交点";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "删除交点", "Rdeljd ");
				popMenuItem.HelpString = "删除交点";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "移动夹直线", "YDJZX ");
				popMenuItem.HelpString = "移动夹直线";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "连接设计线", "LinkPm ");
				popMenuItem.HelpString = "连接设计线";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "线形检测", "CHECKPM ");
				popMenuItem.HelpString = "线形检测";
				popMenu.AddSeparator(popMenu.Count + 1);
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "配置/修改二线", "EXSJ ");
				popMenuItem.HelpString = "偏移法配置二线";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "导入二线平面", "IN2XPM ");
				popMenuItem.HelpString = "导入二线平面";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "修改线间距", "MDYXJJ ");
				popMenuItem.HelpString = "修改线间距";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "增加S弯", "ADDSModel ");
				popMenuItem.HelpString = "增加S弯";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "删除S弯", "DELSModel ");
				popMenuItem.HelpString = "删除S弯";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "删除绕行段", "DELRXD ");
				popMenuItem.HelpString = "删除绕行段";
				popMenu.AddSeparator(popMenu.Count + 1);
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "编辑断链表", "EDITDLB ");
				popMenuItem.HelpString = "以表格控件方式编辑断链表";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "插入断链", "adddl");
				popMenuItem.HelpString = "拾取动态实体增加一断链";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "删除断链", "deldl ");
				popMenuItem.HelpString = "拾取动态实体删除一断链";
				popMenu.AddSeparator(popMenu.Count + 1);
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "平面入库", "NSAVEPM ");
				popMenuItem.HelpString = "保存平面设计数据至数据库";
				popMenu.InsertInMenuBar(H + 1);
				H++;
			}
			else
			{
				if (!App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).InsertInMenuBar(H + 1);
				}
				H++;
			}
			// Five separators divide these entries into six groups: ground-line setup, control
			// points, slope editing, bridges, tunnels, and the final save.
			IsNew = HasMenu("N纵断面");
			if (IsNew == -1)
			{
				// The entries here follow the buttons of the N纵断面设计 and N桥隧站插旗 ribbon tabs, which
				// split the same commands across two tabs.
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenu popMenu = App.MenuGroups.Item(0).Menus.Add("N纵断面");
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenuItem popMenuItem;
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "纵面参数", "InitZdm ");
				popMenuItem.HelpString = "设置纵断面设计基本参数";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "导入纵断面", "INPUTZMFA ");
				popMenuItem.HelpString = "从数据库中导入纵断面数据以设计";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "内插地面线", "DMX ");
				popMenuItem.HelpString = "从数模内插建立地面线";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "编辑地面线", "EDITDMD ");
				popMenuItem.HelpString = "以表格控件方式编辑地面线数据";
				popMenu.AddSeparator(popMenu.Count + 1);
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "高程控制点", "GCKZD ");
				popMenuItem.HelpString = "录入或编辑纵断面高程控制点以交互设计";
				popMenu.AddSeparator(popMenu.Count + 1);
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "多段线转坡线", "IDZDM ");
				popMenuItem.HelpString = "选择框内多段线转换成坡度设计线";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "拉坡设计", "CZMLPSJ ");
				popMenuItem.HelpString = "交互地在框内拉坡设计";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "单坡度编辑", "MDYPD ");
				popMenuItem.HelpString = "选择坡度线某段调整其坡度";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "表格编辑", "ZPB ");
				popMenuItem.HelpString = "表格编辑";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "增加变坡点", "ADDBPD ");
				popMenuItem.HelpString = "增加变坡点";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "删除变坡点", "delbpd ");
				popMenuItem.HelpString = "删除变坡点";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "坡段连接", "LINKPDX ");
				popMenuItem.HelpString = "坡段连接";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "纵面检测", "CHECKZM ");
				popMenuItem.HelpString = "纵面检测";
				popMenu.AddSeparator(popMenu.Count + 1);
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "自动设桥", "calbri ");
				popMenuItem.HelpString = "自动设桥";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "导入桥梁", "InputBri ");
				popMenuItem.HelpString = "导入桥梁";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "删除桥梁", "DelBri ");
				popMenuItem.HelpString = "删除桥梁";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "增加桥梁", "AddBri ");
				popMenuItem.HelpString = "增加桥梁";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "编辑桥梁", "EDITBri ");
				popMenuItem.HelpString = "列表编辑";
				popMenu.AddSeparator(popMenu.Count + 1);
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "自动设隧", "CalTun ");
				popMenuItem.HelpString = "自动设隧";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "导入隧道", "MdbInTun ");
				popMenuItem.HelpString = "导入隧道";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "删除隧道", "DelTun ");
				popMenuItem.HelpString = "删除隧道";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "增加隧道", "AddTun ");
				popMenuItem.HelpString = "增加隧道";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "编辑隧道", "EDITTun ");
				popMenuItem.HelpString = "列表编辑";
				popMenu.AddSeparator(popMenu.Count + 1);
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "纵断面入库", "SAVEZDMPRJ ");
				popMenuItem.HelpString = "将纵断面所有数据保存至数据库";
				popMenu.InsertInMenuBar(H + 1);
				H++;
			}
			else
			{
				if (!App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).InsertInMenuBar(H + 1);
				}
				H++;
			}
			// Four entries and no separators. This menu takes the slot after N纵断面.
			IsNew = HasMenu("N横断面");
			if (IsNew == -1)
			{
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenu popMenu = App.MenuGroups.Item(0).Menus.Add("N横断面");
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenuItem popMenuItem;
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "参数设置", "HDMCS ");
				popMenuItem.HelpString = "设置横断面设计所需参数";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "填挖表计算", "CalTWB ");
				popMenuItem.HelpString = "横断面相关计算将改变填挖表部分数据";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "自动戴帽子", "hdmdes ");
				popMenuItem.HelpString = "以标准填挖断面结合插旗自动戴帽";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "保存横断面", "SaveFile ");
				popMenuItem.HelpString = "保存自动戴帽数据";
				popMenu.InsertInMenuBar(H + 1);
				H++;
			}
			else
			{
				if (!App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).InsertInMenuBar(H + 1);
				}
				H++;
			}
			// The output menu, and the last N* menu, so with the selector present it lands at
			// position 7.
			IsNew = HasMenu("N图表");
			if (IsNew == -1)
			{
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenu popMenu = App.MenuGroups.Item(0).Menus.Add("N图表");
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenuItem popMenuItem;
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "平面线位图", "drawpmdb ");
				popMenuItem.HelpString = "生成平面线位图含插旗";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "纵断面图", "rprof ");
				popMenuItem.HelpString = "生成纵断面图";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "横断面图", "PrintHDM ");
				popMenuItem.HelpString = "生成横断面图";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "线路诸表", "OutExcel ");
				popMenuItem.HelpString = "生成线路诸表";
				popMenu.InsertInMenuBar(H + 1);
				H++;
			}
			else
			{
				if (!App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).InsertInMenuBar(H + 1);
				}
				H++;
			}
		}
		/// <summary>
		/// Takes each N* pull-down off the bar without deleting it from the menu group.
		/// AddMenuNRail later finds it by label and puts it back with its original items. Menus
		/// that do not exist, or are already off the bar, are skipped.
		/// </summary>
		public void RemoveMenuNRail()
		{
			Autodesk.AutoCAD.Interop.AcadApplication App = (Autodesk.AutoCAD.Interop.AcadApplication)Autodesk.AutoCAD.ApplicationServices.Application.AcadApplication;
			// Each lookup is repeated right before use, so an index never comes from an earlier
			// step that could have changed the collection.
			int IsNew = HasMenu("N项目");
			if (IsNew >= 0)
			{
				// Only a menu currently on the bar is taken off; one already hidden is left alone.
				if (App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).RemoveFromMenuBar();
				}
			}
			IsNew = HasMenu("N数模");
			if (IsNew >= 0)
			{
				if (App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).RemoveFromMenuBar();
				}
			}
			IsNew = HasMenu("N平面");
			if (IsNew >= 0)
			{
				if (App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).RemoveFromMenuBar();
				}
			}
			IsNew = HasMenu("N纵断面");
			if (IsNew >= 0)
			{
				if (App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).RemoveFromMenuBar();
				}
			}
			IsNew = HasMenu("N横断面");
			if (IsNew >= 0)
			{
				if (App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).RemoveFromMenuBar();
				}
			}
			// N用地 is also taken off the bar if a menu with that label exists in the group.
			// AddMenuNRail itself does not build one.
			IsNew = HasMenu("N用地");
			if (IsNew >= 0)
			{
				if (App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).RemoveFromMenuBar();
				}
			}
			IsNew = HasMenu("N图表");
			if (IsNew >= 0)
			{
				if (App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).RemoveFromMenuBar();
				}
			}
		}
		/// <summary>
		/// The global command name is ER_AddMenuERail, not the method name. The 系统选择 pull-down and
		/// anyone typing the command must use this name.
		/// </summary>
		[CommandMethod("CmdGroupRail", "ER_AddMenuERail", null, CommandFlags.Modal, null, "CYNERIA", "ER_AddMenuERail")]
		////改建铁路设计
		public void AddMenuERail()
		{
			// Same sequence as AddMenuNRail, applied to the E* menus for existing-railway rework:
			// splash, selector check, removal of the other subsystems, then create-or-reuse of six
			// menus in a fixed order.
			loadStart();
			Autodesk.AutoCAD.Interop.AcadApplication App = (Autodesk.AutoCAD.Interop.AcadApplication)Autodesk.AutoCAD.ApplicationServices.Application.AcadApplication;
			int H = 0;
			// As in AddMenuNRail, H starts at 1 when the selector exists, so the E* menus take
			// positions 2 to 7.
			if (HasMenu("系统选择") > -1) H = 1;
			// RemoveMenuNRail runs here so the new-railway menus, which sit in the same slots,
			// leave the bar before the E* menus are placed.
			RemoveMenuNRail();
			RemoveMenuRoad();
			RemoveMenuFence();
			RemoveMenuSecZone();
			RemoveMenuOpDraw();
			int IsNew = HasMenu("E项目");
			if (IsNew == -1)
			{
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenu popMenu = App.MenuGroups.Item(0).Menus.Add("E项目");
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenuItem popMenuItem;
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "新建项目", "ER_NewProject ");
				popMenuItem.HelpString = "新建目录";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "选择项目", "ER_OpenProject ");
				popMenuItem.HelpString = "选择目录";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "数据录入与查询", "ER_TREE ");
				popMenuItem.HelpString = "录入查询数据库中设计数据";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "分割合并数据库", "ER_FGMDB ");
				popMenuItem.HelpString = "将数据库按里程分割成两个或将两个相接的数据库合并";
				popMenu.InsertInMenuBar(H + 1);
				H++;
			}
			else
			{
				if (!App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).InsertInMenuBar(H + 1);
				}
				H++;
			}
			// The same four terrain-model steps as N数模, but with ER_-prefixed commands.
			IsNew = HasMenu("E数模");
			if (IsNew == -1)
			{
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenu popMenu = App.MenuGroups.Item(0).Menus.Add("E数模");
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenuItem popMenuItem;
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "提取高程", "ER_pickdata ");
				popMenuItem.HelpString = "从等高线地形图中提取高程数据到文本文件";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "处理数据", "ER_dealdata ");
				popMenuItem.HelpString = "处理文本文件中的高程数据";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "建立数模", "ER_createtin ");
				popMenuItem.HelpString = "应用处理过的高程数据构建D-三角网";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "绘制数模", "ER_displaydtm ");
				popMenuItem.HelpString = "绘制三角网数模";
				popMenu.InsertInMenuBar(H + 1);
				H++;
			}
			else
			{
				if (!App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).InsertInMenuBar(H + 1);
				}
				H++;
			}
			IsNew = HasMenu("E平面");
			if (IsNew == -1)
			{
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenu popMenu = App.MenuGroups.Item(0).Menus.Add("E平面");
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenuItem popMenuItem;
				// E平面 groups its entries into submenus instead of separators: 参照线, 既有线, 平面工具 and
				// 断链和里程处理. AddSubMenu returns the new submenu, and its items are positioned by
				// that submenu's own Count.
				var popMenuCZX = popMenu.AddSubMenu(popMenu.Count + 1, "参照线");
				popMenuItem = popMenuCZX.AddMenuItem(popMenuCZX.Count + 1, "导入参照线", "ER_CZXPMHT ");
				popMenuItem.HelpString = "导入参照线";
				popMenuItem = popMenuCZX.AddMenuItem(popMenuCZX.Count + 1, "转成参照线", "ER_PlToCZX ");
				popMenuItem.HelpString = "转成参照线";
				var popMenuJYX = popMenu.AddSubMenu(popMenu.Count + 1, "既有线");
				popMenuItem = popMenuJYX.AddMenuItem(popMenuJYX.Count + 1, "导入既有线", "ER_JYXPMHT ");
				popMenuItem.HelpString = "导入既有线";
				popMenuItem = popMenuJYX.AddMenuItem(popMenuJYX.Count + 1, "编辑平面台账", "ER_ListBLJS ");
				popMenuItem.HelpString = "编辑平面台账";
				popMenuItem = popMenuJYX.AddMenuItem(popMenuJYX.Count + 1, "生成既有基线", "ER_GetNHXL ");
				popMenuItem.HelpString = "生成既有基线";
				popMenuItem = popMenuJYX.AddMenuItem(popMenuJYX.Count + 1, "生成既有Ⅱ线", "ER_CreatJYEX ");
				popMenuItem.HelpString = "生成既有Ⅱ线";
				popMenuItem = popMenuJYX.AddMenuItem(popMenuJYX.Count + 1, "配既有Ⅱ线", "ER_JYEXSJ ");
				popMenuItem.HelpString = "配既有Ⅱ线";
				// The largest group. Its 24 entries match the 平面设计工具 ribbon panel, which has two
				// more buttons.
				var popMenu2 = popMenu.AddSubMenu(popMenu.Count + 1, "平面工具");
				popMenuItem = popMenu2.AddMenuItem(popMenu2.Count + 1, "导入线路", "ER_AllXLPMHT ");
				popMenuItem.HelpString = "导入线路";
				popMenuItem = popMenu2.AddMenuItem(popMenu2.Count + 1, "列表编辑", "ER_ListXLInfor ");
				popMenuItem.HelpString = "列表编辑";
				popMenuItem = popMenu2.AddMenuItem(popMenu2.Count + 1, "屏幕布线", "ER_PMDX ");
				popMenuItem.HelpString = "屏幕布线";
				popMenuItem = popMenu2.AddMenuItem(popMenu2.Count + 1, "增加交点", "ER_AddJD ");
				popMenuItem.HelpString = "增加交点";
				popMenuItem = popMenu2.AddMenuItem(popMenu2.Count + 1, "删除交点", "ER_DELJD ");
				popMenuItem.HelpString = "删除交点";
				popMenuItem = popMenu2.AddMenuItem(popMenu2.Count + 1, "修改曲线", "ER_MdfRL ");
				popMenuItem.HelpString = "修改曲线";
				popMenuItem = popMenu2.AddMenuItem(popMenu2.Count + 1, "查询线间距", "ER_CalXJJArray ");
				popMenuItem.HelpString = "查询线间距";
				popMenuItem = popMenu2.AddMenuItem(popMenu2.Count + 1, "布线工具", "ER_PXTool ");
				popMenuItem.HelpString = "布线工具";
				popMenuItem = popMenu2.AddMenuItem(popMenu2.Count + 1, "单交点编辑", "ER_SJDPMXG ");
				popMenuItem.HelpString = "单交点编辑";
				popMenuItem = popMenu2.AddMenuItem(popMenu2.Count + 1, "线路反向", "ER_XLFX ");
				popMenuItem.HelpString = "线路反向";
				popMenuItem = popMenu2.AddMenuItem(popMenu2.Count + 1, "修改线间距", "ER_MDYXJJ ");
				popMenuItem.HelpString = "修改线间距";
				popMenuItem = popMenu2.AddMenuItem(popMenu2.Count + 1, "增加S弯", "ER_ADDSModel ");
				popMenuItem.HelpString = "增加S弯";
				popMenuItem = popMenu2.AddMenuItem(popMenu2.Count + 1, "删除S弯", "ER_DELSModel ");
				popMenuItem.HelpString = "删除S弯";
				popMenuItem = popMenu2.AddMenuItem(popMenu2.Count + 1, "编辑S弯", "ER_EDITSModel ");
				popMenuItem.HelpString = "编辑S弯";
				popMenuItem = popMenu2.AddMenuItem(popMenu2.Count + 1, "删除绕行段", "ER_DELRXD ");
				popMenuItem.HelpString = "删除绕行段";
				popMenuItem = popMenu2.AddMenuItem(popMenu2.Count + 1, "绕行段列表", "ER_AllRXDLB ");
				popMenuItem.HelpString = "绕行段列表";
				popMenuItem = popMenu2.AddMenuItem(popMenu2.Count + 1, "合并曲线", "ER_HBQX ");
				popMenuItem.HelpString = "合并曲线";
				popMenuItem = popMenu2.AddMenuItem(popMenu2.Count + 1, "平面违规检测", "ER_CHECKPM ");
				popMenuItem.HelpString = "平面违规检测";
				popMenuItem = popMenu2.AddMenuItem(popMenu2.Count + 1, "转动态设计线", "ER_PlToAllXL ");
				popMenuItem.HelpString = "转动态设计线";
				popMenuItem = popMenu2.AddMenuItem(popMenu2.Count + 1, "接入线路", "ER_LinkXLNonHB ");
				popMenuItem.HelpString = "接入线路";
				popMenuItem = popMenu2.AddMenuItem(popMenu2.Count + 1, "定义线路", "ER_DefineXL ");
				popMenuItem.HelpString = "定义线路";
				popMenuItem = popMenu2.AddMenuItem(popMenu2.Count + 1, "合并线路", "ER_LinkXLHB ");
				popMenuItem.HelpString = "合并线路";
				popMenuItem = popMenu2.AddMenuItem(popMenu2.Count + 1, "删除线路", "ER_DELXL ");
				popMenuItem.HelpString = "删除线路";
				popMenuItem = popMenu2.AddMenuItem(popMenu2.Count + 1, "保存平面", "ER_SaveAllXLPrj ");
				popMenuItem.HelpString = "保存平面";
				// Last submenu of E平面. Its six entries are the same commands as the 标志里程和断链 ribbon
				// panel.
				var popMenuDLBZLC = popMenu.AddSubMenu(popMenu.Count + 1, "断链和里程处理");
				popMenuItem = popMenuDLBZLC.AddMenuItem(popMenuDLBZLC.Count + 1, "编辑标志里程", "ER_BZLC ");
				popMenuItem.HelpString = "编辑标志里程";
				popMenuItem = popMenuDLBZLC.AddMenuItem(popMenuDLBZLC.Count + 1, "插入标志里程", "ER_AddBZLC ");
				popMenuItem.HelpString = "插入标志里程";
				popMenuItem = popMenuDLBZLC.AddMenuItem(popMenuDLBZLC.Count + 1, "删除标志里程", "ER_DelBZLC ");
				popMenuItem.HelpString = "删除标志里程";
				popMenuItem = popMenuDLBZLC.AddMenuItem(popMenuDLBZLC.Count + 1, "编辑断链表", "ER_DL ");
				popMenuItem.HelpString = "编辑断链表";
				popMenuItem = popMenuDLBZLC.AddMenuItem(popMenuDLBZLC.Count + 1, "插入断链", "ER_TXAddDL ");
				popMenuItem.HelpString = "编辑断链表";
				popMenuItem = popMenuDLBZLC.AddMenuItem(popMenuDLBZLC.Count + 1, "删除断链", "ER_TXDelDL ");
				popMenuItem.HelpString = "删除断链";
				// The whole E平面 tree, with four submenus, is inserted as one bar entry.
				popMenu.InsertInMenuBar(H + 1);
				H++;
			}
			else
			{
				if (!App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).InsertInMenuBar(H + 1);
				}
				H++;
			}
			IsNew = HasMenu("E纵断面");
			if (IsNew == -1)
			{
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenu popMenu = App.MenuGroups.Item(0).Menus.Add("E纵断面");
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenuItem popMenuItem;
				// The first three E纵断面 entries sit directly on the menu and get no HelpString. The
				// remaining entries are grouped into four submenus.
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "纵断面基本参数", "ER_INIT ");
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "导入方案", "ER_INDUCT ");
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "保存方案", "ER_SaveZDMFA ");
				var popMenuSJLR = popMenu.AddSubMenu(popMenu.Count + 1, "纵断面数据录入");
				popMenuItem = popMenuSJLR.AddMenuItem(popMenuSJLR.Count + 1, "地面线录入", "ER_DMX ");
				popMenuItem.HelpString = "地面线录入";
				popMenuItem = popMenuSJLR.AddMenuItem(popMenuSJLR.Count + 1, "地面线数模内插", "ER_ZM_ZDPMFA ");
				popMenuItem.HelpString = "地面线数模内插";
				popMenuItem = popMenuSJLR.AddMenuItem(popMenuSJLR.Count + 1, "地面线编辑", "ER_InputZMFA ");
				popMenuItem.HelpString = "地面线编辑";
				popMenuItem = popMenuSJLR.AddMenuItem(popMenuSJLR.Count + 1, "轨面线", "ER_GMX ");
				popMenuItem.HelpString = "轨面线";
				popMenuItem = popMenuSJLR.AddMenuItem(popMenuSJLR.Count + 1, "道床线", "ER_DCX ");
				popMenuItem.HelpString = "道床线";
				var popMenuPDSJ = popMenu.AddSubMenu(popMenu.Count + 1, "坡度设计");
				popMenuItem = popMenuPDSJ.AddMenuItem(popMenuPDSJ.Count + 1, "初坡拟合", "ER_re3 ");
				popMenuItem.HelpString = "初坡拟合";
				popMenuItem = popMenuPDSJ.AddMenuItem(popMenuPDSJ.Count + 1, "直线转坡度线", "ER_PLTOSLOPE ");
				popMenuItem.HelpString = "直线转坡度线";
				popMenuItem = popMenuPDSJ.AddMenuItem(popMenuPDSJ.Count + 1, "拉坡设计", "ER_lpsj ");
				popMenuItem.HelpString = "拉坡设计";
				popMenuItem = popMenuPDSJ.AddMenuItem(popMenuPDSJ.Count + 1, "列表编辑", "ER_lope ");
				popMenuItem.HelpString = "列表编辑";
				popMenuItem = popMenuPDSJ.AddMenuItem(popMenuPDSJ.Count + 1, "增加变坡点", "ER_AddBPD ");
				popMenuItem.HelpString = "增加变坡点";
				popMenuItem = popMenuPDSJ.AddMenuItem(popMenuPDSJ.Count + 1, "删除变坡点", "ER_DelBPD ");
				popMenuItem.HelpString = "删除变坡点";
				popMenuItem = popMenuPDSJ.AddMenuItem(popMenuPDSJ.Count + 1, "单坡度编辑", "ER_EditBPD ");
				popMenuItem.HelpString = "单坡度编辑";
				popMenuItem = popMenuPDSJ.AddMenuItem(popMenuPDSJ.Count + 1, "坡段连接", "ER_SLOPECON ");
				popMenuItem.HelpString = "坡段连接";
				popMenuItem = popMenuPDSJ.AddMenuItem(popMenuPDSJ.Count + 1, "违规检测", "ER_CheckZDM ");
				popMenuItem.HelpString = "违规检测";
				popMenuItem = popMenuPDSJ.AddMenuItem(popMenuPDSJ.Count + 1, "里程转高程", "ER_mltoh ");
				popMenuItem.HelpString = "里程转高程";
				// ER_SaveZDMFA appears both at the top of this menu and in the 坡度设计 submenu, so
				// both entries run the same command.
				popMenuItem = popMenuPDSJ.AddMenuItem(popMenuPDSJ.Count + 1, "保存方案", "ER_SaveZDMFA ");
				popMenuItem.HelpString = "保存方案";
				var popMenuZPGJ = popMenu.AddSubMenu(popMenu.Count + 1, "纵坡改建");
				popMenuItem = popMenuZPGJ.AddMenuItem(popMenuZPGJ.Count + 1, "增加改建段", "ER_zpgj ");
				popMenuItem.HelpString = "增加改建段";
				popMenuItem = popMenuZPGJ.AddMenuItem(popMenuZPGJ.Count + 1, "删除改建段", "ER_DelCGGJ ");
				popMenuItem.HelpString = "删除改建段";
				popMenuItem = popMenuZPGJ.AddMenuItem(popMenuZPGJ.Count + 1, "拉坡设计", "ER_Listcggj ");
				popMenuItem.HelpString = "拉坡设计";
				popMenuItem = popMenuZPGJ.AddMenuItem(popMenuZPGJ.Count + 1, "列表编辑", "ER_lope ");
				popMenuItem.HelpString = "列表编辑";
				popMenuItem = popMenuZPGJ.AddMenuItem(popMenuZPGJ.Count + 1, "直线转改建坡度", "ER_PLTOMSLOPE ");
				popMenuItem.HelpString = "直线转改建坡度";
				popMenuItem = popMenuZPGJ.AddMenuItem(popMenuZPGJ.Count + 1, "接入改建坡度", "ER_MSLOPECON ");
				popMenuItem.HelpString = "接入改建坡度";
				popMenuItem = popMenuZPGJ.AddMenuItem(popMenuZPGJ.Count + 1, "保存重构改建", "ER_Savecggj ");
				popMenuItem.HelpString = "保存重构改建";
				// Bridges and tunnels form a submenu here. The ribbon puts them on a tab of their
				// own, E桥隧站插旗.
				var popMenuQS = popMenu.AddSubMenu(popMenu.Count + 1, "桥隧插旗");
				popMenuItem = popMenuQS.AddMenuItem(popMenuQS.Count + 1, "自动设桥", "ER_CalBri ");
				popMenuItem.HelpString = "自动设桥";
				popMenuItem = popMenuQS.AddMenuItem(popMenuQS.Count + 1, "录入查询", "ER_LISTTUN ");
				popMenuItem.HelpString = "录入查询";
				popMenuItem = popMenuQS.AddMenuItem(popMenuQS.Count + 1, "增加桥梁", "ER_ADDBRI ");
				popMenuItem.HelpString = "增加桥梁";
				popMenuItem = popMenuQS.AddMenuItem(popMenuQS.Count + 1, "删除桥梁", "ER_DELBRI ");
				popMenuItem.HelpString = "删除桥梁";
				popMenuItem = popMenuQS.AddMenuItem(popMenuQS.Count + 1, "桥梁入库", "ER_SAVEBRI ");
				popMenuItem.HelpString = "桥梁入库";
				popMenuItem = popMenuQS.AddMenuItem(popMenuQS.Count + 1, "自动设隧", "ER_caltun ");
				popMenuItem.HelpString = "自动设隧";
				popMenuItem = popMenuQS.AddMenuItem(popMenuQS.Count + 1, "编辑隧表", "ER_LISTTUN ");
				popMenuItem.HelpString = "编辑隧表";
				popMenuItem = popMenuQS.AddMenuItem(popMenuQS.Count + 1, "增加隧道", "ER_ADDTUN ");
				popMenuItem.HelpString = "增加隧道";
				popMenuItem = popMenuQS.AddMenuItem(popMenuQS.Count + 1, "删除隧道", "ER_DELTUN ");
				popMenuItem.HelpString = "删除隧道";
				popMenuItem = popMenuQS.AddMenuItem(popMenuQS.Count + 1, "隧道入库", "ER_SAVETUN ");
				popMenuItem.HelpString = "隧道入库";
				popMenu.InsertInMenuBar(H + 1);
				H++;
			}
			else
			{
				if (!App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).InsertInMenuBar(H + 1);
				}
				H++;
			}
			// Five entries, starting with ER_HdmSel, which the N横断面 menu does not have.
			IsNew = HasMenu("E横断面");
			if (IsNew == -1)
			{
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenu popMenu = App.MenuGroups.Item(0).Menus.Add("E横断面");
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenuItem popMenuItem;
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "选择线路", "ER_HdmSel ");
				popMenuItem.HelpString = "选择线路";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "参数设置", "ER_HdmJbcs ");
				popMenuItem.HelpString = "设置横断面设计所需参数";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "填挖表计算", "ER_CALTWB ");
				popMenuItem.HelpString = "横断面相关计算将改变填挖表部分数据";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "自动戴帽子", "ER_HDMDES ");
				popMenuItem.HelpString = "以标准填挖断面结合插旗自动戴帽";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "保存横断面", "ER_SAVEFILE ");
				popMenuItem.HelpString = "保存自动戴帽数据";
				popMenu.InsertInMenuBar(H + 1);
				H++;
			}
			else
			{
				if (!App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).InsertInMenuBar(H + 1);
				}
				H++;
			}
			// The output menu, last of the six E* menus, so with the selector present it lands at
			// position 7.
			IsNew = HasMenu("E图表");
			if (IsNew == -1)
			{
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenu popMenu = App.MenuGroups.Item(0).Menus.Add("E图表");
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenuItem popMenuItem;
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "绘线路平面", "ER_drawpmdb ");
				popMenuItem.HelpString = "绘线路平面";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "新建图框", "ER_TRTU ");
				popMenuItem.HelpString = "新建图框";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "导入图框", "ER_OPENPMTK ");
				popMenuItem.HelpString = "导入图框";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "裁图展直", "ER_PTR ");
				popMenuItem.HelpString = "裁图展直";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "保存图框", "ER_SAVEPMTK ");
				popMenuItem.HelpString = "保存图框";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "纵断面图", "ER_drawzm ");
				popMenuItem.HelpString = "纵断面图";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "横断面图", "ER_PRINTHDM ");
				popMenuItem.HelpString = "横断面图";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "线路诸表", "ER_OutTable ");
				popMenuItem.HelpString = "线路诸表";
				popMenu.InsertInMenuBar(H + 1);
				H++;
			}
			else
			{
				if (!App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).InsertInMenuBar(H + 1);
				}
				H++;
			}
		}
		/// <summary>
		/// Takes the six E* menus, and an E辅助 menu if one exists, off the bar. None of them is
		/// deleted from the group.
		/// </summary>
		public void RemoveMenuERail()
		{
			Autodesk.AutoCAD.Interop.AcadApplication App = (Autodesk.AutoCAD.Interop.AcadApplication)Autodesk.AutoCAD.ApplicationServices.Application.AcadApplication;
			int IsNew = HasMenu("E项目");
			if (IsNew >= 0)
			{
				if (App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).RemoveFromMenuBar();
				}
			}
			IsNew = HasMenu("E数模");
			if (IsNew >= 0)
			{
				if (App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).RemoveFromMenuBar();
				}
			}
			IsNew = HasMenu("E平面");
			if (IsNew >= 0)
			{
				if (App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).RemoveFromMenuBar();
				}
			}
			IsNew = HasMenu("E纵断面");
			if (IsNew >= 0)
			{
				if (App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).RemoveFromMenuBar();
				}
			}
			IsNew = HasMenu("E横断面");
			if (IsNew >= 0)
			{
				if (App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).RemoveFromMenuBar();
				}
			}
			IsNew = HasMenu("E图表");
			if (IsNew >= 0)
			{
				if (App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).RemoveFromMenuBar();
				}
			}
			// E辅助 is not built by AddMenuERail. It is cleared only if some menu with that label
			// exists in the group.
			IsNew = HasMenu("E辅助");
			if (IsNew >= 0)
			{
				if (App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).RemoveFromMenuBar();
				}
			}
		}
		/// <summary>
		/// Global command name AddMenuRoad. The 道路改移设计 entry of the 系统选择 pull-down runs it.
		/// </summary>
		[CommandMethod("CmdGroupRail", "AddMenuRoad", null, CommandFlags.Modal, null, "CYNERIA", "AddMenuRoad")]
		////道路改移设计
		public void AddMenuRoad()
		{
			// Road-relocation version of the same sequence. Seven 改路 menus are placed after the
			// selector in a fixed order.
			loadStart();
			Autodesk.AutoCAD.Interop.AcadApplication App = (Autodesk.AutoCAD.Interop.AcadApplication)Autodesk.AutoCAD.ApplicationServices.Application.AcadApplication;
			// With the selector present, the seven menus land at positions 2 through 8: 项目, 数模,
			// 平面设计, 纵断面设计, 横断面设计, 用地设计 and 图表输出.
			int H = 0;
			if (HasMenu("系统选择") > -1) H = 1;
			// All five other subsystems are cleared first; the order of these calls does not
			// matter because each only touches its own labels.
			RemoveMenuERail();
			RemoveMenuNRail();
			RemoveMenuFence();
			RemoveMenuSecZone();
			RemoveMenuOpDraw();
			int IsNew = HasMenu("改路项目");
			if (IsNew == -1)
			{
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenu popMenu = App.MenuGroups.Item(0).Menus.Add("改路项目");
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenuItem popMenuItem;
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "新建道路", "NewMdfRoad ");
				popMenuItem.HelpString = "新建道路";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "选择道路", "SelMdfRoad ");
				popMenuItem.HelpString = "选择道路";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "道路汇总表", "EDITALLROADS ");
				popMenuItem.HelpString = "道路汇总表";
				popMenu.InsertInMenuBar(H + 1);
				H++;
			}
			else
			{
				if (!App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).InsertInMenuBar(H + 1);
				}
				H++;
			}
			IsNew = HasMenu("改路数模");
			if (IsNew == -1)
			{
				// Its macros repeat the N数模 commands, so terrain work is shared between the
				// new-railway and road subsystems.
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenu popMenu = App.MenuGroups.Item(0).Menus.Add("改路数模");
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenuItem popMenuItem;
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "提取高程", "tqsj ");
				popMenuItem.HelpString = "从等高线地形图中提取高程数据到文本文件";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "处理数据", "NSMCL ");
				popMenuItem.HelpString = "处理文本文件中的高程数据";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "建立数模", "NSMJL ");
				popMenuItem.HelpString = "应用处理过的高程数据构建D-三角网";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "绘制数模", "NSMXS ");
				popMenuItem.HelpString = "绘制三角网数模";
				popMenu.InsertInMenuBar(H + 1);
				H++;
			}
			else
			{
				if (!App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).InsertInMenuBar(H + 1);
				}
				H++;
			}
			IsNew = HasMenu("改路平面设计");
			if (IsNew == -1)
			{
				// Fifteen entries without separators, ending with SAVEPMDBS. The 公路平面设计 ribbon
				// panel lists the same commands in the same order.
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenu popMenu = App.MenuGroups.Item(0).Menus.Add("改路平面设计");
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenuItem popMenuItem;
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "导入方案", "OPENPMDBSBYJD ");
				popMenuItem.HelpString = "导入方案";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "录入查询", "INJD ");
				popMenuItem.HelpString = "录入查询";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "实体转换", "ZXYTOXL ");
				popMenuItem.HelpString = "实体转换";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "插入交点", "JCADDJD ");
				popMenuItem.HelpString = "插入交点";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "删除交点", "JCDELJD ");
				popMenuItem.HelpString = "删除交点";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "删除夹直线", "DeleteJZX ");
				popMenuItem.HelpString = "删除夹直线";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "编辑断链表", "JCDLB ");
				popMenuItem.HelpString = "编辑断链表";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "插入断链", "JCADDDL ");
				popMenuItem.HelpString = "插入断链";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "删除断链", "JCDELDL ");
				popMenuItem.HelpString = "删除断链";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "路面宽度", "Lmk ");
				popMenuItem.HelpString = "路面宽度";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "设置超高标准", "SetCGBZ ");
				popMenuItem.HelpString = "设置超高标准";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "设置加宽标准", "SetJKBZ ");
				popMenuItem.HelpString = "设置加宽标准";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "计算超高加宽分段", "CALCGFD ");
				popMenuItem.HelpString = "计算超高加宽分段";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "查询超高加宽分段", "CXCGFD ");
				popMenuItem.HelpString = "查询超高加宽分段";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "保存方案", "SAVEPMDBS ");
				popMenuItem.HelpString = "保存方案";
				popMenu.InsertInMenuBar(H + 1);
				H++;
			}
			else
			{
				if (!App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).InsertInMenuBar(H + 1);
				}
				H++;
			}
			IsNew = HasMenu("改路纵断面设计");
			if (IsNew == -1)
			{
				// Road commands carry a _Road suffix. This keeps them apart from the railway
				// commands with similar labels in N纵断面.
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenu popMenu = App.MenuGroups.Item(0).Menus.Add("改路纵断面设计");
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenuItem popMenuItem;
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "基本参数", "InitZdm_Road ");
				popMenuItem.HelpString = "基本参数";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "设计标准", "SetZMBZ_Road ");
				popMenuItem.HelpString = "设计标准";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "导入纵面", "NPUTZMFA_Road ");
				popMenuItem.HelpString = "导入纵面";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "地面线数模内插", "DMX_Road ");
				popMenuItem.HelpString = "地面线数模内插";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "地面线列表编辑", "EDITDMD_Road ");
				popMenuItem.HelpString = "地面线列表编辑";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "转坡度线", "IDZDM_Road ");
				popMenuItem.HelpString = "转坡度线";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "拉坡设计", "CZMLPSJ_Road ");
				popMenuItem.HelpString = "拉坡设计";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "调整坡度", "MDYPD_Road ");
				popMenuItem.HelpString = "调整坡度";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "编辑坡度", "ZPB_Road ");
				popMenuItem.HelpString = "编辑坡度";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "增加变坡点", "ADDBPD_Road ");
				popMenuItem.HelpString = "增加变坡点";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "删除变坡点", "DELBPD_Road ");
				popMenuItem.HelpString = "删除变坡点";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "坡段连接", "LINKPDX_Road ");
				popMenuItem.HelpString = "坡段连接";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "自动设桥", "CalBri_Road ");
				popMenuItem.HelpString = "自动设桥";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "导入桥梁", "InputBri_Road ");
				popMenuItem.HelpString = "导入桥梁";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "编辑桥表", "EDITBri_Road ");
				popMenuItem.HelpString = "编辑桥表";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "增加桥梁", "AddBri_Road ");
				popMenuItem.HelpString = "增加桥梁";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "删除桥梁", "DelBri_Road ");
				popMenuItem.HelpString = "删除桥梁";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "自动设隧", "CalTun_Road ");
				popMenuItem.HelpString = "自动设隧";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "导入隧道", "InputTun_Road ");
				popMenuItem.HelpString = "导入隧道";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "编辑隧表", "EDITTun_Road ");
				popMenuItem.HelpString = "编辑隧表";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "增加隧道", "AddTun_Road ");
				popMenuItem.HelpString = "增加隧道";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "删除隧道", "DelTun_Road ");
				popMenuItem.HelpString = "删除隧道";
				popMenu.InsertInMenuBar(H + 1);
				H++;
			}
			else
			{
				if (!App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).InsertInMenuBar(H + 1);
				}
				H++;
			}
			IsNew = HasMenu("改路横断面设计");
			if (IsNew == -1)
			{
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenu popMenu = App.MenuGroups.Item(0).Menus.Add("改路横断面设计");
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenuItem popMenuItem;
				// The 基本参数 entry here runs OUTZDM_Road, the same command as the 输出纵面图 entry of
				// 改路图表输出.
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "基本参数", "OUTZDM_Road ");
				popMenuItem.HelpString = "基本参数";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "桩号序列", "CALSTA_Road ");
				popMenuItem.HelpString = "桩号序列";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "提取地面线", "GetDmx_Road ");
				popMenuItem.HelpString = "提取地面线";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "自动设计", "HdmAutoDes_Road ");
				popMenuItem.HelpString = "自动设计";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "导入横断面", "InHdm_Road ");
				popMenuItem.HelpString = "导入横断面";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "修改边坡", "EDITHDMBP_Road ");
				popMenuItem.HelpString = "修改边坡";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "保存横断面", "SAVEHDM_Road ");
				popMenuItem.HelpString = "保存横断面";
				popMenu.InsertInMenuBar(H + 1);
				H++;
			}
			else
			{
				if (!App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).InsertInMenuBar(H + 1);
				}
				H++;
			}
			IsNew = HasMenu("改路用地设计");
			if (IsNew == -1)
			{
				// Six land-use entries. The road ribbon shows these as the 公路用地 panel on its last
				// tab.
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenu popMenu = App.MenuGroups.Item(0).Menus.Add("改路用地设计");
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenuItem popMenuItem;
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "导入用地数据", "ZDKDES_ROAD ");
				popMenuItem.HelpString = "导入用地数据";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "增加用地桩", "ADDZDK_ROAD ");
				popMenuItem.HelpString = "增加用地桩";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "删除用地桩", "DELZDK_ROAD ");
				popMenuItem.HelpString = "删除用地桩";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "编辑用地数据", "EDITZDK_ROAD ");
				popMenuItem.HelpString = "编辑用地数据";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "修改用地数据", "CHANGEZDK_ROAD ");
				popMenuItem.HelpString = "修改用地数据";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "保存用地数据", "SAVEZDK_ROAD ");
				popMenuItem.HelpString = "保存用地数据";
				popMenu.InsertInMenuBar(H + 1);
				H++;
			}
			else
			{
				if (!App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).InsertInMenuBar(H + 1);
				}
				H++;
			}
			IsNew = HasMenu("改路图表输出");
			if (IsNew == -1)
			{
				// Last 改路 menu. It ends with OutAllRoadsTab, which has no _Road suffix.
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenu popMenu = App.MenuGroups.Item(0).Menus.Add("改路图表输出");
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenuItem popMenuItem;
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "绘平面图", "JCDRAWPM_Road ");
				popMenuItem.HelpString = "绘平面图";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "绘曲线要素", "DRAWQXYS_Road ");
				popMenuItem.HelpString = "绘曲线要素";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "绘线元要素表", "DRAWXYYSB_Road ");
				popMenuItem.HelpString = "绘线元要素表";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "分幅输出", "JCAUTOPM_Road ");
				popMenuItem.HelpString = "分幅输出";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "绘纵断面图", "DRAWZDM_Road ");
				popMenuItem.HelpString = "绘纵断面图";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "调整断高", "AJUSTAXLE_Road ");
				popMenuItem.HelpString = "调整断高";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "增加断轴", "ADDAXLE_Road ");
				popMenuItem.HelpString = "增加断轴";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "删除断轴", "DELAXLE_Road ");
				popMenuItem.HelpString = "删除断轴";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "输出纵面图", "OUTZDM_Road ");
				popMenuItem.HelpString = "输出纵面图";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "逐桩用地坐标表", "OUTZZYDZB_Road ");
				popMenuItem.HelpString = "逐桩用地坐标表";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "土石方数量计算表", "OUTTSFJSB_Road ");
				popMenuItem.HelpString = "土石方数量计算表";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "输出道路汇总表", "OutAllRoadsTab ");
				popMenuItem.HelpString = "输出道路汇总表";
				popMenu.InsertInMenuBar(H + 1);
				H++;
			}
			else
			{
				if (!App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).InsertInMenuBar(H + 1);
				}
				H++;
			}
		}
		/// <summary>
		/// Takes each 改路 menu off the bar without deleting it, in the same way as the other
		/// RemoveMenu* methods.
		/// </summary>
		public void RemoveMenuRoad()
		{
			Autodesk.AutoCAD.Interop.AcadApplication App = (Autodesk.AutoCAD.Interop.AcadApplication)Autodesk.AutoCAD.ApplicationServices.Application.AcadApplication;
			int IsNew = HasMenu("改路项目");
			if (IsNew >= 0)
			{
				if (App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).RemoveFromMenuBar();
				}
			}
			IsNew = HasMenu("改路数模");
			if (IsNew >= 0)
			{
				if (App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).RemoveFromMenuBar();
				}
			}
			IsNew = HasMenu("改路平面设计");
			if (IsNew >= 0)
			{
				if (App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).RemoveFromMenuBar();
				}
			}
			IsNew = HasMenu("改路纵断面设计");
			if (IsNew >= 0)
			{
				if (App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).RemoveFromMenuBar();
				}
			}
			IsNew = HasMenu("改路横断面设计");
			if (IsNew >= 0)
			{
				if (App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).RemoveFromMenuBar();
				}
			}
			IsNew = HasMenu("改路用地设计");
			if (IsNew >= 0)
			{
				if (App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).RemoveFromMenuBar();
				}
			}
			IsNew = HasMenu("改路用地设计");
			if (IsNew >= 0)
			{
				if (App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).RemoveFromMenuBar();
				}
			}
			IsNew = HasMenu("改路图表输出");
			if (IsNew >= 0)
			{
				if (App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).RemoveFromMenuBar();
				}
			}
		}
		/// <summary>
		/// Global command name AddMenuFence, run by the 防护栅栏设计 entry of the selector.
		/// </summary>
		[CommandMethod("CmdGroupRail", "AddMenuFence", null, CommandFlags.Modal, null, "CYNERIA", "AddMenuFence")]
		////栅栏起止设计
		public void AddMenuFence()
		{
			// Fence version of the sequence with two menus, F数模和线路 and F防护栅栏, which take positions
			// 2 and 3 when the selector exists.
			loadStart();
			Autodesk.AutoCAD.Interop.AcadApplication App = (Autodesk.AutoCAD.Interop.AcadApplication)Autodesk.AutoCAD.ApplicationServices.Application.AcadApplication;
			int H = 0;
			if (HasMenu("系统选择") > -1) H = 1;
			RemoveMenuNRail();
			RemoveMenuERail();
			RemoveMenuRoad();
			RemoveMenuSecZone();
			RemoveMenuOpDraw();
			int IsNew = HasMenu("F数模和线路");
			if (IsNew == -1)
			{
				// Its five commands, SMTQ, SMCL, SMCRT, SMDRAW and XLin, are the same ones the
				// 数字地面建模 panel of the fence ribbon runs.
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenu popMenu = App.MenuGroups.Item(0).Menus.Add("F数模和线路");
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenuItem popMenuItem;
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "提取点云文件", "SMTQ ");
				popMenuItem.HelpString = "从等高线地形图中提取高程数据到文本文件";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "预处理点云文件", "SMCL ");
				popMenuItem.HelpString = "处理文本文件中的高程数据";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "建立地形模型", "SMCRT ");
				popMenuItem.HelpString = "应用处理过数据构建三角网数字地面模型";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "选择绘制数模", "SMDRAW ");
				popMenuItem.HelpString = "选择数模目录绘制数模";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "导入线路中线", "XLin ");
				popMenuItem.HelpString = "导入线路中线实体";
				popMenu.InsertInMenuBar(H + 1);
				H++;
			}
			else
			{
				if (!App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).InsertInMenuBar(H + 1);
				}
				H++;
			}
			IsNew = HasMenu("F防护栅栏");
			if (IsNew == -1)
			{
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenu popMenu = App.MenuGroups.Item(0).Menus.Add("F防护栅栏");
				// F防护栅栏 nests three levels deep: the menu, its submenus, and 其他交互功能 inside 平面设计.
				// popMenu1 is reassigned for each top-level submenu, so every item call goes to
				// the submenu created just before it.
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenu popMenu1;
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenuItem popMenuItem1;
				//1 创建实体 1
				popMenu1 = popMenu.AddSubMenu(popMenu.Count + 1, "创建实体");
				popMenuItem1 = popMenu1.AddMenuItem(popMenu1.Count + 1, "用地文件转实体", "ZLcrtyd ");
				popMenuItem1.HelpString = "设用地文件转实体";
				popMenuItem1 = popMenu1.AddMenuItem(popMenu1.Count + 1, "多段线转实体", "ZLtrsent ");
				popMenuItem1.HelpString = "多段线转实体";
				popMenuItem1 = popMenu1.AddMenuItem(popMenu1.Count + 1, "存储文件导入转实体", "ZLreadFile ");
				popMenuItem1.HelpString = "存储文件导入转实体";
				popMenuItem1 = popMenu1.AddMenuItem(popMenu1.Count + 1, "多段线简化", "ZLsamppl ");
				popMenuItem1.HelpString = "删除雍余顶点";
				// Separators between submenus go on the top-level menu. Those inside 平面设计 go on
				// popMenu1.
				popMenu.AddSeparator(popMenu.Count + 1);
				popMenu1 = popMenu.AddSubMenu(popMenu.Count + 1, "平面设计");
				popMenuItem1 = popMenu1.AddMenuItem(popMenu1.Count + 1, "参数设置", "ZLpmcs ");
				popMenuItem1.HelpString = "设置栅栏基本参数";
				popMenuItem1 = popMenu1.AddMenuItem(popMenu1.Count + 1, "实体合并", "ZLjoin ");
				popMenuItem1.HelpString = "实体合并";
				popMenuItem1 = popMenu1.AddMenuItem(popMenu1.Count + 1, "实体解散", "ZLrel ");
				popMenuItem1.HelpString = "实体解散";
				popMenu1.AddSeparator(popMenu1.Count + 1);
				// A submenu inside a submenu. Its eleven entries edit segments, segment types and
				// gates.
				var popMenu11 = popMenu1.AddSubMenu(popMenu1.Count + 1, "其他交互功能");
				popMenuItem1 = popMenu11.AddMenuItem(popMenu11.Count + 1, "增加大段", "ZLsegAdd ");
				popMenuItem1.HelpString = "增加大段";
				popMenuItem1 = popMenu11.AddMenuItem(popMenu11.Count + 1, "删除大段", "ZLsegDel ");
				popMenuItem1.HelpString = "删除大段";
				popMenuItem1 = popMenu11.AddMenuItem(popMenu11.Count + 1, "编辑大段", "ZLsegEdit ");
				popMenuItem1.HelpString = "编辑大段";
				popMenuItem1 = popMenu11.AddMenuItem(popMenu11.Count + 1, "连接大段", "ZLsegConn ");
				popMenuItem1.HelpString = "连接大段";
				popMenuItem1 = popMenu11.AddMenuItem(popMenu11.Count + 1, "断开大段", "ZLsegBrk ");
				popMenuItem1.HelpString = "断开大段";
				popMenuItem1 = popMenu11.AddMenuItem(popMenu11.Count + 1, "大段反向", "ZLRvVert ");
				popMenuItem1.HelpString = "大段反向";
				popMenuItem1 = popMenu11.AddMenuItem(popMenu11.Count + 1, "分段设置类型", "ZLTYPE ");
				popMenuItem1.HelpString = "分段设置类型";
				popMenuItem1 = popMenu11.AddMenuItem(popMenu11.Count + 1, "设置小段类型", "ZLOneTYPE ");
				popMenuItem1.HelpString = "设置小段类型";
				popMenuItem1 = popMenu11.AddMenuItem(popMenu11.Count + 1, "增加栅栏门", "ZLaddDoor ");
				popMenuItem1.HelpString = "增加栅栏门";
				popMenuItem1 = popMenu11.AddMenuItem(popMenu11.Count + 1, "删除栅栏门", "ZLdelDoor ");
				popMenuItem1.HelpString = "删除栅栏门";
				popMenuItem1 = popMenu11.AddMenuItem(popMenu11.Count + 1, "编辑栅栏门", "ZLeditDoor ");
				popMenuItem1.HelpString = "编辑栅栏门";
				popMenu1.AddSeparator(popMenu1.Count + 1);
				// Back on popMenu1 after the nested submenu: five vertex-editing entries follow
				// the separator.
				popMenuItem1 = popMenu1.AddMenuItem(popMenu1.Count + 1, "增加顶点", "ZLaddVert ");
				popMenuItem1.HelpString = "增加顶点";
				popMenuItem1 = popMenu1.AddMenuItem(popMenu1.Count + 1, "删除顶点", "ZLdelVert ");
				popMenuItem1.HelpString = "删除顶点";
				popMenuItem1 = popMenu1.AddMenuItem(popMenu1.Count + 1, "编辑顶点", "ZLeditVert ");
				popMenuItem1.HelpString = "编辑顶点";
				popMenuItem1 = popMenu1.AddMenuItem(popMenu1.Count + 1, "直角化顶点", "ZLvitiVert ");
				popMenuItem1.HelpString = "直角化顶点";
				popMenuItem1 = popMenu1.AddMenuItem(popMenu1.Count + 1, "重复顶点剔除", "ZLDRepVert ");
				popMenuItem1.HelpString = "重复顶点剔除";
				popMenu1.AddSeparator(popMenu1.Count + 1);
				popMenu.AddSeparator(popMenu.Count + 1);
				// popMenu1 now points at the new 纵面设计 submenu; nothing more is added to 平面设计 after
				// this.
				popMenu1 = popMenu.AddSubMenu(popMenu.Count + 1, "纵面设计");
				popMenuItem1 = popMenu1.AddMenuItem(popMenu1.Count + 1, "生成纵面实体", "ZMcrt ");
				popMenuItem1.HelpString = "生成纵面实体";
				popMenuItem1 = popMenu1.AddMenuItem(popMenu1.Count + 1, "参数设置", "ZMcs ");
				popMenuItem1.HelpString = "参数设置";
				popMenuItem1 = popMenu1.AddMenuItem(popMenu1.Count + 1, "自动智能设计", "ZMAuto ");
				popMenuItem1.HelpString = "自动智能设计";
				popMenuItem1 = popMenu1.AddMenuItem(popMenu1.Count + 1, "平纵关联辅助线", "ZLpmzmLX ");
				popMenuItem1.HelpString = "平纵关联辅助线";
				popMenuItem1 = popMenu1.AddMenuItem(popMenu1.Count + 1, "增加变坡点", "ZMaddBPD ");
				popMenuItem1.HelpString = "增加变坡点";
				popMenuItem1 = popMenu1.AddMenuItem(popMenu1.Count + 1, "删除变坡点", "ZMdelBPD ");
				popMenuItem1.HelpString = "删除变坡点";
				popMenu1.AddSeparator(popMenu1.Count + 1);
				popMenuItem1 = popMenu1.AddMenuItem(popMenu1.Count + 1, "增加栅栏门", "ZMaddDoor ");
				popMenuItem1.HelpString = "增加栅栏门";
				popMenuItem1 = popMenu1.AddMenuItem(popMenu1.Count + 1, "删除栅栏门", "ZMdelDoor ");
				popMenuItem1.HelpString = "删除栅栏门";
				popMenuItem1 = popMenu1.AddMenuItem(popMenu1.Count + 1, "编辑栅栏门", "ZMeditDoor ");
				popMenuItem1.HelpString = "编辑栅栏门";
				popMenu.AddSeparator(popMenu.Count + 1);
				// The last submenu. The menu goes on the bar right after its four entries.
				popMenu1 = popMenu.AddSubMenu(popMenu.Count + 1, "成果输出");
				popMenuItem1 = popMenu1.AddMenuItem(popMenu1.Count + 1, "栅栏平面图", "ZLdrawPM ");
				popMenuItem1.HelpString = "栅栏平面图";
				popMenuItem1 = popMenu1.AddMenuItem(popMenu1.Count + 1, "数量计算表", "ZLoutSL ");
				popMenuItem1.HelpString = "数量计算表";
				popMenuItem1 = popMenu1.AddMenuItem(popMenu1.Count + 1, "铺设地段表", "ZLoutDDB ");
				popMenuItem1.HelpString = "铺设地段表";
				popMenuItem1 = popMenu1.AddMenuItem(popMenu1.Count + 1, "另存到文件", "ZLw2File ");
				popMenuItem1.HelpString = "另存到文件";
				popMenu.InsertInMenuBar(H + 1);
				H++;
			}
			else
			{
				if (!App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).InsertInMenuBar(H + 1);
				}
				H++;
			}
		}
		/// <summary>
		/// Takes both fence menus off the bar if present. Only these two labels are checked.
		/// </summary>
		public void RemoveMenuFence()
		{
			Autodesk.AutoCAD.Interop.AcadApplication App = (Autodesk.AutoCAD.Interop.AcadApplication)Autodesk.AutoCAD.ApplicationServices.Application.AcadApplication;
			int IsNew = HasMenu("F数模和线路");
			if (IsNew >= 0)
			{
				if (App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).RemoveFromMenuBar();
				}
			}
			IsNew = HasMenu("F防护栅栏");
			if (IsNew >= 0)
			{
				if (App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).RemoveFromMenuBar();
				}
			}
		}
		/// <summary>
		/// Global command name AddMenuSecZone, run by the 安全保护区设计 entry of the selector.
		/// </summary>
		[CommandMethod("CmdGroupRail", "AddMenuSecZone", null, CommandFlags.Modal, null, "CYNERIA", "AddMenuSecZone")]
		////安全保护区设计
		public void AddMenuSecZone()
		{
			// Builds one menu, F保护桩, out of four submenus. It lands at position 2 when the
			// selector exists.
			loadStart();
			Autodesk.AutoCAD.Interop.AcadApplication App = (Autodesk.AutoCAD.Interop.AcadApplication)Autodesk.AutoCAD.ApplicationServices.Application.AcadApplication;
			int H = 0;
			if (HasMenu("系统选择") > -1) H = 1;
			RemoveMenuNRail();
			RemoveMenuERail();
			RemoveMenuRoad();
			RemoveMenuFence();
			RemoveMenuOpDraw();
			int IsNew = HasMenu("F保护桩");
			if (IsNew == -1)
			{
				// The F prefix is shared with the fence menus, but RemoveMenuFence checks only its
				// own two labels, so this menu is left alone there.
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenu popMenu = App.MenuGroups.Item(0).Menus.Add("F保护桩");
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenuItem popMenuItem1;
				//1 创建实体 1
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenu popMenu1 = popMenu.AddSubMenu(popMenu.Count + 1, "创建实体");
				// XLin is also the last entry of F数模和线路, so both the fence and protection-zone
				// menus can import the route centreline.
				popMenuItem1 = popMenu1.AddMenuItem(popMenu1.Count + 1, "导入线路中线实体", "XLin ");
				popMenuItem1.HelpString = "导入线路中线实体";
				popMenuItem1 = popMenu1.AddMenuItem(popMenu1.Count + 1, "绘整桩法线辅助线", "TLbmfx ");
				popMenuItem1.HelpString = "绘整桩法线辅助线";
				popMenuItem1 = popMenu1.AddMenuItem(popMenu1.Count + 1, "创建标桩实体", "BZCRT ");
				popMenuItem1.HelpString = "创建标桩实体";
				popMenu.AddSeparator(popMenu.Count + 1);
				//2 交互设计 2
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenu popMenu2 = popMenu.AddSubMenu(popMenu.Count + 1, "交互设计");
				popMenuItem1 = popMenu2.AddMenuItem(popMenu2.Count + 1, "区域类型设置", "BZZONE ");
				popMenuItem1.HelpString = "区域类型设置";
				popMenuItem1 = popMenu2.AddMenuItem(popMenu2.Count + 1, "参照线修改", "BZREF ");
				popMenuItem1.HelpString = "参照线修改";
				// This separator goes on the 交互设计 submenu, splitting setup entries from
				// stake-placement entries.
				popMenu2.AddSeparator(popMenu2.Count + 1);
				popMenuItem1 = popMenu2.AddMenuItem(popMenu2.Count + 1, "自动设置标桩", "BZAUTO ");
				popMenuItem1.HelpString = "自动设置标桩";
				popMenuItem1 = popMenu2.AddMenuItem(popMenu2.Count + 1, "分段设置安全距", "BZDIS ");
				popMenuItem1.HelpString = "分段设置安全距";
				popMenuItem1 = popMenu2.AddMenuItem(popMenu2.Count + 1, "标桩AB置换", "BZCST ");
				popMenuItem1.HelpString = "标桩AB置换";
				popMenu.AddSeparator(popMenu.Count + 1);
				//3 成果输出 3
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenu popMenu3 = popMenu.AddSubMenu(popMenu.Count + 1, "成果输出");
				popMenuItem1 = popMenu3.AddMenuItem(popMenu3.Count + 1, "报表查询", "BZXLS ");
				popMenuItem1.HelpString = "报表查询";
				popMenuItem1 = popMenu3.AddMenuItem(popMenu3.Count + 1, "平面图绘制", "BZDRAW ");
				popMenuItem1.HelpString = "平面图绘制";
				popMenu.AddSeparator(popMenu.Count + 1);
				//4 数据导入导出 4
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenu popMenu4 = popMenu.AddSubMenu(popMenu.Count + 1, "数据导入导出");
				popMenuItem1 = popMenu4.AddMenuItem(popMenu4.Count + 1, "从文件导入", "TXT2BZ ");
				popMenuItem1.HelpString = "另存参照线到文件";
				popMenuItem1 = popMenu4.AddMenuItem(popMenu4.Count + 1, "从数据库导入", "MDB2BZ ");
				popMenuItem1.HelpString = "另存参照线到数据库";
				popMenuItem1 = popMenu4.AddMenuItem(popMenu4.Count + 1, "另存到文件", "BZ2TXT ");
				popMenuItem1.HelpString = "另存标桩到文件";
				popMenuItem1 = popMenu4.AddMenuItem(popMenu4.Count + 1, "另存到数据库", "BZ2MDB ");
				popMenuItem1.HelpString = "另存标桩到数据库";
				popMenu.InsertInMenuBar(H + 1);
				H++;
			}
			else
			{
				if (!App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).InsertInMenuBar(H + 1);
				}
				H++;
			}
		}
		/// <summary>
		/// Takes the single F保护桩 menu off the bar if present.
		/// </summary>
		public void RemoveMenuSecZone()
		{
			Autodesk.AutoCAD.Interop.AcadApplication App = (Autodesk.AutoCAD.Interop.AcadApplication)Autodesk.AutoCAD.ApplicationServices.Application.AcadApplication;
			int IsNew = HasMenu("F保护桩");
			if (IsNew >= 0)
			{
				if (App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).RemoveFromMenuBar();
				}
			}
		}
		/// <summary>
		/// Global command name AddMenuOpDraw, run by the 运营缩图成图 entry of the selector.
		/// </summary>
		[CommandMethod("CmdGroupRail", "AddMenuOpDraw", null, CommandFlags.Modal, null, "CYNERIA", "AddMenuOpDraw")]
		////运营缩图子系统
		public void AddMenuOpDraw()
		{
			// The smallest subsystem: one menu with four entries, placed at position 2 when the
			// selector exists.
			loadStart();
			Autodesk.AutoCAD.Interop.AcadApplication App = (Autodesk.AutoCAD.Interop.AcadApplication)Autodesk.AutoCAD.ApplicationServices.Application.AcadApplication;
			int H = 0;
			if (HasMenu("系统选择") > -1) H = 1;
			RemoveMenuNRail();
			RemoveMenuERail();
			RemoveMenuRoad();
			RemoveMenuFence();
			RemoveMenuSecZone();
			int IsNew = HasMenu("运营缩图子系统");
			if (IsNew == -1)
			{
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenu popMenu = App.MenuGroups.Item(0).Menus.Add("运营缩图子系统");
				Autodesk.AutoCAD.Interop.Common.AcadPopupMenuItem popMenuItem;
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "转运营里程数据库", "yylcmdb ");
				popMenuItem.HelpString = "转贯通里程数据库";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "运营里程线间距计算", "yylcxjj ");
				popMenuItem.HelpString = "运营里程线间距计算";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "线路运营缩图生成", "yylcst ");
				popMenuItem.HelpString = "线路运营缩图生成";
				popMenuItem = popMenu.AddMenuItem(popMenu.Count + 1, "运营里程表格生成", "yylcbg ");
				popMenuItem.HelpString = "生成运营里程的线路诸表";
				popMenu.InsertInMenuBar(H + 1);
				H++;
			}
			else
			{
				if (!App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).InsertInMenuBar(H + 1);
				}
				H++;
			}
		}
		/// <summary>
		/// Takes the single 运营缩图子系统 menu off the bar if present.
		/// </summary>
		public void RemoveMenuOpDraw()
		{
			Autodesk.AutoCAD.Interop.AcadApplication App = (Autodesk.AutoCAD.Interop.AcadApplication)Autodesk.AutoCAD.ApplicationServices.Application.AcadApplication;
			int IsNew = HasMenu("运营缩图子系统");
			if (IsNew >= 0)
			{
				if (App.MenuGroups.Item(0).Menus.Item(IsNew).OnMenuBar)
				{
					App.MenuGroups.Item(0).Menus.Item(IsNew).RemoveFromMenuBar();
				}
			}
		}
		#region 铁路新建工程功能区
		/// <summary>
		/// Global name AddRibbonNRail, run by the first button of the RAIL_SELECT tab.
		/// </summary>
		[CommandMethod("CmdGroupRail", "AddRibbonNRail", null, CommandFlags.Modal, null, "CYNERIA", "AddRibbonNRail")]
		public void AddRibbonNRail()
		{
			// Ribbon sequence for new-railway design: splash, then the other subsystems' tabs are
			// hidden or removed, then five tabs RAIL_ID_NEW_1 to RAIL_ID_NEW_5 are built or shown
			// again.
			loadStart();
			// The removals run before any HasRibbon call here. Removing fence, zone or
			// operating-diagram tabs shifts indexes in Tabs, so lookups made earlier could point
			// at the wrong tab.
			RemoveRibbonERail();
			RemoveRibbonRoad();
			RemoveRibbonFence();
			RemoveRibbonOpDraw();
			RemoveRibbonSecZone();
			var RibbonControl = RibbonServices.RibbonPaletteSet.RibbonControl;
			//IsNew:检测菜单对应的索引号，等于-1没有创建过，不等于-1已创建过，直接显示该菜单
			// The lookup is by Id. An existing tab, even one hidden by RemoveRibbonNRail, is only
			// re-enabled and made visible, not rebuilt.
			int IsNew = HasRibbon("RAIL_ID_NEW_1");
			if (IsNew == -1)
			{
				RibbonTab tab = new RibbonTab();
				tab.Title = "N项目和数模";
				tab.Id = "RAIL_ID_NEW_1";
				// New tabs are added to the end of Tabs in the order of these blocks, so the five
				// keep a fixed order after any tabs already present.
				RibbonControl.Tabs.Add(tab);
				//项目管理部分小结
				addPanelNRail_NXM(tab);
				//数字地面建模部分小结
				addPanelNRail_NSM(tab);
				// Only the first tab is activated when built. The other four are added inactive,
				// so the ribbon opens on N项目和数模.
				tab.IsActive = true;
			}
			else
			{
				// A reused tab is not activated on this path, so the ribbon stays on whichever tab
				// was current.
				RibbonControl.Tabs[IsNew].IsEnabled = true;
				RibbonControl.Tabs[IsNew].IsVisible = true;
			}
			IsNew = HasRibbon("RAIL_ID_NEW_2");
			if (IsNew == -1)
			{
				RibbonTab tab = new RibbonTab();
				tab.Title = "N平面设计";
				tab.Id = "RAIL_ID_NEW_2";
				RibbonControl.Tabs.Add(tab);
				//平面设计菜单
				addPanelNRail_NPM(tab);
				tab.IsActive = false;
			}
			else
			{
				RibbonControl.Tabs[IsNew].IsEnabled = true;
				RibbonControl.Tabs[IsNew].IsVisible = true;
			}
			IsNew = HasRibbon("RAIL_ID_NEW_3");
			if (IsNew == -1)
			{
				RibbonTab tab = new RibbonTab();
				tab.Title = "N纵断面设计";
				tab.Id = "RAIL_ID_NEW_3";
				RibbonControl.Tabs.Add(tab);
				//纵断面设计菜单
				addPanelNRail_NZDM(tab);
				tab.IsActive = false;
			}
			else
			{
				RibbonControl.Tabs[IsNew].IsEnabled = true;
				RibbonControl.Tabs[IsNew].IsVisible = true;
			}
			IsNew = HasRibbon("RAIL_ID_NEW_4");
			if (IsNew == -1)
			{
				RibbonTab tab = new RibbonTab();
				tab.Title = "N桥隧站插旗";
				tab.Id = "RAIL_ID_NEW_4";
				RibbonControl.Tabs.Add(tab);
				//桥隧站插旗菜单
				addPanelNRail_NFLAG(tab);
				tab.IsActive = false;
			}
			else
			{
				RibbonControl.Tabs[IsNew].IsEnabled = true;
				RibbonControl.Tabs[IsNew].IsVisible = true;
			}
			IsNew = HasRibbon("RAIL_ID_NEW_5");
			if (IsNew == -1)
			{
				RibbonTab tab = new RibbonTab();
				tab.Title = "N横断面图表";
				tab.Id = "RAIL_ID_NEW_5";
				RibbonControl.Tabs.Add(tab);
				//横断面设计菜单
				addPanelNRail_NHDM(tab);
				//图表输出菜单
				addPanelNRail_NTB(tab);
				// This tab holds two panels, cross-section and drawings and tables, added in that
				// order.
				tab.IsActive = false;
			}
			else
			{
				RibbonControl.Tabs[IsNew].IsEnabled = true;
				RibbonControl.Tabs[IsNew].IsVisible = true;
			}
		}
		/// <summary>
		/// Hides the five new-railway tabs instead of deleting them. AddRibbonNRail later finds
		/// them by Id with their panels intact.
		/// </summary>
		public void RemoveRibbonNRail()
		{
			var RibbonControl = RibbonServices.RibbonPaletteSet.RibbonControl;
			RibbonTab tab1 = null;
			RibbonTab tab2 = null;
			RibbonTab tab3 = null;
			RibbonTab tab4 = null;
			RibbonTab tab5 = null;
			// One pass over all tabs records the last tab matching each Id. The Id test is
			// case-sensitive here.
			foreach (var item in RibbonControl.Tabs)
			{
				if (item.Id == "RAIL_ID_NEW_1")
				{
					tab1 = item;
				}
				if (item.Id == "RAIL_ID_NEW_2")
				{
					tab2 = item;
				}
				if (item.Id == "RAIL_ID_NEW_3")
				{
					tab3 = item;
				}
				if (item.Id == "RAIL_ID_NEW_4")
				{
					tab4 = item;
				}
				if (item.Id == "RAIL_ID_NEW_5")
				{
					tab5 = item;
				}
			}
			// Each tab is hidden only if it was found. A missing tab is not treated as an error.
			if (tab1 != null)
			{
				tab1.IsVisible = false;
			}
			if (tab2 != null)
			{
				tab2.IsVisible = false;
			}
			if (tab3 != null)
			{
				tab3.IsVisible = false;
			}
			if (tab4 != null)
			{
				tab4.IsVisible = false;
			}
			if (tab5 != null)
			{
				tab5.IsVisible = false;
			}
		}
		/// <summary>
		/// Every addPanel method works in one order: create the panel source, wrap it in a panel,
		/// attach the panel to the tab, then append buttons. Because the panel is attached before
		/// it is filled, a missing image leaves a partly filled panel on the tab.
		/// </summary>
		private void addPanelNRail_NXM(RibbonTab ribTab)
		{
			RibbonPanelSource ribPanelSource = new RibbonPanelSource();
			ribPanelSource.Title = "铁路项目";
			RibbonPanel panel = new RibbonPanel();
			panel.Source = ribPanelSource;
			ribTab.Panels.Add(panel);
			// These commands match the N项目 pull-down entries, so both interfaces start the same
			// project commands.
			addRibbonButton("新建目录", @"NRail\N01新建项目.PNG", "NewRailPro", ref ribPanelSource);
			addRibbonButton("选择目录", @"NRail\N02选择项目.PNG", "SelRailPro", ref ribPanelSource);
			addRibbonButton("数据录入与查询", @"NRail\N03数据录入与查询.PNG", "tree", ref ribPanelSource);
			addRibbonButton("分割合并数据库", @"NRail\N04分割合并数据库.PNG", "FGMDB", ref ribPanelSource);
		}
		private void addPanelNRail_NSM(RibbonTab ribTab)//数字地面建模
		{
			RibbonPanelSource ribPanelSource = new RibbonPanelSource();
			ribPanelSource.Title = "数字地面建模";
			RibbonPanel panel = new RibbonPanel();
			panel.Source = ribPanelSource;
			ribTab.Panels.Add(panel);
			// The ribbon lists are kept apart from the pull-down lists. Here 提取高程 runs outdata_l
			// and 绘制数模 runs DISPLAYDTM, while the N数模 pull-down runs tqsj and NSMXS for the same
			// labels.
			addRibbonButton("提取高程", @"NRail\N05提取高程.PNG", "outdata_l", ref ribPanelSource);
			addRibbonButton("数据处理", @"NRail\N06数据处理.PNG", "NSMCL", ref ribPanelSource);
			addRibbonButton("建立数模", @"NRail\N07建立数模.PNG", "NSMJL", ref ribPanelSource);
			addRibbonButton("绘制数模", @"NRail\N08绘制数模.PNG", "DISPLAYDTM", ref ribPanelSource);
		}
		/// <summary>
		/// Twenty-one buttons in one panel, in the order of the N平面 pull-down entries.
		/// </summary>
		private void addPanelNRail_NPM(RibbonTab ribTab)//平面设计菜单
		{
			RibbonPanelSource ribPanelSource = new RibbonPanelSource();
			ribPanelSource.Title = "新建铁路平面设计";
			RibbonPanel panel = new RibbonPanel();
			panel.Source = ribPanelSource;
			ribTab.Panels.Add(panel);
			addRibbonButton("参数设置", @"NRail\N09参数设置.PNG", "SET_PM_JBSJ", ref ribPanelSource);
			addRibbonButton("导入平面", @"NRail\N10导入平面.PNG", "IpmMdb", ref ribPanelSource);
			addRibbonButton("转动态设计线", @"NRail\N11转动态设计线.PNG", "SCLOC", ref ribPanelSource);
			addRibbonButton("列表编辑数据", @"NRail\N12列表编辑数据.PNG", "JDB", ref ribPanelSource);
			addRibbonButton("逐个交点编辑", @"NRail\N13逐个交点编辑.PNG", "EDITJD", ref ribPanelSource);
			addRibbonButton("修改曲线", @"NRail\N14修改曲线.PNG", "EJD", ref ribPanelSource);
			addRibbonButton("插入交点", @"NRail\N15插入交点.PNG", "Raddjd", ref ribPanelSource);
			addRibbonButton("删除交点", @"NRail\N16删除交点.PNG", "Rdeljd", ref ribPanelSource);
			addRibbonButton("移动夹直线", @"NRail\N17移动夹直线.PNG", "YDJZX", ref ribPanelSource);
			addRibbonButton("连接设计线", @"NRail\N18连接设计线.PNG", "LinkPm", ref ribPanelSource);
			addRibbonButton("线形检测", @"NRail\N19线形检测.PNG", "CHECKPM", ref ribPanelSource);
			addRibbonButton("配置/修改二线", @"NRail\N20配置修改二线.PNG", "EXSJ", ref ribPanelSource);
			addRibbonButton("导入二线平面", @"NRail\N21导入二线平面.PNG", "IN2XPM", ref ribPanelSource);
			addRibbonButton("修改线间距", @"NRail\N22修改线间距.PNG", "MDYXJJ", ref ribPanelSource);
			addRibbonButton("增加S弯", @"NRail\N23增加S弯.PNG", "ADDSModel", ref ribPanelSource);
			addRibbonButton("删除S弯", @"NRail\N24删除S弯.PNG", "DELSModel", ref ribPanelSource);
			addRibbonButton("删除绕行段", @"NRail\N25删除绕行段.PNG", "DELRXD", ref ribPanelSource);
			addRibbonButton("编辑断链表", @"NRail\N26编辑断链表.PNG", "EDITDLB", ref ribPanelSource);
			addRibbonButton("插入断链", @"NRail\N27插入断链.PNG", "adddl", ref ribPanelSource);
			addRibbonButton("删除断链", @"NRail\N28删除断链.PNG", "deldl", ref ribPanelSource);
			// 平面入库 runs InputPmb here, while the pull-down entry with the same label runs NSAVEPM.
			addRibbonButton("平面入库", @"NRail\N29平面入库.PNG", "InputPmb", ref ribPanelSource);
		}
		/// <summary>
		/// Fourteen buttons. Images N30 to N43 continue the numbering of the previous panel.
		/// </summary>
		private void addPanelNRail_NZDM(RibbonTab ribTab)//纵断面设计菜单
		{
			RibbonPanelSource ribPanelSource = new RibbonPanelSource();
			ribPanelSource.Title = "新建铁路纵断面设计";
			RibbonPanel panel = new RibbonPanel();
			panel.Source = ribPanelSource;
			ribTab.Panels.Add(panel);
			addRibbonButton("参数设置", @"NRail\N30参数设置.PNG", "InitZdm", ref ribPanelSource);
			addRibbonButton("导入纵断面", @"NRail\N31导入纵断面.PNG", "INPUTZMFA", ref ribPanelSource);
			addRibbonButton("内插地面线", @"NRail\N32内插地面线.PNG", "DMX", ref ribPanelSource);
			addRibbonButton("编辑地面线", @"NRail\N33编辑地面线.PNG", "EDITDMD", ref ribPanelSource);
			addRibbonButton("高程控制点", @"NRail\N34高程控制点.PNG", "GCKZD", ref ribPanelSource);
			addRibbonButton("转坡度线", @"NRail\N35转坡度线.PNG", "IDZDM", ref ribPanelSource);
			addRibbonButton("拉坡设计", @"NRail\N36拉坡设计.PNG", "CZMLPSJ", ref ribPanelSource);
			addRibbonButton("单坡度编辑", @"NRail\N37单坡度编辑.PNG", "MDYPD", ref ribPanelSource);
			addRibbonButton("表格编辑", @"NRail\N38表格编辑.PNG", "ZPB", ref ribPanelSource);
			addRibbonButton("插入变坡点", @"NRail\N39插入变坡点.PNG", "ADDBPD", ref ribPanelSource);
			addRibbonButton("删除变坡点", @"NRail\N40删除变坡点.PNG", "delbpd", ref ribPanelSource);
			addRibbonButton("坡段连接", @"NRail\N41坡段连接.PNG", "LINKPDX", ref ribPanelSource);
			addRibbonButton("规范测验", @"NRail\N42规范测验.PNG", "CHECKZM", ref ribPanelSource);
			addRibbonButton("纵断面入库", @"NRail\N43纵断面入库.PNG", "SAVEZDMPRJ", ref ribPanelSource);
		}
		/// <summary>
		/// Bridge and tunnel buttons. The new-railway ribbon gives them a tab of their own, while
		/// the pull-down keeps them inside N纵断面.
		/// </summary>
		private void addPanelNRail_NFLAG(RibbonTab ribTab)//桥隧站插旗菜单
		{
			RibbonPanelSource ribPanelSource = new RibbonPanelSource();
			ribPanelSource.Title = "新建铁路桥隧站插旗";
			RibbonPanel panel = new RibbonPanel();
			panel.Source = ribPanelSource;
			ribTab.Panels.Add(panel);
			addRibbonButton("自动设桥", @"NRail\N44自动设桥.PNG", "calbri", ref ribPanelSource);
			addRibbonButton("导入桥梁", @"NRail\N45导入桥梁.PNG", "InputBri", ref ribPanelSource);
			addRibbonButton("编辑桥表", @"NRail\N46编辑桥表.PNG", "EDITBri", ref ribPanelSource);
			addRibbonButton("增加桥梁", @"NRail\N47增加桥梁.PNG", "AddBri", ref ribPanelSource);
			addRibbonButton("删除桥梁", @"NRail\N48删除桥梁.PNG", "DelBri", ref ribPanelSource);
			addRibbonButton("自动隧道", @"NRail\N49自动隧道.PNG", "CalTun", ref ribPanelSource);
			addRibbonButton("导入隧道", @"NRail\N50导入隧道.PNG", "MdbInTun", ref ribPanelSource);
			addRibbonButton("编辑隧表", @"NRail\N51编辑隧表.PNG", "EDITTun", ref ribPanelSource);
			addRibbonButton("增加隧道", @"NRail\N52增加隧道.PNG", "AddTun", ref ribPanelSource);
			addRibbonButton("删除隧道", @"NRail\N53删除隧道.PNG", "DelTun", ref ribPanelSource);
		}
		/// <summary>
		/// The same four commands as the N横断面 pull-down, sharing a tab with the drawings panel.
		/// </summary>
		private void addPanelNRail_NHDM(RibbonTab ribTab)//横断面设计菜单
		{
			RibbonPanelSource ribPanelSource = new RibbonPanelSource();
			ribPanelSource.Title = "新建铁路横断面";
			RibbonPanel panel = new RibbonPanel();
			panel.Source = ribPanelSource;
			ribTab.Panels.Add(panel);
			addRibbonButton("参数设置", @"NRail\N54参数设置.PNG", "HDMCS", ref ribPanelSource);
			addRibbonButton("填挖表计算", @"NRail\N55填挖表计算.PNG", "CalTWB", ref ribPanelSource);
			addRibbonButton("自动戴帽子", @"NRail\N56自动戴帽子.PNG", "hdmdes", ref ribPanelSource);
			addRibbonButton("保存横断面", @"NRail\N57保存横断面.PNG", "SaveFile", ref ribPanelSource);
		}
		/// <summary>
		/// Adds four frame commands, TBXJTK, TBTKIN, TBTrim and TBTKBC, that the N图表 pull-down does
		/// not have.
		/// </summary>
		private void addPanelNRail_NTB(RibbonTab ribTab)//图表输出菜单
		{
			RibbonPanelSource ribPanelSource = new RibbonPanelSource();
			ribPanelSource.Title = "新建铁路图表";
			RibbonPanel panel = new RibbonPanel();
			panel.Source = ribPanelSource;
			ribTab.Panels.Add(panel);
			addRibbonButton("平面线位图", @"NRail\N58平面线位图.PNG", "drawpmdb", ref ribPanelSource);
			addRibbonButton("新建图框", @"NRail\N59新建图框.PNG", "TBXJTK", ref ribPanelSource);
			addRibbonButton("导入图框", @"NRail\N60导入图框.PNG", "TBTKIN", ref ribPanelSource);
			addRibbonButton("裁图展直", @"NRail\N61裁图展直.PNG", "TBTrim", ref ribPanelSource);
			addRibbonButton("保存图框", @"NRail\N62保存图框.PNG", "TBTKBC", ref ribPanelSource);
			addRibbonButton("纵断面图", @"NRail\N63纵断面图.PNG", "rprof", ref ribPanelSource);
			addRibbonButton("横断面图", @"NRail\N64横断面图.PNG", "PrintHDM", ref ribPanelSource);
			addRibbonButton("线路诸表", @"NRail\N65线路诸表.PNG", "OutExcel", ref ribPanelSource);
		}
		#endregion
		#region 铁路既有线改造工程功能区选项卡
		/// <summary>
		/// Global name AddRibbonERail, run by the 改建铁路设计 button of the RAIL_SELECT tab.
		/// </summary>
		[CommandMethod("CmdGroupRail", "AddRibbonERail", null, CommandFlags.Modal, null, "CYNERIA", "AddRibbonERail")]
		public void AddRibbonERail()
		{
			// Same structure as AddRibbonNRail, with Ids RAIL_ID_EXIST_1 to RAIL_ID_EXIST_5 and
			// ER_-prefixed commands.
			loadStart();
			RemoveRibbonNRail();
			RemoveRibbonRoad();
			RemoveRibbonFence();
			RemoveRibbonOpDraw();
			RemoveRibbonSecZone();
			var RibbonControl = RibbonServices.RibbonPaletteSet.RibbonControl;
			//IsNew:检测菜单对应的索引号，等于-1没有创建过，不等于-1已创建过，直接显示该菜单
			int IsNew = HasRibbon("RAIL_ID_EXIST_1");
			if (IsNew == -1)
			{
				RibbonTab tab = new RibbonTab();
				tab.Title = "E项目和数模";
				tab.Id = "RAIL_ID_EXIST_1";
				RibbonControl.Tabs.Add(tab);
				//项目管理部分小结
				addPanelERail_EXM(tab);
				//数字地面建模部分小结
				addPanelERail_ESM(tab);
				tab.IsActive = true;
			}
			else
			{
				RibbonControl.Tabs[IsNew].IsEnabled = true;
				RibbonControl.Tabs[IsNew].IsVisible = true;
			}
			IsNew = HasRibbon("RAIL_ID_EXIST_2");
			if (IsNew == -1)
			{
				RibbonTab tab = new RibbonTab();
				tab.Title = "E平面设计";
				tab.Id = "RAIL_ID_EXIST_2";
				RibbonControl.Tabs.Add(tab);
				//平面设计菜单
				addPanelERail_EPM_CZX(tab);
				// E平面设计 stacks five panels. The 设计线平面设计 panel has no matching submenu in the E平面
				// pull-down.
				addPanelERail_EPM_JYX(tab);
				addPanelERail_EPM_SJX(tab);
				addPanelERail_EPM_PMGJ(tab);
				addPanelERail_EPM_DLBZLC(tab);
				tab.IsActive = false;
			}
			else
			{
				RibbonControl.Tabs[IsNew].IsEnabled = true;
				RibbonControl.Tabs[IsNew].IsVisible = true;
			}
			IsNew = HasRibbon("RAIL_ID_EXIST_3");
			if (IsNew == -1)
			{
				RibbonTab tab = new RibbonTab();
				tab.Title = "E纵断面设计";
				tab.Id = "RAIL_ID_EXIST_3";
				// Three panels on this tab. Bridges and tunnels, a submenu in the pull-down, get
				// their own tab below.
				RibbonControl.Tabs.Add(tab);
				//数据录入菜单
				addPanelERail_EZDM_SJLR(tab);
				//坡度设计菜单
				addPanelERail_EZDM_PDSJ(tab);
				//纵坡改建菜单
				addPanelERail_EZDM_ZPGJ(tab);
				tab.IsActive = false;
			}
			else
			{
				RibbonControl.Tabs[IsNew].IsEnabled = true;
				RibbonControl.Tabs[IsNew].IsVisible = true;
			}
			IsNew = HasRibbon("RAIL_ID_EXIST_4");
			if (IsNew == -1)
			{
				RibbonTab tab = new RibbonTab();
				tab.Title = "E桥隧站插旗";
				tab.Id = "RAIL_ID_EXIST_4";
				RibbonControl.Tabs.Add(tab);
				//桥隧站插旗菜单
				addPanelERail_EFLAG(tab);
				tab.IsActive = false;
			}
			else
			{
				RibbonControl.Tabs[IsNew].IsEnabled = true;
				RibbonControl.Tabs[IsNew].IsVisible = true;
			}
			IsNew = HasRibbon("RAIL_ID_EXIST_5");
			if (IsNew == -1)
			{
				RibbonTab tab = new RibbonTab();
				tab.Title = "E横断面图表";
				tab.Id = "RAIL_ID_EXIST_5";
				RibbonControl.Tabs.Add(tab);
				//横断面设计菜单
				addPanelERail_EHDM(tab);
				//图表输出菜单
				addPanelERail_ETB(tab);
				tab.IsActive = false;
			}
			else
			{
				RibbonControl.Tabs[IsNew].IsEnabled = true;
				RibbonControl.Tabs[IsNew].IsVisible = true;
			}
		}
		/// <summary>
		/// Hides the five existing-railway tabs and keeps them in Tabs, in the same way as
		/// RemoveRibbonNRail.
		/// </summary>
		public void RemoveRibbonERail()
		{
			var RibbonControl = RibbonServices.RibbonPaletteSet.RibbonControl;
			RibbonTab tab1 = null;
			RibbonTab tab2 = null;
			RibbonTab tab3 = null;
			RibbonTab tab4 = null;
			RibbonTab tab5 = null;
			// Matching is by exact Id, so a tab whose Id differs only in letter case is not hidden
			// here, even though HasRibbon would find it.
			foreach (var item in RibbonControl.Tabs)
			{
				if (item.Id == "RAIL_ID_EXIST_1")
				{
					tab1 = item;
				}
				if (item.Id == "RAIL_ID_EXIST_2")
				{
					tab2 = item;
				}
				if (item.Id == "RAIL_ID_EXIST_3")
				{
					tab3 = item;
				}
				if (item.Id == "RAIL_ID_EXIST_4")
				{
					tab4 = item;
				}
				if (item.Id == "RAIL_ID_EXIST_5")
				{
					tab5 = item;
				}
			}
			if (tab1 != null)
			{
				tab1.IsVisible = false;
			}
			if (tab2 != null)
			{
				tab2.IsVisible = false;
			}
			if (tab3 != null)
			{
				tab3.IsVisible = false;
			}
			if (tab4 != null)
			{
				tab4.IsVisible = false;
			}
			if (tab5 != null)
			{
				tab5.IsVisible = false;
			}
		}
		/// <summary>
		/// Project panel with the same four commands as the E项目 pull-down.
		/// </summary>
		private void addPanelERail_EXM(RibbonTab ribTab)
		{
			RibbonPanelSource ribPanelSource = new RibbonPanelSource();
			ribPanelSource.Title = "项目管理";
			RibbonPanel panel = new RibbonPanel();
			panel.Source = ribPanelSource;
			ribTab.Panels.Add(panel);
			addRibbonButton("新建项目", @"ERail\E01新建项目.PNG", "ER_NewProject", ref ribPanelSource);
			addRibbonButton("选择项目", @"ERail\E02选择项目.PNG", "ER_OpenProject", ref ribPanelSource);
			addRibbonButton("数据录入与查询", @"ERail\E03数据录入与查询.PNG", "ER_TREE", ref ribPanelSource);
			addRibbonButton("分割合并数据库", @"ERail\E04分割合并数据库.PNG", "ER_FGMDB", ref ribPanelSource);
		}
		private void addPanelERail_ESM(RibbonTab ribTab)//数字地面建模
		{
			RibbonPanelSource ribPanelSource = new RibbonPanelSource();
			ribPanelSource.Title = "数字地面建模";
			RibbonPanel panel = new RibbonPanel();
			panel.Source = ribPanelSource;
			ribTab.Panels.Add(panel);
			// Image names here use an EA prefix instead of a number, and still live in the ERail
			// subfolder.
			addRibbonButton("提取高程", @"ERail\EA1提取高程.PNG", "ER_pickdata", ref ribPanelSource);
			addRibbonButton("数据处理", @"ERail\EA2数据处理.PNG", "ER_dealdata", ref ribPanelSource);
			addRibbonButton("建立数模", @"ERail\EA3建立数模.PNG", "ER_createtin", ref ribPanelSource);
			addRibbonButton("绘制数模", @"ERail\EA4绘制数模.PNG", "ER_displaydtm", ref ribPanelSource);
		}
		private void addPanelERail_EPM_CZX(RibbonTab ribTab)//参照线平面设计
		{
			RibbonPanelSource ribPanelSource = new RibbonPanelSource();
			ribPanelSource.Title = "参考线平面设计";
			RibbonPanel panel = new RibbonPanel();
			panel.Source = ribPanelSource;
			ribTab.Panels.Add(panel);
			addRibbonButton("导入参照线", @"ERail\E05导入参照线.PNG", "ER_CZXPMHT", ref ribPanelSource);
			addRibbonButton("转成参照线", @"ERail\E06转成参照线.PNG", "ER_PlToCZX", ref ribPanelSource);
		}
		private void addPanelERail_EPM_JYX(RibbonTab ribTab)//既有线平面设计
		{
			RibbonPanelSource ribPanelSource = new RibbonPanelSource();
			ribPanelSource.Title = "既有线平面设计";
			RibbonPanel panel = new RibbonPanel();
			panel.Source = ribPanelSource;
			ribTab.Panels.Add(panel);
			addRibbonButton("导入既有线", @"ERail\E07导入既有线.PNG", "ER_JYXPMHT", ref ribPanelSource);
			addRibbonButton("编辑平面台账", @"ERail\E08编辑平面台账.PNG", "ER_ListBLJS", ref ribPanelSource);
			addRibbonButton("生成既有基线", @"ERail\E09生成既有基线.PNG", "ER_GetNHXL", ref ribPanelSource);
			addRibbonButton("生成既有Ⅱ线", @"ERail\E10生成既有Ⅱ线.PNG", "ER_CreatJYEX", ref ribPanelSource);
			addRibbonButton("配既有Ⅱ线", @"ERail\E11配既有Ⅱ线.PNG", "ER_JYEXSJ", ref ribPanelSource);
		}
		private void addPanelERail_EPM_SJX(RibbonTab ribTab)//设计线平面设计
		{
			RibbonPanelSource ribPanelSource = new RibbonPanelSource();
			ribPanelSource.Title = "设计线平面设计";
			RibbonPanel panel = new RibbonPanel();
			panel.Source = ribPanelSource;
			ribTab.Panels.Add(panel);
			// Seven design-line buttons, from basic parameters to querying rework sections. None
			// has an entry in the E平面 pull-down.
			addRibbonButton("平面基本参数", @"ERail\E12平面基本参数.PNG", "ER_PMJBCS", ref ribPanelSource);
			addRibbonButton("导入设计线", @"ERail\E13导入设计线.PNG", "ER_SJXPMHT", ref ribPanelSource);
			addRibbonButton("初始化设计", @"ERail\E14初始化设计.PNG", "ER_InitGJX", ref ribPanelSource);
			addRibbonButton("配设计Ⅱ线", @"ERail\E15配设计Ⅱ线.PNG", "ER_SJEXSJ", ref ribPanelSource);
			addRibbonButton("自动生成贯通基线", @"ERail\E16自动生成贯通基线.PNG", "ER_Getnewgtzx", ref ribPanelSource);
			addRibbonButton("生成贯通Ⅱ线改建段", @"ERail\E17生成贯通Ⅱ线改建段.PNG", "ER_GTSJEXFDDlg", ref ribPanelSource);
			addRibbonButton("查询改建", @"ERail\E18查询改建.PNG", "ER_EditGJDDlg", ref ribPanelSource);
		}
		private void addPanelERail_EPM_PMGJ(RibbonTab ribTab)//平面工具菜单
		{
			RibbonPanelSource ribPanelSource = new RibbonPanelSource();
			ribPanelSource.Title = "平面设计工具";
			RibbonPanel panel = new RibbonPanel();
			panel.Source = ribPanelSource;
			ribTab.Panels.Add(panel);
			// The trailing spaces in "ER_AllXLPMHT " and "ER_PMDX " are removed by the Trim in
			// addRibbonButton before one space is appended.
			addRibbonButton("导入线路", @"ERail\E19导入线路.PNG", "ER_AllXLPMHT ", ref ribPanelSource);
			addRibbonButton("列表编辑", @"ERail\E20列表编辑.PNG", "ER_ListXLInfor", ref ribPanelSource);
			addRibbonButton("屏幕布线", @"ERail\E21屏幕布线.PNG", "ER_PMDX ", ref ribPanelSource);
			addRibbonButton("增加交点", @"ERail\E22增加交点.PNG", "ER_AddJD", ref ribPanelSource);
			addRibbonButton("删除交点", @"ERail\E23删除交点.PNG", "ER_DELJD", ref ribPanelSource);
			addRibbonButton("修改曲线", @"ERail\E24修改曲线.PNG", "ER_MdfRL", ref ribPanelSource);
			addRibbonButton("查询线间距", @"ERail\E25查询线间距.PNG", "ER_CalXJJArray", ref ribPanelSource);
			addRibbonButton("坐标里程互换单点", @"ERail\E26坐标里程互换单点.PNG", "ER_CalXJJArray", ref ribPanelSource);
			addRibbonButton("坐标里程互换批量", @"ERail\E27坐标里程互换批量.PNG", "ER_CalXJJArray", ref ribPanelSource);
			addRibbonButton("布线工具", @"ERail\E28布线工具.PNG", "ER_PXTool", ref ribPanelSource);
			addRibbonButton("单交点编辑", @"ERail\E29单交点编辑.PNG", "ER_SJDPMXG", ref ribPanelSource);
			addRibbonButton("线路反向", @"ERail\E30线路反向.PNG", "ER_XLFX", ref ribPanelSource);
			addRibbonButton("修改线间距", @"ERail\E31修改线间距.PNG", "ER_MDYXJJ", ref ribPanelSource);
			addRibbonButton("增加S弯", @"ERail\E32增加S弯.PNG", "ER_ADDSModel", ref ribPanelSource);
			addRibbonButton("删除S弯", @"ERail\E33删除S弯.PNG", "ER_DELSModel", ref ribPanelSource);
			addRibbonButton("编辑S弯", @"ERail\E34编辑S弯.PNG", "ER_EDITSModel", ref ribPanelSource);
			addRibbonButton("删除绕行段", @"ERail\E35删除绕行段.PNG", "ER_DELRXD", ref ribPanelSource);
			addRibbonButton("绕行段列表", @"ERail\E36绕行段列表.PNG", "ER_AllRXDLB", ref ribPanelSource);
			addRibbonButton("合并曲线", @"ERail\E37合并曲线.PNG", "ER_HBQX", ref ribPanelSource);
			addRibbonButton("平面违规检测", @"ERail\E38平面违规检测.PNG", "ER_CHECKPM", ref ribPanelSource);
			addRibbonButton("转动态设计线", @"ERail\E39转动态设计线.PNG", "ER_PlToAllXL", ref ribPanelSource);
			addRibbonButton("接入线路", @"ERail\E40接入线路.PNG", "ER_LinkXLNonHB", ref ribPanelSource);
			addRibbonButton("定义线路", @"ERail\E41定义线路.PNG", "ER_DefineXL", ref ribPanelSource);
			addRibbonButton("合并线路", @"ERail\E42合并线路.PNG", "ER_LinkXLHB", ref ribPanelSource);
			addRibbonButton("删除线路", @"ERail\E43删除线路.PNG", "ER_DELXL", ref ribPanelSource);
			addRibbonButton("保存平面", @"ERail\E44保存平面.PNG", "ER_SaveAllXLPrj", ref ribPanelSource);
		}
		private void addPanelERail_EPM_DLBZLC(RibbonTab ribTab)//断链和标志里程工具菜单
		{
			RibbonPanelSource ribPanelSource = new RibbonPanelSource();
			ribPanelSource.Title = "标志里程和断链";
			RibbonPanel panel = new RibbonPanel();
			panel.Source = ribPanelSource;
			ribTab.Panels.Add(panel);
			addRibbonButton("编辑标志里程", @"ERail\E45编辑标志里程.PNG", "ER_BZLC", ref ribPanelSource);
			addRibbonButton("插入标志里程", @"ERail\E46插入标志里程.PNG", "ER_AddBZLC", ref ribPanelSource);
			addRibbonButton("删除标志里程", @"ERail\E47删除标志里程.PNG", "ER_DelBZLC", ref ribPanelSource);
			addRibbonButton("编辑断链表", @"ERail\E48编辑断链表.PNG", "ER_DL", ref ribPanelSource);
			addRibbonButton("插入断链", @"ERail\E49插入断链.PNG", "ER_TXAddDL", ref ribPanelSource);
			addRibbonButton("删除断链", @"ERail\E50删除断链.PNG", "ER_TXDelDL", ref ribPanelSource);
		}
		private void addPanelERail_EZDM_SJLR(RibbonTab ribTab)//纵断面数据录入菜单
		{
			RibbonPanelSource ribPanelSource = new RibbonPanelSource();
			ribPanelSource.Title = "纵断面数据录入";
			RibbonPanel panel = new RibbonPanel();
			panel.Source = ribPanelSource;
			ribTab.Panels.Add(panel);
			addRibbonButton("地面线录入", @"ERail\E51地面线录入.PNG", "ER_DMX", ref ribPanelSource);
			addRibbonButton("地面线数模内插", @"ERail\E52地面线数模内插.PNG", "ER_ZM_ZDPMFA", ref ribPanelSource);
			addRibbonButton("地面线拾取", @"ERail\E53地面线拾取.PNG", "ER_InputZMFA", ref ribPanelSource);
			addRibbonButton("轨面线", @"ERail\E54轨面线.PNG", "ER_GMX", ref ribPanelSource);
			addRibbonButton("道床线", @"ERail\E55道床线.PNG", "ER_DCX", ref ribPanelSource);
			// This panel also carries the basic-parameter, import and save buttons that the E纵断面
			// pull-down keeps at its top level.
			addRibbonButton("纵断面基本参数", @"ERail\E56纵断面基本参数.PNG", "ER_INIT", ref ribPanelSource);
			addRibbonButton("导入方案", @"ERail\E57导入方案.PNG", "ER_INDUCT", ref ribPanelSource);
			addRibbonButton("保存方案", @"ERail\E58保存方案.PNG", "ER_SaveZDMFA", ref ribPanelSource);
		}
		private void addPanelERail_EZDM_PDSJ(RibbonTab ribTab)//坡度设计菜单
		{
			RibbonPanelSource ribPanelSource = new RibbonPanelSource();
			ribPanelSource.Title = "坡度设计";
			RibbonPanel panel = new RibbonPanel();
			panel.Source = ribPanelSource;
			ribTab.Panels.Add(panel);
			addRibbonButton("初坡拟合", @"ERail\E59初坡拟合.PNG", "ER_re3", ref ribPanelSource);
			addRibbonButton("直线转坡度线", @"ERail\E60直线转坡度线.PNG", "ER_PLTOSLOPE", ref ribPanelSource);
			addRibbonButton("拉坡设计", @"ERail\E61拉坡设计.PNG", "ER_lpsj", ref ribPanelSource);
			addRibbonButton("列表编辑", @"ERail\E62列表编辑.PNG", "ER_lope", ref ribPanelSource);
			addRibbonButton("增加变坡点", @"ERail\E63增加变坡点.PNG", "ER_AddBPD", ref ribPanelSource);
			addRibbonButton("删除变坡点", @"ERail\E64删除变坡点.PNG", "ER_DelBPD", ref ribPanelSource);
			addRibbonButton("单坡度编辑", @"ERail\E65单坡度编辑.PNG", "ER_EditBPD", ref ribPanelSource);
			addRibbonButton("坡段连接", @"ERail\E66坡段连接.PNG", "ER_SLOPECON", ref ribPanelSource);
			addRibbonButton("违规检测", @"ERail\E67违规检测.PNG", "ER_CheckZDM", ref ribPanelSource);
			addRibbonButton("里程转高程", @"ERail\E68里程转高程.PNG", "ER_mltoh", ref ribPanelSource);
			// 保存方案 appears again here, with the same command as in the data-entry panel.
			addRibbonButton("保存方案", @"ERail\E69保存方案.PNG", "ER_SaveZDMFA", ref ribPanelSource);
		}
		private void addPanelERail_EZDM_ZPGJ(RibbonTab ribTab)//纵坡改建菜单
		{
			RibbonPanelSource ribPanelSource = new RibbonPanelSource();
			ribPanelSource.Title = "纵坡改建";
			RibbonPanel panel = new RibbonPanel();
			panel.Source = ribPanelSource;
			ribTab.Panels.Add(panel);
			addRibbonButton("增加改建段", @"ERail\E70增加改建段.PNG", "ER_zpgj", ref ribPanelSource);
			addRibbonButton("删除改建段", @"ERail\E71删除改建段.PNG", "ER_DelCGGJ", ref ribPanelSource);
			addRibbonButton("拉坡设计", @"ERail\E72拉坡设计.PNG", "ER_Listcggj", ref ribPanelSource);
			// ER_lope is also the command of 列表编辑 in the 坡度设计 panel.
			addRibbonButton("列表编辑", @"ERail\E73列表编辑.PNG", "ER_lope", ref ribPanelSource);
			addRibbonButton("直线转改建坡度", @"ERail\E74直线转改建坡度.PNG", "ER_PLTOMSLOPE", ref ribPanelSource);
			addRibbonButton("接入改建坡度", @"ERail\E75接入改建坡度.PNG", "ER_MSLOPECON", ref ribPanelSource);
			addRibbonButton("保存重构改建", @"ERail\E76保存重构改建.PNG", "ER_Savecggj", ref ribPanelSource);
		}
		private void addPanelERail_EFLAG(RibbonTab ribTab)//桥隧站插旗菜单
		{
			RibbonPanelSource ribPanelSource = new RibbonPanelSource();
			ribPanelSource.Title = "改建铁路桥隧插旗";
			RibbonPanel panel = new RibbonPanel();
			panel.Source = ribPanelSource;
			ribTab.Panels.Add(panel);
			addRibbonButton("自动设桥", @"ERail\E77自动设桥.PNG", "ER_CalBri", ref ribPanelSource);
			// Ten buttons. 录入查询 and 编辑隧表 run the same command, ER_LISTTUN, as in the 桥隧插旗 submenu.
			addRibbonButton("录入查询", @"ERail\E78录入查询.PNG", "ER_LISTTUN", ref ribPanelSource);
			addRibbonButton("增加桥梁", @"ERail\E79增加桥梁.PNG", "ER_ADDBRI", ref ribPanelSource);
			addRibbonButton("删除桥梁", @"ERail\E80删除桥梁.PNG", "ER_DELBRI", ref ribPanelSource);
			addRibbonButton("桥梁入库", @"ERail\E81桥梁入库.PNG", "ER_SAVEBRI", ref ribPanelSource);
			addRibbonButton("自动设隧", @"ERail\E82自动设隧.PNG", "ER_caltun", ref ribPanelSource);
			addRibbonButton("编辑隧表", @"ERail\E83编辑隧表.PNG", "ER_LISTTUN", ref ribPanelSource);
			addRibbonButton("增加隧道", @"ERail\E84增加隧道.PNG", "ER_ADDTUN", ref ribPanelSource);
			addRibbonButton("删除隧道", @"ERail\E85删除隧道.PNG", "ER_DELTUN", ref ribPanelSource);
			addRibbonButton("隧道入库", @"ERail\E86隧道入库.PNG", "ER_SAVETUN", ref ribPanelSource);
		}
		private void addPanelERail_EHDM(RibbonTab ribTab)//横断面设计菜单
		{
			RibbonPanelSource ribPanelSource = new RibbonPanelSource();
			ribPanelSource.Title = "改建铁路横断面";
			RibbonPanel panel = new RibbonPanel();
			panel.Source = ribPanelSource;
			ribTab.Panels.Add(panel);
			// Five cross-section buttons. The first selects the route, which the new-railway panel
			// does not do.
			addRibbonButton("选择线路", @"ERail\E87选择线路.PNG", "ER_HdmSel", ref ribPanelSource);
			addRibbonButton("参数设置", @"ERail\E88参数设置.PNG", "ER_HdmJbcs", ref ribPanelSource);
			addRibbonButton("填挖表计算", @"ERail\E89填挖表计算.PNG", "ER_CALTWB", ref ribPanelSource);
			addRibbonButton("自动戴帽子", @"ERail\E90自动戴帽子.PNG", "ER_HDMDES", ref ribPanelSource);
			addRibbonButton("保存横断面", @"ERail\E91保存横断面.PNG", "ER_SAVEFILE", ref ribPanelSource);
		}
		private void addPanelERail_ETB(RibbonTab ribTab)//图表输出菜单
		{
			RibbonPanelSource ribPanelSource = new RibbonPanelSource();
			ribPanelSource.Title = "改建铁路图表输出";
			RibbonPanel panel = new RibbonPanel();
			panel.Source = ribPanelSource;
			ribTab.Panels.Add(panel);
			// Eight output buttons, images E92 to E99, the same commands as the E图表 pull-down.
			addRibbonButton("绘线路平面", @"ERail\E92绘线路平面.PNG", "ER_drawpmdb", ref ribPanelSource);
			addRibbonButton("新建图框", @"ERail\E93新建图框.PNG", "ER_TRTU", ref ribPanelSource);
			addRibbonButton("导入图框", @"ERail\E94导入图框.PNG", "ER_OPENPMTK", ref ribPanelSource);
			addRibbonButton("裁图展直", @"ERail\E95裁图展直.PNG", "ER_PTR", ref ribPanelSource);
			addRibbonButton("保存图框", @"ERail\E96保存图框.PNG", "ER_SAVEPMTK", ref ribPanelSource);
			addRibbonButton("纵断面图", @"ERail\E97纵断面图.PNG", "ER_drawzm", ref ribPanelSource);
			addRibbonButton("横断面图", @"ERail\E98横断面图.PNG", "ER_PRINTHDM", ref ribPanelSource);
			addRibbonButton("线路诸表", @"ERail\E99线路诸表.PNG", "ER_OutTable", ref ribPanelSource);
		}
		#endregion
		#region 四阶段公路功能区选项卡
		/// <summary>
		/// Global name AddRibbonRoad, run by the 道路改移设计 button of the RAIL_SELECT tab.
		/// </summary>
		[CommandMethod("CmdGroupRail", "AddRibbonRoad", null, CommandFlags.Modal, null, "CYNERIA", "AddRibbonRoad")]
		public void AddRibbonRoad()
		{
			// Road version of the ribbon sequence, with five tabs ROAD_ID_1 to ROAD_ID_5. Only the
			// first is activated when built.
			loadStart();
			RemoveRibbonNRail();
			RemoveRibbonERail();
			RemoveRibbonFence();
			RemoveRibbonOpDraw();
			RemoveRibbonSecZone();
			var RibbonControl = RibbonServices.RibbonPaletteSet.RibbonControl;
			//IsNew:检测菜单对应的索引号，等于-1没有创建过，不等于-1已创建过，直接显示该菜单
			int IsNew = HasRibbon("ROAD_ID_1");
			if (IsNew == -1)
			{
				RibbonTab tab = new RibbonTab();
				tab.Title = "G项目和数模";
				tab.Id = "ROAD_ID_1";
				RibbonControl.Tabs.Add(tab);
				//公路项目管理部分小结
				addPanelRoad_XM(tab);
				//数字地面建模部分小结
				addPanelRoad_SM(tab);
				tab.IsActive = true;
			}
			else
			{
				RibbonControl.Tabs[IsNew].IsEnabled = true;
				RibbonControl.Tabs[IsNew].IsVisible = true;
			}
			IsNew = HasRibbon("ROAD_ID_2");
			if (IsNew == -1)
			{
				RibbonTab tab = new RibbonTab();
				tab.Title = "G平面设计";
				tab.Id = "ROAD_ID_2";
				RibbonControl.Tabs.Add(tab);
				//公路平面设计菜单
				addPanelRoad_PM(tab);
				tab.IsActive = false;
			}
			else
			{
				RibbonControl.Tabs[IsNew].IsEnabled = true;
				RibbonControl.Tabs[IsNew].IsVisible = true;
			}
			IsNew = HasRibbon("ROAD_ID_3");
			if (IsNew == -1)
			{
				RibbonTab tab = new RibbonTab();
				tab.Title = "G纵断面设计";
				tab.Id = "ROAD_ID_3";
				RibbonControl.Tabs.Add(tab);
				//公路纵断面设计菜单
				addPanelRoad_ZDM(tab);
				tab.IsActive = false;
			}
			else
			{
				RibbonControl.Tabs[IsNew].IsEnabled = true;
				RibbonControl.Tabs[IsNew].IsVisible = true;
			}
			IsNew = HasRibbon("ROAD_ID_4");
			if (IsNew == -1)
			{
				RibbonTab tab = new RibbonTab();
				tab.Title = "G桥隧涵插旗";
				tab.Id = "ROAD_ID_4";
				RibbonControl.Tabs.Add(tab);
				//公路桥隧涵插旗菜单
				addPanelRoad_FLAG(tab);
				tab.IsActive = false;
			}
			else
			{
				RibbonControl.Tabs[IsNew].IsEnabled = true;
				RibbonControl.Tabs[IsNew].IsVisible = true;
			}
			IsNew = HasRibbon("ROAD_ID_5");
			if (IsNew == -1)
			{
				RibbonTab tab = new RibbonTab();
				// Three panels on one tab: cross-section, land use, and drawings and tables.
				tab.Title = "G横断面用地图表";
				tab.Id = "ROAD_ID_5";
				RibbonControl.Tabs.Add(tab);
				//公路横断面设计菜单
				addPanelRoad_HDM(tab);
				//公路用地设计菜单
				addPanelRoad_YD(tab);
				//公路图表输出菜单
				addPanelRoad_TB(tab);
				tab.IsActive = false;
			}
			else
			{
				RibbonControl.Tabs[IsNew].IsEnabled = true;
				RibbonControl.Tabs[IsNew].IsVisible = true;
			}
		}
		/// <summary>
		/// Hides the five road tabs without deleting them, matching Ids exactly as the rail
		/// versions do.
		/// </summary>
		public void RemoveRibbonRoad()
		{
			var RibbonControl = RibbonServices.RibbonPaletteSet.RibbonControl;
			RibbonTab tab1 = null;
			RibbonTab tab2 = null;
			RibbonTab tab3 = null;
			RibbonTab tab4 = null;
			RibbonTab tab5 = null;
			foreach (var item in RibbonControl.Tabs)
			{
				if (item.Id == "ROAD_ID_1")
				{
					tab1 = item;
				}
				if (item.Id == "ROAD_ID_2")
				{
					tab2 = item;
				}
				if (item.Id == "ROAD_ID_3")
				{
					tab3 = item;
				}
				if (item.Id == "ROAD_ID_4")
				{
					tab4 = item;
				}
				if (item.Id == "ROAD_ID_5")
				{
					tab5 = item;
				}
			}
			if (tab1 != null)
			{
				tab1.IsVisible = false;
			}
			if (tab2 != null)
			{
				tab2.IsVisible = false;
			}
			if (tab3 != null)
			{
				tab3.IsVisible = false;
			}
			if (tab4 != null)
			{
				tab4.IsVisible = false;
			}
			if (tab5 != null)
			{
				tab5.IsVisible = false;
			}
		}
		/// <summary>
		/// Three project buttons, with images G01 to G03 in the Road subfolder.
		/// </summary>
		private void addPanelRoad_XM(RibbonTab ribTab)
		{
			RibbonPanelSource ribPanelSource = new RibbonPanelSource();
			ribPanelSource.Title = "公路项目管理";
			RibbonPanel panel = new RibbonPanel();
			panel.Source = ribPanelSource;
			ribTab.Panels.Add(panel);
			addRibbonButton("新建道路", @"Road\G01新建道路.PNG", "NewMdfRoad", ref ribPanelSource);
			addRibbonButton("选择道路", @"Road\G02选择道路.PNG", "SelMdfRoad", ref ribPanelSource);
			addRibbonButton("道路汇总表", @"Road\G03道路汇总表.PNG", "EDITALLROADS", ref ribPanelSource);
		}
		private void addPanelRoad_SM(RibbonTab ribTab)//数字地面建模
		{
			RibbonPanelSource ribPanelSource = new RibbonPanelSource();
			ribPanelSource.Title = "数字地面建模";
			RibbonPanel panel = new RibbonPanel();
			panel.Source = ribPanelSource;
			ribTab.Panels.Add(panel);
			// Uses NSMTQ for elevation extraction. The other three commands are the same as in the
			// 改路数模 pull-down.
			addRibbonButton("提取高程", @"Road\GA1提取高程.PNG", "NSMTQ", ref ribPanelSource);
			addRibbonButton("数据处理", @"Road\GA2数据处理.PNG", "NSMCL", ref ribPanelSource);
			addRibbonButton("建立数模", @"Road\GA3建立数模.PNG", "NSMJL", ref ribPanelSource);
			addRibbonButton("绘制数模", @"Road\GA4绘制数模.PNG", "NSMXS", ref ribPanelSource);
		}
		private void addPanelRoad_PM(RibbonTab ribTab)//公路平面设计
		{
			RibbonPanelSource ribPanelSource = new RibbonPanelSource();
			ribPanelSource.Title = "公路平面设计";
			RibbonPanel panel = new RibbonPanel();
			panel.Source = ribPanelSource;
			ribTab.Panels.Add(panel);
			// Fifteen buttons in the same order as the 改路平面设计 pull-down.
			addRibbonButton("导入方案", @"Road\G04导入方案.PNG", "OPENPMDBSBYJD", ref ribPanelSource);
			addRibbonButton("录入查询", @"Road\G05录入查询.PNG", "INJD", ref ribPanelSource);
			addRibbonButton("实体转换", @"Road\G06实体转换.PNG", "ZXYTOXL", ref ribPanelSource);
			addRibbonButton("插入交点", @"Road\G07插入交点.PNG", "JCADDJD", ref ribPanelSource);
			addRibbonButton("删除交点", @"Road\G08删除交点.PNG", "JCDELJD", ref ribPanelSource);
			addRibbonButton("删除夹直线", @"Road\G09删除夹直线.PNG", "DeleteJZX", ref ribPanelSource);
			addRibbonButton("编辑断链表", @"Road\G10编辑断链表.PNG", "JCDLB", ref ribPanelSource);
			addRibbonButton("插入断链", @"Road\G11插入断链.PNG", "JCADDDL", ref ribPanelSource);
			addRibbonButton("删除断链", @"Road\G12删除断链.PNG", "JCDELDL", ref ribPanelSource);
			addRibbonButton("路面宽度", @"Road\G13路面宽度.PNG", "Lmk", ref ribPanelSource);
			addRibbonButton("设置超高标准", @"Road\G14设置超高标准.PNG", "SetCGBZ", ref ribPanelSource);
			addRibbonButton("设置加宽标准", @"Road\G15设置加宽标准.PNG", "SetJKBZ", ref ribPanelSource);
			addRibbonButton("计算超高加宽分段", @"Road\G16计算超高加宽分段.PNG", "CALCGFD", ref ribPanelSource);
			addRibbonButton("查询超高加宽分段", @"Road\G17查询超高加宽分段.PNG", "CXCGFD", ref ribPanelSource);
			addRibbonButton("保存方案", @"Road\G18保存方案.PNG", "SAVEPMDBS", ref ribPanelSource);
		}
		private void addPanelRoad_ZDM(RibbonTab ribTab)//公路纵断面设计
		{
			RibbonPanelSource ribPanelSource = new RibbonPanelSource();
			ribPanelSource.Title = "公路纵断面";
			RibbonPanel panel = new RibbonPanel();
			panel.Source = ribPanelSource;
			ribTab.Panels.Add(panel);
			// Twelve slope buttons. The bridge and tunnel entries of the 改路纵断面设计 pull-down are on
			// the next tab here.
			addRibbonButton("基本参数", @"Road\G19基本参数.PNG", "InitZdm_Road", ref ribPanelSource);
			addRibbonButton("设计标准", @"Road\G20设计标准.PNG", "SetZMBZ_Road", ref ribPanelSource);
			addRibbonButton("导入纵面", @"Road\G21导入纵面.PNG", "NPUTZMFA_Road", ref ribPanelSource);
			addRibbonButton("地面线数模内插", @"Road\G22地面线数模内插.PNG", "DMX_Road", ref ribPanelSource);
			addRibbonButton("地面线列表编辑", @"Road\G23地面线列表编辑.PNG", "EDITDMD_Road", ref ribPanelSource);
			addRibbonButton("转坡度线", @"Road\G24转坡度线.PNG", "IDZDM_Road", ref ribPanelSource);
			addRibbonButton("拉坡设计", @"Road\G25拉坡设计.PNG", "CZMLPSJ_Road", ref ribPanelSource);
			addRibbonButton("调整坡度", @"Road\G26调整坡度.PNG", "MDYPD_Road", ref ribPanelSource);
			addRibbonButton("编辑坡度", @"Road\G27编辑坡度.PNG", "ZPB_Road", ref ribPanelSource);
			addRibbonButton("增加变坡点", @"Road\G28增加变坡点.PNG", "ADDBPD_Road", ref ribPanelSource);
			addRibbonButton("删除变坡点", @"Road\G29删除变坡点.PNG", "DELBPD_Road", ref ribPanelSource);
			addRibbonButton("坡段连接", @"Road\G30坡段连接.PNG", "LINKPDX_Road", ref ribPanelSource);
		}
		private void addPanelRoad_FLAG(RibbonTab ribTab)//公路桥隧涵插旗
		{
			RibbonPanelSource ribPanelSource = new RibbonPanelSource();
			ribPanelSource.Title = "公路桥隧设置";
			RibbonPanel panel = new RibbonPanel();
			panel.Source = ribPanelSource;
			ribTab.Panels.Add(panel);
			// Bridge and tunnel buttons, G31 to G40, moved out of the profile panel onto their own
			// tab.
			addRibbonButton("自动设桥", @"Road\G31自动设桥.PNG", "CalBri_Road", ref ribPanelSource);
			addRibbonButton("导入桥梁", @"Road\G32导入桥梁.PNG", "InputBri_Road", ref ribPanelSource);
			addRibbonButton("编辑桥表", @"Road\G33编辑桥表.PNG", "EDITBri_Road", ref ribPanelSource);
			addRibbonButton("增加桥梁", @"Road\G34增加桥梁.PNG", "AddBri_Road", ref ribPanelSource);
			addRibbonButton("删除桥梁", @"Road\G35删除桥梁.PNG", "DelBri_Road", ref ribPanelSource);
			addRibbonButton("自动设隧", @"Road\G36自动设隧.PNG", "CalTun_Road", ref ribPanelSource);
			addRibbonButton("导入隧道", @"Road\G37导入隧道.PNG", "InputTun_Road", ref ribPanelSource);
			addRibbonButton("编辑隧表", @"Road\G38编辑隧表.PNG", "EDITTun_Road", ref ribPanelSource);
			addRibbonButton("增加隧道", @"Road\G39增加隧道.PNG", "AddTun_Road", ref ribPanelSource);
			addRibbonButton("删除隧道", @"Road\G40删除隧道.PNG", "DelTun_Road", ref ribPanelSource);
		}
		private void addPanelRoad_HDM(RibbonTab ribTab)//公路横断面设计
		{
			RibbonPanelSource ribPanelSource = new RibbonPanelSource();
			ribPanelSource.Title = "公路横断面设计";
			RibbonPanel panel = new RibbonPanel();
			panel.Source = ribPanelSource;
			ribTab.Panels.Add(panel);
			// Seven buttons matching the 改路横断面设计 pull-down, including OUTZDM_Road for 基本参数.
			addRibbonButton("基本参数", @"Road\G41基本参数.PNG", "OUTZDM_Road", ref ribPanelSource);
			addRibbonButton("桩号序列", @"Road\G42桩号序列.PNG", "CALSTA_Road", ref ribPanelSource);
			addRibbonButton("提取地面线", @"Road\G43提取地面线.PNG", "GetDmx_Road", ref ribPanelSource);
			addRibbonButton("自动设计", @"Road\G44自动设计.PNG", "HdmAutoDes_Road", ref ribPanelSource);
			addRibbonButton("导入横断面", @"Road\G45导入横断面.PNG", "InHdm_Road", ref ribPanelSource);
			addRibbonButton("修改边坡", @"Road\G46修改边坡.PNG", "EDITHDMBP_Road", ref ribPanelSource);
			addRibbonButton("保存横断面", @"Road\G47保存横断面.PNG", "SAVEHDM_Road", ref ribPanelSource);
		}
		private void addPanelRoad_YD(RibbonTab ribTab)//公路用地设计
		{
			RibbonPanelSource ribPanelSource = new RibbonPanelSource();
			ribPanelSource.Title = "公路用地";
			RibbonPanel panel = new RibbonPanel();
			panel.Source = ribPanelSource;
			ribTab.Panels.Add(panel);
			// Six land-use buttons, with commands in uppercase and the _ROAD suffix.
			addRibbonButton("导入用地数据", @"Road\G48导入用地数据.PNG", "ZDKDES_ROAD", ref ribPanelSource);
			addRibbonButton("增加用地桩", @"Road\G49增加用地桩.PNG", "ADDZDK_ROAD", ref ribPanelSource);
			addRibbonButton("删除用地桩", @"Road\G50删除用地桩.PNG", "DELZDK_ROAD", ref ribPanelSource);
			addRibbonButton("编辑用地数据", @"Road\G51编辑用地数据.PNG", "EDITZDK_ROAD", ref ribPanelSource);
			addRibbonButton("修改用地数据", @"Road\G52修改用地数据.PNG", "CHANGEZDK_ROAD", ref ribPanelSource);
			addRibbonButton("保存用地数据", @"Road\G53保存用地数据.PNG", "SAVEZDK_ROAD", ref ribPanelSource);
		}
		private void addPanelRoad_TB(RibbonTab ribTab)//公路图表输出
		{
			RibbonPanelSource ribPanelSource = new RibbonPanelSource();
			ribPanelSource.Title = "公路图表输出";
			RibbonPanel panel = new RibbonPanel();
			panel.Source = ribPanelSource;
			ribTab.Panels.Add(panel);
			// Twelve output buttons, the last panel of the ROAD_ID_5 tab.
			addRibbonButton("绘平面图", @"Road\G54绘平面图.PNG", "JCDRAWPM_Road", ref ribPanelSource);
			addRibbonButton("绘曲线要素", @"Road\G55绘曲线要素.PNG", "DRAWQXYS_Road", ref ribPanelSource);
			addRibbonButton("绘线元要素表", @"Road\G56绘线元要素表.PNG", "DRAWXYYSB_Road", ref ribPanelSource);
			addRibbonButton("分幅输出", @"Road\G57分幅输出.PNG", "JCAUTOPM_Road", ref ribPanelSource);
			addRibbonButton("绘纵断面图", @"Road\G58绘纵断面图.PNG", "DRAWZDM_Road", ref ribPanelSource);
			addRibbonButton("调整断高", @"Road\G59调整断高.PNG", "AJUSTAXLE_Road", ref ribPanelSource);
			addRibbonButton("增加断轴", @"Road\G60增加断轴.PNG", "ADDAXLE_Road", ref ribPanelSource);
			addRibbonButton("删除断轴", @"Road\G61删除断轴.PNG", "DELAXLE_Road", ref ribPanelSource);
			addRibbonButton("输出纵面图", @"Road\G62输出纵面图.PNG", "OUTZDM_Road", ref ribPanelSource);
			addRibbonButton("逐桩用地坐标表", @"Road\G63逐桩用地坐标表.PNG", "OUTZZYDZB_Road", ref ribPanelSource);
			addRibbonButton("土石方数量计算表", @"Road\G64土石方数量计算表.PNG", "OUTTSFJSB_Road", ref ribPanelSource);
			addRibbonButton("输出道路汇总表", @"Road\G65输出道路汇总表.PNG", "OutAllRoadsTab", ref ribPanelSource);
		}
		#endregion
		#region 防护栅栏设计功能区选项卡
		/// <summary>
		/// Global name AddRibbonFence, run by the 防护栅栏设计 button of the RAIL_SELECT tab.
		/// </summary>
		[CommandMethod("CmdGroupRail", "AddRibbonFence", null, CommandFlags.Modal, null, "CYNERIA", "AddRibbonFence")]
		public void AddRibbonFence()
		{
			// Three tabs, FENCE_ID_1 to FENCE_ID_3. Only the first is activated when built.
			loadStart();
			RemoveRibbonNRail();
			RemoveRibbonERail();
			RemoveRibbonRoad();
			RemoveRibbonSecZone();
			RemoveRibbonOpDraw();
			var RibbonControl = RibbonServices.RibbonPaletteSet.RibbonControl;
			//IsNew:检测菜单对应的索引号，等于-1没有创建过，不等于-1已创建过，直接显示该菜单
			int IsNew = HasRibbon("FENCE_ID_1");
			if (IsNew == -1)
			{
				RibbonTab tab = new RibbonTab();
				tab.Title = "F数模和线路";
				tab.Id = "FENCE_ID_1";
				RibbonControl.Tabs.Add(tab);
				//数字地面建模部分小结
				addPanelFence_SM(tab);
				tab.IsActive = true;
			}
			else
			{
				RibbonControl.Tabs[IsNew].IsEnabled = true;
				RibbonControl.Tabs[IsNew].IsVisible = true;
			}
			IsNew = HasRibbon("FENCE_ID_2");
			if (IsNew == -1)
			{
				RibbonTab tab = new RibbonTab();
				tab.Title = "F栅栏平面";
				tab.Id = "FENCE_ID_2";
				RibbonControl.Tabs.Add(tab);
				//平面设计菜单
				addPanelFence_PM(tab);
				tab.IsActive = false;
			}
			else
			{
				RibbonControl.Tabs[IsNew].IsEnabled = true;
				RibbonControl.Tabs[IsNew].IsVisible = true;
			}
			IsNew = HasRibbon("FENCE_ID_3");
			if (IsNew == -1)
			{
				RibbonTab tab = new RibbonTab();
				tab.Title = "F栅栏纵断面";
				tab.Id = "FENCE_ID_3";
				RibbonControl.Tabs.Add(tab);
				//纵断面及成果输出菜单
				addPanelFence_ZDM(tab);
				tab.IsActive = false;
			}
			else
			{
				RibbonControl.Tabs[IsNew].IsEnabled = true;
				RibbonControl.Tabs[IsNew].IsVisible = true;
			}
		}
		/// <summary>
		/// Unlike the rail and road versions, this deletes the fence tabs from Tabs. The next
		/// AddRibbonFence rebuilds them with new panels and buttons.
		/// </summary>
		public void RemoveRibbonFence()
		{
			var RibbonControl = RibbonServices.RibbonPaletteSet.RibbonControl;
			RibbonTab tab1 = null;
			RibbonTab tab2 = null;
			RibbonTab tab3 = null;
			// Matches are collected first and removed after the loop. Removing inside the foreach
			// would change Tabs while it is being enumerated.
			foreach (var item in RibbonControl.Tabs)
			{
				if (item.Id == "FENCE_ID_1")
				{
					tab1 = item;
				}
				if (item.Id == "FENCE_ID_2")
				{
					tab2 = item;
				}
				if (item.Id == "FENCE_ID_3")
				{
					tab3 = item;
				}
			}
			if (tab1 != null)
			{
				// Removal shifts the positions of later tabs, so an index from HasRibbon taken
				// before this point would no longer be valid.
				RibbonControl.Tabs.Remove(tab1);
			}
			if (tab2 != null)
			{
				RibbonControl.Tabs.Remove(tab2);
			}
			if (tab3 != null)
			{
				RibbonControl.Tabs.Remove(tab3);
			}
		}
		/// <summary>
		/// Image names in the FENCE folder are command names rather than Chinese labels. Uppercase
		/// keys still match files saved in any letter case.
		/// </summary>
		private void addPanelFence_SM(RibbonTab ribTab)//数字地面建模
		{
			RibbonPanelSource ribPanelSource = new RibbonPanelSource();
			ribPanelSource.Title = "数字地面建模";
			RibbonPanel panel = new RibbonPanel();
			panel.Source = ribPanelSource;
			ribTab.Panels.Add(panel);
			addRibbonButton("提取点云数据", @"FENCE\SMTQ.PNG", "SMTQ", ref ribPanelSource);
			addRibbonButton("预处理点云", @"FENCE\SMCL.PNG", "SMCL", ref ribPanelSource);
			addRibbonButton("建立数字地形", @"FENCE\SMCRT.PNG", "SMCRT", ref ribPanelSource);
			addRibbonButton("绘制地形模型", @"FENCE\SMDRAW.PNG", "SMDRAW", ref ribPanelSource);
			// XLIN here and XLin in the pull-down name the same command, because AutoCAD command
			// names ignore case.
			addRibbonButton("导入线路中线", @"FENCE\XLIN.PNG", "XLIN", ref ribPanelSource);
		}
		private void addPanelFence_PM(RibbonTab ribTab)//栅栏平面设计
		{
			RibbonPanelSource ribPanelSource = new RibbonPanelSource();
			ribPanelSource.Title = "栅栏平面设计";
			RibbonPanel panel = new RibbonPanel();
			panel.Source = ribPanelSource;
			ribTab.Panels.Add(panel);
			// Eighteen buttons. File and database import and export, which sit under other
			// headings in the pull-down, are on this panel.
			addRibbonButton("线简化", @"FENCE\ZLsamppl.PNG", "ZLsamppl", ref ribPanelSource);
			addRibbonButton("线转实体", @"FENCE\ZLtrsent.PNG", "ZLtrsent", ref ribPanelSource);
			addRibbonButton("参数设置", @"FENCE\ZLpmcs.PNG", "ZLpmcs", ref ribPanelSource);
			addRibbonButton("实体合并", @"FENCE\ZLjoin.PNG", "ZLjoin", ref ribPanelSource);
			addRibbonButton("实体分解", @"FENCE\ZLrel.PNG", "ZLrel", ref ribPanelSource);
			addRibbonButton("增加段落", @"FENCE\ZLsegAdd.PNG", "ZLsegAdd", ref ribPanelSource);
			addRibbonButton("删除段落", @"FENCE\ZLsegDel.PNG", "ZLsegDel", ref ribPanelSource);
			addRibbonButton("段落连接", @"FENCE\ZLsegConn.PNG", "ZLsegConn", ref ribPanelSource);
			addRibbonButton("段落打断", @"FENCE\ZLsegBrk.PNG", "ZLsegBrk", ref ribPanelSource);
			addRibbonButton("段落反向", @"FENCE\ZLRvVert.PNG", "ZLRvVert", ref ribPanelSource);
			addRibbonButton("重复点剔除", @"FENCE\ZLDRepVert.PNG", "ZLDRepVert", ref ribPanelSource);
			addRibbonButton("增加栅栏门", @"FENCE\ZLaddDoor.PNG", "ZLaddDoor", ref ribPanelSource);
			addRibbonButton("删除栅栏门", @"FENCE\ZLdelDoor.PNG", "ZLdelDoor", ref ribPanelSource);
			addRibbonButton("编辑栅栏门", @"FENCE\ZLeditDoor.PNG", "ZLeditDoor", ref ribPanelSource);
			addRibbonButton("从文件导入", @"FENCE\ZLrTXT.PNG", "ZLrTXT", ref ribPanelSource);
			addRibbonButton("保存到文件", @"FENCE\ZLw2TXT.PNG", "ZLw2TXT", ref ribPanelSource);
			addRibbonButton("从数据库导入", @"FENCE\ZLrMdb.PNG", "ZLrMdb", ref ribPanelSource);
			addRibbonButton("保存到数据库", @"FENCE\ZLw2Mdb.PNG", "ZLw2Mdb", ref ribPanelSource);
		}
		private void addPanelFence_ZDM(RibbonTab ribTab)//栅栏纵断面及成果输出菜单
		{
			RibbonPanelSource ribPanelSource = new RibbonPanelSource();
			ribPanelSource.Title = "栅栏纵断面及成果";
			RibbonPanel panel = new RibbonPanel();
			panel.Source = ribPanelSource;
			ribTab.Panels.Add(panel);
			// Profile and output share one panel, ending with four frame buttons that the
			// protection-zone panel reuses.
			addRibbonButton("内插生成纵面", @"FENCE\ZMcrt.PNG", "ZMcrt", ref ribPanelSource);
			addRibbonButton("纵面参数设置", @"FENCE\ZMcs.PNG", "ZMcs", ref ribPanelSource);
			addRibbonButton("自动智能设计", @"FENCE\ZMAuto.PNG", "ZMAuto", ref ribPanelSource);
			addRibbonButton("平纵关联辅助线", @"FENCE\ZLpmzmLX.PNG", "ZLpmzmLX", ref ribPanelSource);
			addRibbonButton("数量计算表", @"FENCE\ZLoutSL.PNG", "ZLoutSL", ref ribPanelSource);
			addRibbonButton("铺设地段表", @"FENCE\ZLoutDDB.PNG", "ZLoutDDB", ref ribPanelSource);
			addRibbonButton("栅栏平面图", @"FENCE\ZLdrawPM.PNG", "ZLdrawPM", ref ribPanelSource);
			addRibbonButton("建立图框", @"FENCE\TLnewTK.PNG", "TLnewTK", ref ribPanelSource);
			addRibbonButton("裁剪图形", @"FENCE\TLcutTK.PNG", "TLcutTK", ref ribPanelSource);
			addRibbonButton("保存图框", @"FENCE\TLsaveTK.PNG", "TLsaveTK", ref ribPanelSource);
			addRibbonButton("导入图框", @"FENCE\TLreadTK.PNG", "TLreadTK", ref ribPanelSource);
		}
		#endregion
		#region 保护区标桩设计功能区选项卡
		/// <summary>
		/// Global name AddRibbonSecZone, run by the 安全保护区设计 button of the RAIL_SELECT tab.
		/// </summary>
		[CommandMethod("CmdGroupRail", "AddRibbonSecZone", null, CommandFlags.Modal, null, "CYNERIA", "AddRibbonSecZone")]
		public void AddRibbonSecZone()
		{
			// Builds or shows one tab, FENCE_ID_4. The fence, rail, road and operating-diagram
			// tabs are cleared first.
			loadStart();
			RemoveRibbonNRail();
			RemoveRibbonERail();
			RemoveRibbonRoad();
			RemoveRibbonFence();
			RemoveRibbonOpDraw();
			var RibbonControl = RibbonServices.RibbonPaletteSet.RibbonControl;
			//IsNew:检测菜单对应的索引号，等于-1没有创建过，不等于-1已创建过，直接显示该菜单
			// Uses the FENCE_ID_ prefix but a separate Id, so RemoveRibbonFence does not touch
			// this tab.
			int IsNew = HasRibbon("FENCE_ID_4");
			if (IsNew == -1)
			{
				RibbonTab tab = new RibbonTab();
				tab.Title = "F保护区标桩";
				tab.Id = "FENCE_ID_4";
				RibbonControl.Tabs.Add(tab);
				addPanelFence_SecZone(tab);
				// Added inactive, so building it does not switch the ribbon to this tab. The first
				// tab of every other subsystem is activated when built.
				tab.IsActive = false;
			}
			else
			{
				RibbonControl.Tabs[IsNew].IsEnabled = true;
				RibbonControl.Tabs[IsNew].IsVisible = true;
			}
		}
		/// <summary>
		/// Deletes the FENCE_ID_4 tab rather than hiding it, so AddRibbonSecZone always rebuilds it
		/// after this runs.
		/// </summary>
		public void RemoveRibbonSecZone()
		{
			var RibbonControl = RibbonServices.RibbonPaletteSet.RibbonControl;
			RibbonTab tab = null;
			foreach (var item in RibbonControl.Tabs)
			{
				if (item.Id == "FENCE_ID_4")
				{
					tab = item;
				}
			}
			if (tab != null)
			{
				RibbonControl.Tabs.Remove(tab);
			}
		}
		/// <summary>
		/// A single panel of 18 buttons. It shares the four frame commands TLnewTK, TLcutTK,
		/// TLsaveTK and TLreadTK, and their images, with the fence output panel.
		/// </summary>
		private void addPanelFence_SecZone(RibbonTab ribTab)
		{
			RibbonPanelSource ribPanelSource = new RibbonPanelSource();
			ribPanelSource.Title = "安全保护区标桩";
			RibbonPanel panel = new RibbonPanel();
			panel.Source = ribPanelSource;
			ribTab.Panels.Add(panel);
			addRibbonButton("导入线路实体", @"FENCE\XLIN.PNG", "XLIN", ref ribPanelSource);
			addRibbonButton("绘法线辅助线", @"FENCE\TLbmfx.PNG", "TLbmfx", ref ribPanelSource);
			addRibbonButton("创建标桩实体", @"FENCE\BZCRT.PNG", "BZCRT", ref ribPanelSource);
			addRibbonButton("区域类型设置", @"FENCE\BZZONE.PNG", "BZZONE", ref ribPanelSource);
			addRibbonButton("参照线修改", @"FENCE\BZREF.PNG", "BZREF", ref ribPanelSource);
			addRibbonButton("自动设置标桩", @"FENCE\BZAUTO.PNG", "BZAUTO", ref ribPanelSource);
			addRibbonButton("分段设置安全距", @"FENCE\BZDIS.PNG", "BZDIS", ref ribPanelSource);
			addRibbonButton("桩型置换", @"FENCE\BZCST.PNG", "BZCST", ref ribPanelSource);
			addRibbonButton("报表查询", @"FENCE\BZXLS.PNG", "BZXLS", ref ribPanelSource);
			addRibbonButton("创建平面图", @"FENCE\BZDRAW.PNG", "BZDRAW", ref ribPanelSource);
			addRibbonButton("从文件导入", @"FENCE\TXT2BZ.PNG", "TXT2BZ", ref ribPanelSource);
			addRibbonButton("从数据库导入", @"FENCE\Mdb2BZ.PNG", "Mdb2BZ", ref ribPanelSource);
			addRibbonButton("保存到文件", @"FENCE\BZ2TXT.PNG", "BZ2TXT", ref ribPanelSource);
			addRibbonButton("保存到数据库", @"FENCE\BZ2Mdb.PNG", "BZ2Mdb", ref ribPanelSource);
			addRibbonButton("建立图框", @"FENCE\TLnewTK.PNG", "TLnewTK", ref ribPanelSource);
			addRibbonButton("裁剪图形", @"FENCE\TLcutTK.PNG", "TLcutTK", ref ribPanelSource);
			addRibbonButton("保存图框", @"FENCE\TLsaveTK.PNG", "TLsaveTK", ref ribPanelSource);
			addRibbonButton("导入图框", @"FENCE\TLreadTK.PNG", "TLreadTK", ref ribPanelSource);
		}
		#endregion
		#region 运营缩图成图功能区选项卡
		/// <summary>
		/// Global name AddRibbonOpDraw, run by the 运营缩图成图 button of the RAIL_SELECT tab.
		/// </summary>
		[CommandMethod("CmdGroupRail", "AddRibbonOpDraw", null, CommandFlags.Modal, null, "CYNERIA", "AddRibbonOpDraw")]
		public void AddRibbonOpDraw()
		{
			// One tab with Id OpDraw_ID_1 and one panel. It is activated when built.
			loadStart();
			RemoveRibbonNRail();
			RemoveRibbonERail();
			RemoveRibbonRoad();
			RemoveRibbonFence();
			RemoveRibbonSecZone();
			var RibbonControl = RibbonServices.RibbonPaletteSet.RibbonControl;
			//IsNew:检测菜单对应的索引号，等于-1没有创建过，不等于-1已创建过，直接显示该菜单
			int IsNew = HasRibbon("OpDraw_ID_1");
			if (IsNew == -1)
			{
				RibbonTab tab = new RibbonTab();
				tab.Title = "线路运营缩图自动成图软件";
				tab.Id = "OpDraw_ID_1";
				RibbonControl.Tabs.Add(tab);
				addPanelOpDraw(tab);
				tab.IsActive = true;
			}
			else
			{
				RibbonControl.Tabs[IsNew].IsEnabled = true;
				RibbonControl.Tabs[IsNew].IsVisible = true;
			}
		}
		/// <summary>
		/// Deletes the operating-diagram tab, collecting it in the loop and removing it afterwards,
		/// as RemoveRibbonFence does.
		/// </summary>
		public void RemoveRibbonOpDraw()
		{
			var RibbonControl = RibbonServices.RibbonPaletteSet.RibbonControl;
			RibbonTab tab = null;
			foreach (var item in RibbonControl.Tabs)
			{
				if (item.Id == "OpDraw_ID_1")
				{
					tab = item;
				}
			}
			if (tab != null)
			{
				RibbonControl.Tabs.Remove(tab);
			}
		}
		/// <summary>
		/// Four buttons with images from the YYLCST subfolder and the same commands as the 运营缩图子系统
		/// pull-down.
		/// </summary>
		private void addPanelOpDraw(RibbonTab ribTab)
		{
			RibbonPanelSource ribPanelSource = new RibbonPanelSource();
			ribPanelSource.Title = "运营缩图子系统";
			RibbonPanel panel = new RibbonPanel();
			panel.Source = ribPanelSource;
			ribTab.Panels.Add(panel);
			addRibbonButton("转运营里程数据库", @"YYLCST\YYLCMDB.PNG", "yylcmdb", ref ribPanelSource);
			addRibbonButton("运营里程线间距计算", @"YYLCST\YYLCXJJ.PNG", "yylcxjj", ref ribPanelSource);
			addRibbonButton("线路运营缩图生成", @"YYLCST\YYLCST.PNG", "yylcst", ref ribPanelSource);
			addRibbonButton("运营里程表格生成", @"YYLCST\YYLCBG.PNG", "yylcbg", ref ribPanelSource);
		}
		#endregion
	}
}
