using System;
using System.Linq;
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
			return (T)parent.Controls.Find(name, true).Single();
		}

		public static void Click(Control parent, string name)
		{
			Find<Button>(parent, name).PerformClick();
		}

		public static void MenuClick(Form form, string name)
		{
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

		// 次に開く typeName のフォームに act を行う（メッセージボックスは MessageBoxForm）
		public static void OnDialog(string typeName, Action<Form> act)
		{
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == typeName && f.Visible);
				if (form != null)
				{
					timer.Stop();
					timer.Dispose();
					act(form);
				}
			};
			timer.Start();
		}

		// 次に開くメッセージボックスのボタン（"OK", "Yes" など）を押す。開いたら shown を呼ぶ
		public static void AnswerMessageBox(string button, Action shown)
		{
			OnDialog("MessageBoxForm", form =>
			{
				if (shown != null)
				{
					shown();
				}
				form.Controls.Cast<Control>().OfType<Button>().Single(b => b.Text == button).PerformClick();
			});
		}
	}
}
