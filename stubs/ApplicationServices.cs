// A stand-in for the part of AutoCAD's managed API that the plug-in calls; it is not AutoCAD.
using System;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public static class Application
    {
        /// <summary>
        /// The COM application object, handed out as object as AutoCAD does.
        /// </summary>
        public static object AcadApplication { get; } = new Autodesk.AutoCAD.Interop.AcadApplication();

        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();
    }

    public class DocumentCollection
    {
        public Document MdiActiveDocument { get; } = new Document();
    }

    public class Document
    {
        /// <summary>
        /// Runs each blank-separated word as a command: the [CommandMethod] whose global name
        /// matches, on an instance of its class; any other word is reported unknown.
        /// </summary>
        public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand)
        {
            foreach (string word in command.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                MethodInfo method = AppDomain.CurrentDomain.GetAssemblies()
                    .SelectMany(a => a.GetTypes())
                    .SelectMany(t => t.GetMethods())
                    .FirstOrDefault(m => m.GetCustomAttributes<CommandMethodAttribute>()
                        .Any(c => string.Equals(c.GlobalName, word, StringComparison.OrdinalIgnoreCase)));
                if (method == null)
                {
                    Console.WriteLine("Unknown command \"" + word.ToUpper() + "\".");
                    continue;
                }
                method.Invoke(method.IsStatic ? null : Activator.CreateInstance(method.DeclaringType), null);
            }
        }
    }

    public delegate void SystemVariableChangedEventHandler(object sender, SystemVariableChangedEventArgs e);

    public class SystemVariableChangedEventArgs : EventArgs
    {
        public SystemVariableChangedEventArgs(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    public static class Application
    {
        public static event SystemVariableChangedEventHandler SystemVariableChanged;

        /// <summary>
        /// Sets a system variable and tells every listener which one changed.
        /// </summary>
        public static void SetSystemVariable(string name, object value)
        {
            SystemVariableChanged?.Invoke(null, new SystemVariableChangedEventArgs(name));
        }
    }
}
