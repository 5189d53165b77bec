using System.Drawing;
using System.Windows.Forms;

namespace FileViewNet
{
	partial class form1
	{
		//メモ: 以下のプロシージャは Windows フォーム デザイナで必要です。
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			Label1 = new Label();
			ListView1 = new ListView();
			TreeView1 = new TreeView();
			ComboBox1 = new ComboBox();
			CheckBox1 = new CheckBox();
			CheckBox2 = new CheckBox();
			WebBrowser1 = new WebBrowser();
			DisplayName = new Label();
			Button1 = new Button();
			Button2 = new Button();
			Button3 = new Button();
			Label11 = new Label();
			Label9 = new Label();
			PictureBox1 = new PictureBox();
			PictureBox2 = new PictureBox();
			MainMenu = new MenuStrip();
			Timer1 = new Timer(components);
			Timer2 = new Timer(components);
			ImageList1 = new ImageList(components);
			ファイル処理S = new ContextMenuStrip(components);
			ＣＳＶ作成M = new ContextMenuStrip(components);
			ＰＣ検索 = new ToolStripMenuItem();
			表示選択 = new ToolStripMenuItem();
			その他 = new ToolStripMenuItem();
			ファイル処理 = new ToolStripMenuItem();
			検索開始 = new ToolStripMenuItem();
			検索終了 = new ToolStripMenuItem();
			検索結果保存 = new ToolStripMenuItem();
			ファイル削除 = new ToolStripMenuItem();
			ファイルコピー = new ToolStripMenuItem();
			ファイル移動 = new ToolStripMenuItem();
			ファイル名変更 = new ToolStripMenuItem();
			ファイル貼り付け = new ToolStripMenuItem();
			ファイルコピーS = new ToolStripMenuItem();
			ファイル移動S = new ToolStripMenuItem();
			ファイル名変更S = new ToolStripMenuItem();
			ファイル貼り付けS = new ToolStripMenuItem();
			ファイル削除S = new ToolStripMenuItem();
			ＣＳＶ作成 = new ToolStripMenuItem();
			ＰＣ名アドレス = new ColumnHeader();
			ＭＡＣアドレス = new ColumnHeader();
			Groop = new ColumnHeader();
			ＯＳ = new ColumnHeader();
			Memory = new ColumnHeader();
			NetView = new ColumnHeader();
			Ｓｎｏ = new ColumnHeader();
			圧縮解凍 = new ColumnHeader();
			ＤＢ = new ColumnHeader();
			Sher = new ColumnHeader();
			Respons = new ColumnHeader();
			ExecuteTime = new ColumnHeader();
			ADDR = new ColumnHeader();
			接続管理 = new ColumnHeader();
			PRINT = new ColumnHeader();
			更新日 = new ColumnHeader();
			ゲートウエイ = new ColumnHeader();
			ＤＳＮ = new ColumnHeader();
			マスク = new ColumnHeader();
			ＣＰＵ = new ColumnHeader();
			Ｄｉｓｋ = new ColumnHeader();
			樹図 = new ColumnHeader();
			電源 = new ColumnHeader();
			WINS = new ColumnHeader();
			ランデバイス = new ColumnHeader();
			LAN = new ColumnHeader();
			オプション = new ColumnHeader();
			SuspendLayout();
			//MainMenu
			MainMenu.Items.AddRange(new ToolStripItem[] { ＰＣ検索, 表示選択, その他, ファイル処理 });
			ＰＣ検索.Name = "ＰＣ検索";
			ＰＣ検索.Text = "ＰＣ検索";
			表示選択.Name = "表示選択";
			表示選択.Text = "表示選択";
			その他.Name = "その他";
			その他.Text = "その他";
			ファイル処理.Name = "ファイル処理";
			ファイル処理.Text = "ファイル処理";
			ＰＣ検索.DropDownItems.AddRange(new ToolStripItem[] { 検索開始, 検索終了, 検索結果保存 });
			検索開始.Name = "検索開始";
			検索開始.Text = "検索開始";
			検索終了.Name = "検索終了";
			検索終了.Text = "検索終了";
			検索結果保存.Name = "検索結果保存";
			検索結果保存.Text = "検索結果保存";
			ファイル処理.DropDownItems.AddRange(new ToolStripItem[] { ファイル削除, ファイルコピー, ファイル移動, ファイル名変更, ファイル貼り付け });
			ファイル削除.Name = "ファイル削除";
			ファイル削除.Text = "ファイル削除";
			ファイルコピー.Name = "ファイルコピー";
			ファイルコピー.Text = "ファイルコピー";
			ファイル移動.Name = "ファイル移動";
			ファイル移動.Text = "ファイル移動";
			ファイル名変更.Name = "ファイル名変更";
			ファイル名変更.Text = "ファイル名変更";
			ファイル貼り付け.Name = "ファイル貼り付け";
			ファイル貼り付け.Text = "ファイル貼り付け";
			検索終了.Enabled = false;
			検索結果保存.Enabled = false;
			//ファイル処理S (ListView1 のファイル一覧のメニュー、ＣＳＶ作成M はその下位にも置く)
			ファイル処理S.Items.AddRange(new ToolStripItem[] { ファイルコピーS, ファイル移動S, ファイル名変更S, ファイル貼り付けS, ファイル削除S, new ToolStripMenuItem("ＣＳＶ作成M") { DropDown = ＣＳＶ作成M } });
			ファイルコピーS.Name = "ファイルコピーS";
			ファイルコピーS.Text = "ファイルコピー";
			ファイル移動S.Name = "ファイル移動S";
			ファイル移動S.Text = "ファイル移動";
			ファイル名変更S.Name = "ファイル名変更S";
			ファイル名変更S.Text = "ファイル名変更";
			ファイル貼り付けS.Name = "ファイル貼り付けS";
			ファイル貼り付けS.Text = "ファイル貼り付け";
			ファイル削除S.Name = "ファイル削除S";
			ファイル削除S.Text = "ファイル削除";
			ＣＳＶ作成M.Items.Add(ＣＳＶ作成);
			ＣＳＶ作成.Name = "ＣＳＶ作成";
			ＣＳＶ作成.Text = "ＣＳＶ作成";
			//ImageList1 (0 から 18 まで空白の画像)
			ImageList1.ImageSize = new Size(16, 16);
			for (int WImage = 0; WImage <= 18; WImage++)
				ImageList1.Images.Add(new Bitmap(16, 16));
			//ComboBox1
			ComboBox1.Location = new Point(8, 30);
			ComboBox1.Size = new Size(420, 21);
			ComboBox1.DrawMode = DrawMode.OwnerDrawFixed;
			ComboBox1.Name = "ComboBox1";
			ComboBox1.Text = "Url";
			//Button3
			Button3.Location = new Point(436, 29);
			Button3.Size = new Size(50, 26);
			Button3.Name = "Button3";
			Button3.Text = "表示";
			//Button1
			Button1.Location = new Point(492, 29);
			Button1.Size = new Size(50, 26);
			Button1.Name = "Button1";
			Button1.Text = "戻る";
			//Button2
			Button2.Location = new Point(548, 29);
			Button2.Size = new Size(50, 26);
			Button2.Name = "Button2";
			Button2.Text = "進む";
			//CheckBox1
			CheckBox1.Location = new Point(604, 29);
			CheckBox1.Size = new Size(90, 23);
			CheckBox1.Name = "CheckBox1";
			CheckBox1.Text = "トレース";
			//CheckBox2
			CheckBox2.Location = new Point(700, 29);
			CheckBox2.Size = new Size(170, 23);
			CheckBox2.Name = "CheckBox2";
			CheckBox2.Text = "スクリプトエラー非表示";
			Button1.Enabled = false;
			Button2.Enabled = false;
			//Label1
			Label1.Location = new Point(8, 56);
			Label1.Size = new Size(620, 18);
			Label1.Name = "Label1";
			Label1.Text = "";
			//Label9
			Label9.Location = new Point(636, 56);
			Label9.Size = new Size(120, 18);
			Label9.Name = "Label9";
			//Label11
			Label11.Location = new Point(760, 56);
			Label11.Size = new Size(130, 18);
			Label11.Name = "Label11";
			//DisplayName
			DisplayName.Location = new Point(8, 76);
			DisplayName.Size = new Size(880, 18);
			DisplayName.Name = "DisplayName";
			DisplayName.Text = "";
			Label9.Text = "○○○○○○○○○○";
			Label9.Visible = false;
			Label11.Text = "△△△△△△△△△△△△△△△△△△△△";
			Label11.Visible = false;
			//TreeView1
			TreeView1.Location = new Point(8, 98);
			TreeView1.Size = new Size(250, 460);
			TreeView1.ImageList = ImageList1;
			TreeView1.HideSelection = false;
			TreeView1.Name = "TreeView1";
			//ListView1
			ListView1.Columns.AddRange(new ColumnHeader[] { ＰＣ名アドレス, ＭＡＣアドレス, Groop, ＯＳ, Memory, NetView, Ｓｎｏ, 圧縮解凍, ＤＢ, Sher, Respons, ExecuteTime, ADDR, 接続管理, PRINT, 更新日, ゲートウエイ, ＤＳＮ, マスク, ＣＰＵ, Ｄｉｓｋ, 樹図, 電源, WINS, ランデバイス, LAN, オプション });
			ＰＣ名アドレス.Name = "ＰＣ名アドレス";
			ＰＣ名アドレス.Text = "ＰＣ名アドレス";
			ＭＡＣアドレス.Name = "ＭＡＣアドレス";
			ＭＡＣアドレス.Text = "ＭＡＣアドレス";
			Groop.Name = "Groop";
			Groop.Text = "Groop";
			ＯＳ.Name = "ＯＳ";
			ＯＳ.Text = "ＯＳ";
			Memory.Name = "Memory";
			Memory.Text = "Memory";
			NetView.Name = "NetView";
			NetView.Text = "NetView";
			Ｓｎｏ.Name = "Ｓｎｏ";
			Ｓｎｏ.Text = "Ｓｎｏ";
			圧縮解凍.Name = "圧縮解凍";
			圧縮解凍.Text = "圧縮解凍";
			ＤＢ.Name = "ＤＢ";
			ＤＢ.Text = "ＤＢ";
			Sher.Name = "Sher";
			Sher.Text = "Sher";
			Respons.Name = "Respons";
			Respons.Text = "Respons";
			ExecuteTime.Name = "ExecuteTime";
			ExecuteTime.Text = "ExecuteTime";
			ADDR.Name = "ADDR";
			ADDR.Text = "ADDR";
			接続管理.Name = "接続管理";
			接続管理.Text = "接続管理";
			PRINT.Name = "PRINT";
			PRINT.Text = "PRINT";
			更新日.Name = "更新日";
			更新日.Text = "更新日";
			ゲートウエイ.Name = "ゲートウエイ";
			ゲートウエイ.Text = "ゲートウエイ";
			ＤＳＮ.Name = "ＤＳＮ";
			ＤＳＮ.Text = "ＤＳＮ";
			マスク.Name = "マスク";
			マスク.Text = "マスク";
			ＣＰＵ.Name = "ＣＰＵ";
			ＣＰＵ.Text = "ＣＰＵ";
			Ｄｉｓｋ.Name = "Ｄｉｓｋ";
			Ｄｉｓｋ.Text = "Ｄｉｓｋ";
			樹図.Name = "樹図";
			樹図.Text = "樹図";
			電源.Name = "電源";
			電源.Text = "電源";
			WINS.Name = "WINS";
			WINS.Text = "WINS";
			ランデバイス.Name = "ランデバイス";
			ランデバイス.Text = "ランデバイス";
			LAN.Name = "LAN";
			LAN.Text = "LAN";
			オプション.Name = "オプション";
			オプション.Text = "オプション";
			ListView1.Location = new Point(264, 98);
			ListView1.Size = new Size(626, 460);
			ListView1.View = View.Details;
			ListView1.FullRowSelect = true;
			ListView1.HideSelection = false;
			ListView1.SmallImageList = ImageList1;
			ListView1.ContextMenuStrip = ファイル処理S;
			ListView1.Name = "ListView1";
			//WebBrowser1
			WebBrowser1.Location = new Point(264, 98);
			WebBrowser1.Size = new Size(626, 460);
			WebBrowser1.Visible = false;
			WebBrowser1.Name = "WebBrowser1";
			//PictureBox1
			PictureBox1.Location = new Point(264, 98);
			PictureBox1.Size = new Size(626, 460);
			PictureBox1.Visible = false;
			PictureBox1.Name = "PictureBox1";
			PictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
			//PictureBox2
			PictureBox2.Location = new Point(8, 560);
			PictureBox2.Size = new Size(32, 32);
			PictureBox2.Visible = false;
			PictureBox2.Name = "PictureBox2";
			//Timer1, Timer2
			Timer1.Interval = 100;
			Timer1.Enabled = true;
			Timer2.Interval = 1000;
			Timer2.Enabled = true;
			//form1
			ClientSize = new Size(900, 570);
			Controls.AddRange(new Control[] { PictureBox1, WebBrowser1, ListView1, TreeView1, PictureBox2, DisplayName, Label11, Label9, Label1, CheckBox2, CheckBox1, Button2, Button1, Button3, ComboBox1, MainMenu });
			MainMenuStrip = MainMenu;
			Name = "form1";
			Text = "FileViewNet";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
