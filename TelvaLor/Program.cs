/*
 * Starts the application. It takes the household-book file from the first argument or, when there
 * is none, TelvaLor.dat in the user's application data folder, and runs the main window on it
 * until that window closes.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace TelvaLor
{
	static class Program
	{
		//------------------------------------------------------------------------------
		//
		// 概要  : アプリケーションのメイン エントリ ポイント
		// 引数  : string[] args			家計簿ファイル（省略時はアプリケーションデータの TelvaLor.dat）
		// 戻値  : なし
		//
		//------------------------------------------------------------------------------
		[STAThread]
		static void Main(string[] args)
		{
			// Both calls must run before any window is created.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			string fileName;
			if (args.Length > 0)
			{
				fileName = args[0];
			}
			else
			{
				fileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TelvaLor.dat");
			}
			Application.Run(new TelvaLorForm(fileName));
		}
	}
}
