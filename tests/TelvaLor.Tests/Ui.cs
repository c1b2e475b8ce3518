/*
 * These helpers let tests find WinForms controls by name and answer modal dialogs from inside the
 * blocking call that opened them. WithDialog starts a WinForms timer before calling open. The
 * modal message loop keeps firing the timer, so its tick finds the new form and runs the action on
 * the UI thread. Test parallelization is off for the assembly because all tests share
 * Application.OpenForms and the clipboard.
 */
using System;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TelvaLor.Tests
{
	// 画面のテスト用: コントロールを名前で探し、モーダルダイアログが開いたら操作する
	internal static class Ui
	{
		public static T Find<T>(Control parent, string name) where T : Control
		{
			// The search is recursive, and Single throws if the name is missing or used twice.
			return (T)parent.Controls.Find(name, true).Single();
		}

		public static void Click(Control parent, string name)
		{
			Find<Button>(parent, name).PerformClick();
		}

		public static void MenuClick(Form form, string name)
		{
			// Items in every submenu are searched, not only the top level.
			form.MainMenuStrip.Items.Find(name, true).Single().PerformClick();
		}

		// cond が成り立つまでメッセージを処理する
		public static void WaitFor(Func<bool> cond)
		{
			DateTime limit = DateTime.Now.AddSeconds(10);
			while (!cond())
			{
				Assert.True(DateTime.Now < limit, "timed out");
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
		}

		// open の間に開いた typeName のフォーム（メッセージボックスは MessageBoxForm）に act を行う。
		// act の例外はフォームを閉じてから open の後に投げ直す。戻値: 開いたかどうか
		public static bool WithDialog(string typeName, Action<Form> act, Action open)
		{
			bool shown = false;
			Exception failure = null;
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				// Only visible forms count, and the last one opened wins when several match.
				Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == typeName && f.Visible);
				if (form == null)
				{
					return;
				}
				// The timer is stopped first, because act and WaitFor pump messages and could
				// otherwise fire this tick again.
				timer.Stop();
				shown = true;
				// 人が操作するように、表示が済んでダイアログ自身のタイマーが動いてから操作する
				try
				{
					DateTime ready = DateTime.Now.AddMilliseconds(100);
					WaitFor(() => DateTime.Now > ready);
					act(form);
				}
				catch (Exception ex)
				{
					failure = ex;
					// Closing the form ends its modal loop, so open returns and the exception can
					// be thrown.
					form.Close();
				}
			};
			timer.Start();
			open();
			timer.Dispose();
			if (failure != null)
			{
				// Capture keeps the original stack trace when the exception is thrown again.
				ExceptionDispatchInfo.Capture(failure).Throw();
			}
			return shown;
		}

		// open の間に開いたメッセージボックスのボタン（"OK", "Yes" など）を押す
		public static bool AnswerMessageBox(string button, Action open)
		{
			return WithDialog("MessageBoxForm",
							  f => f.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick(),
							  open);
		}
	}
}
