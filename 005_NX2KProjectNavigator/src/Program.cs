/*
 * Starts the Windows Forms application. Before any form exists, it hooks both the UI-thread
 * exception event and the app-domain unhandled-exception event. It exits silently when another
 * process with the same name is already running, and otherwise runs MainForm until that form
 * closes. Both exception handlers feed ShowErrorMessage, which builds one report text, writes it
 * to the log and then shows it in a message box.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using NX_Fit_Lib.Log;


namespace NX2K_Project_Navigator
{
	/// <summary>
	/// アプリケーションのメイン エントリ ポイントです。
	/// </summary>
	static class Program
	{

    /// <summary>
    /// Fixed text pieces that ShowErrorMessage joins into the report; the first two tell the reader
    /// which handler caught the exception.
    /// </summary>
    private static class Msg
    {
      public const string Application_ThreadExceptionによる例外通知です = "Application_ThreadExceptionによる例外通知です。";
      public const string Application_UnhandledExceptionによる例外通知です = "Application_UnhandledExceptionによる例外通知です。";
      public const string エラーが発生しました = "エラーが発生しました。";
      public const string エラー内容 = "【エラー内容】";
      public const string スタックトレース = "【スタックトレース】";
    }

    [STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// Registered before the form is created, so exceptions raised on the UI thread while
			// the form is being built also reach the handler.
			Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
			AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(Application_UnhandledException);

			// ---------------------------------------
			// すでに起動済みの場合は終了
			// ---------------------------------------
			Process[] proc = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
			// The current process is itself in the returned array, so a length above one means
			// another copy is already running; this copy then returns without showing any window.
			if (proc.Length > 1)
				return;

			// ---------------------------------------
			// 起動済みでない場合は起動
			// ---------------------------------------
			Application.Run(new NX2K_Project_Navigator.UI.MainForm());
		}
    public static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
    {
      ShowErrorMessage(e.Exception, Msg.Application_ThreadExceptionによる例外通知です);
    }

    public static void Application_UnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
      // ExceptionObject is typed as object and may not be an Exception; in that case nothing is
      // logged or shown.
      Exception ex = e.ExceptionObject as Exception;
      if (ex != null)
        ShowErrorMessage(ex, Msg.Application_UnhandledExceptionによる例外通知です);
    }

    public static void ShowErrorMessage(Exception ex, string extraMessage)
    {
      // Report layout: the handler text, a separator line, a fixed heading, then the exception
      // message and stack trace, each under its own heading.
      string message = extraMessage + " \n――――――――\n\n" +
           Msg.エラーが発生しました + "\n\n" +
           Msg.エラー内容 + "\n" +
           ex.Message + "\n\n" +
           Msg.スタックトレース + "\n" +
           ex.StackTrace;

      // The log is written before the modal box opens, so the record exists even if the box is
      // never dismissed.
      Logger.LogFileWrite(message);

      MessageBox.Show(message);
    }



	}
}
