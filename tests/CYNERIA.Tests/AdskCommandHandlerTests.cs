using System;
using System.IO;
using Autodesk.Windows;
using Xunit;

namespace CYNERIA.Tests
{
    public class AdskCommandHandlerTests
    {
        [Fact]
        public void RibbonButtonSendsItsCommandToTheCommandLine()
        {
            // Made as addRibbonButton makes it.
            RibbonButton button = new RibbonButton();
            button.CommandParameter = "ER_PMDX ";
            button.CommandHandler = new AdskCommandHandler();
            StringWriter commandLine = new StringWriter();
            TextWriter console = Console.Out;
            // The stub command line writes to Console. The finally block restores it even if
            // Execute throws.
            Console.SetOut(commandLine);
            try
            {
                button.CommandHandler.Execute(button);
            }
            finally
            {
                Console.SetOut(console);
            }
            // The word comes back upper-cased and without its trailing space, which shows the
            // handler passed it to the command line.
            Assert.Equal("Unknown command \"ER_PMDX\"." + Environment.NewLine, commandLine.ToString());
        }
    }
}
