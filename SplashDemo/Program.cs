using System;
using System.Drawing;
using System.Windows.Forms;

namespace SplashDemo
{
    /// <summary>
    /// 启动画面 : shows the product name in the centre of the screen and closes itself after about
    /// two seconds, since each subsystem command starts it again.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form splash = new Form();
            splash.FormBorderStyle = FormBorderStyle.None;
            splash.StartPosition = FormStartPosition.CenterScreen;
            splash.Size = new Size(400, 200);
            splash.ShowInTaskbar = false;
            splash.TopMost = true;
            Label name = new Label();
            name.Text = "CYNERIA";
            name.Dock = DockStyle.Fill;
            name.TextAlign = ContentAlignment.MiddleCenter;
            name.Font = new Font(FontFamily.GenericSansSerif, 36, FontStyle.Bold);
            splash.Controls.Add(name);
            Timer timer = new Timer();
            timer.Interval = 2000;
            timer.Tick += (sender, e) => splash.Close();
            timer.Start();
            Application.Run(splash);
        }
    }
}
