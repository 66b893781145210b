using System;
using System.Threading;
using System.Windows.Forms;
using JiGuangPE.Common;

namespace JiGuang.PersonalEdition
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：显示登录窗体并运行消息循环，登录窗体关闭或程序退出时结束
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += Application_ThreadException;
            Form_LoginNew login = new Form_LoginNew(args);
            ApplicationContext context = new ApplicationContext();
            login.FormClosed += delegate { context.ExitThread(); };
            try
            {
                login.Show();
            }
            catch (Exception err)
            {
                // Mono raises Shown while the window is first shown, outside the message loop, and
                // raises it again on the next Show; an exception there is reported and the window
                // stays open, as Windows does with an exception in an event handler.
                Console.Error.WriteLine(err);
            }
            Application.Run(context);
        }

        /// <summary>
        /// 界面事件中未处理的异常：显示异常信息，程序继续运行（同 Windows 的默认处理）
        /// </summary>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            MessageBox.Show(e.Exception.Message, AppInfo.SystemName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
