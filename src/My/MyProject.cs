using System;
using Microsoft.VisualBasic.ApplicationServices;

namespace FileViewNet.My
{
	/// <summary>
	/// VB の My 名前空間のうち、このプログラムが使う My.MyProject.Application.Info と起動 (Main) のみ。
	/// </summary>
	internal static class MyProject
	{
		internal static class Application
		{
			internal static readonly AssemblyInfo Info = new AssemblyInfo(typeof(MyProject).Assembly);
		}

		[STAThread]
		internal static void Main()
		{
			System.Windows.Forms.Application.EnableVisualStyles();
			System.Windows.Forms.Application.Run(new form1());
		}
	}
}
