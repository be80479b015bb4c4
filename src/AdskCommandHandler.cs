using System;
using System.Windows.Input;
using Autodesk.Windows;

namespace CYNERIA
{
    /// <summary>
    /// 功能区按钮命令 : sends the clicked button's command to the active document's command line
    /// </summary>
    public class AdskCommandHandler : ICommand
    {
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            // CommandParameter already ends with the space that submits the command.
            RibbonButton button = (RibbonButton)parameter;
            Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.SendStringToExecute((string)button.CommandParameter, true, false, true);
        }
    }
}
