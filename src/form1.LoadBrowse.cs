/*
 * Sets up the browser window at startup and drives it afterwards. Form1_Load fills the tree with
 * this PC's drives and a network root, then replays the tab-separated CNT file into the account,
 * PC, URL and network arrays. Selecting a tree node sets fKey and fPath, then shows PC details or
 * the path. vbGetFileList fills ListView1 with files and adds subfolders under the selected node
 * through AddNodeOnce, using the same key form as the drive and share helpers. ListView1's
 * ContextMenuStrip marks its mode: ファイル処理S for a file listing, ＣＳＶ作成M for PC detail rows built
 * with LV1Clear and LV1SET.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace FileViewNet
{
    internal partial class form1 : System.Windows.Forms.Form
    {

        /// <summary>
        /// 保存データ (アカウント、ＰＣ登録、ＵＲＬ履歴、検索の設定) のファイル。1 行 1 件、タブ区切り。
        /// </summary>
        private static string CntFile()
        {
            return FileViewNet.My.MyProject.Application.Info.DirectoryPath + "\\FileViewNet.CNT";
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            int idx;
            string[] WRec;
            ComputerName = SystemInformation.ComputerName;
            WOS = (Environment.OSVersion.Platform == PlatformID.Win32NT) ? "NT" : "";
            WOSVer = Environment.OSVersion.VersionString;
            WNIP = "\\\\" + ComputerName;
            // 登録コードはないので試用版のまま、検索結果保存は使えない。
            Text = "FileViewNet(試用版)";
            // Every list starts empty so the loader can grow it by one with Array.Resize, and so
            // UBound-based loops elsewhere get -1 and run zero times when nothing was loaded.
            FileViewNet_Module1.UserID = new string[0];
            FileViewNet_Module1.PassWD = new string[0];
            MNetHPC = new string[0];
            MNetKPC = new string[0];
            MNetMG = new string[0];
            MNetFLG = new string[0];
            MNetNPC = new string[0];
            MNetSNO = new string[0];
            MNetSIF = new string[0];
            URL = new string[0];
            UrlDate = new string[0];
            WNetAdd = "";
            WStrtIP = 0;
            // Both arrays get one slot per ListView1 column, which at this point are the 27
            // designer detail columns; WSelItem keeps their Names in order.
            LV1Meisai = new string[ListView1.Columns.Count];
            WSelItem = new string[ListView1.Columns.Count];
            for (idx = 0; idx < ListView1.Columns.Count; idx++)
            {
                WSelItem[idx] = ListView1.Columns[idx].Name;
            }

            // このＰＣとそのドライブ、保存データのＰＣのネットワーク
            TreeNode WMyComp = TreeView1.Nodes.Add(ComputerName, ComputerName, 1, 1);
            foreach (string WDrive in Directory.GetLogicalDrives())
            {
                // Only roots such as "C:\" (three characters or fewer) become nodes, with text
                // "C:" and key computer name + "\C:\", the same key form AddNodeOnce uses.
                if (Strings.Len(WDrive) <= 3)
                {
                    _ = WMyComp.Nodes.Add(WMyComp.FullPath + "\\" + Strings.Left(WDrive, 2) + "\\", Strings.Left(WDrive, 2), 4, 4);
                }
            }

            WMyComp.Expand();
            _ = TreeView1.Nodes.Add("ネットワーク", "ネットワーク", 8, 8);
            if (File.Exists(CntFile()))
            {
                foreach (string WLine in File.ReadAllLines(CntFile()))
                {
                    // The four extra tabs make indices 1 to 4 always exist: "USER\tu1" splits into
                    // USER, u1 and four empty strings, so a short line leaves missing fields empty
                    // instead of throwing.
                    WRec = (WLine + "\t\t\t\t").Split('\t');
                    switch (WRec[0])
                    {
                        case "USER":
                            // UserID and PassWD grow together, so the same index pairs an account
                            // with its password.
                            Array.Resize(ref FileViewNet_Module1.UserID, FileViewNet_Module1.UserID.Length + 1);
                            Array.Resize(ref FileViewNet_Module1.PassWD, FileViewNet_Module1.PassWD.Length + 1);
                            FileViewNet_Module1.UserID[FileViewNet_Module1.UserID.Length - 1] = WRec[1];
                            FileViewNet_Module1.PassWD[FileViewNet_Module1.PassWD.Length - 1] = WRec[2];
                            break;
                        case "PC":
                            string WKey = WRec[1], WKind = "新規検索", WInfo = WRec[3];
                            WNetPcCF(ref WKey, ref WKind, ref WInfo);
                            // These writes at Length - 1 need MNetKPC and MNetFLG to be non-empty
                            // when WNetPcCF returns, because they start empty here.
                            MNetKPC[MNetKPC.Length - 1] = WRec[2];
                            MNetFLG[MNetFLG.Length - 1] = WRec[4];
                            break;
                        case "NPC":
                            // 保存したＰＣ名を「ＰＣ名@」のキーにして登録する
                            string WNKey = WRec[1] + "@", WNKind = "", WNInfo = WRec[3];
                            WNetPcCF(ref WNKey, ref WNKind, ref WNInfo);
                            // As with PC, MNetSNO must already hold an entry after WNetPcCF for
                            // this write.
                            MNetSNO[MNetSNO.Length - 1] = WRec[2];
                            break;
                        case "URL":
                            Array.Resize(ref URL, URL.Length + 1);
                            Array.Resize(ref UrlDate, UrlDate.Length + 1);
                            URL[URL.Length - 1] = WRec[1];
                            UrlDate[UrlDate.Length - 1] = WRec[2];
                            ComboBox1.Items.Add(WRec[1]);
                            break;
                        case "NET":
                            WNetAdd = WRec[1];
                            // Val reads only a leading number, so a blank or non-numeric field
                            // gives 0.
                            WStrtIP = (int)Conversion.Val(WRec[2]);
                            break;
                    }
                }
            }

            TreeView1.Nodes["ネットワーク"].Expand();
            // Sizes and margins are captured after loading so FileViewNet_Resize can keep the same
            // right and bottom margins. A non-zero F1Wide also tells that handler that Load has
            // run.
            F1Wide = Width;
            T1Wide = TreeView1.Width;
            L1Wide = ListView1.Width;
            F1Yohaku = Width - ListView1.Left - ListView1.Width;
            TV1YohakuHight = Height - TreeView1.Height;
            LV1YohakuHight = Height - ListView1.Height;
        }

        private void FileViewNet_Resize(object sender, EventArgs e)
        {
            // 最小化とLoad前は何もしない
            if (WindowState == FormWindowState.Minimized | F1Wide == 0)
            {
                return;
            }

            TreeView1.Width = T1Wide;
            // If Height was 600 with a 460 tree, the margin is 140, and a height of 800 then gives
            // a 660 tree. 20 is the floor for a very small form.
            TreeView1.Height = Math.Max(Height - TV1YohakuHight, 20);
            ListView1.Height = Math.Max(Height - LV1YohakuHight, 20);
            ListView1.Width = Math.Max(Width - ListView1.Left - F1Yohaku, 20);
            L1Wide = ListView1.Width;
            F1Wide = Width;
            // The browser and picture box sit on ListView1's spot, so they take its size.
            WebBrowser1.Size = ListView1.Size;
            PictureBox1.Size = ListView1.Size;
        }

        private void FileViewNet_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing forces the disconnect of the share still held in WSherName.
            if (Operators.CompareString(WSherName, "", true) != 0)
            {
                string WCaller = "FormClosing";
                bool WForce = true;
                FileViewNet_Module1.DisConnectSrv(WSherName, ref WCaller, ref WForce);
                WSherName = "";
            }
        }

        //***********************************************************
        // サブ名　：ＴｒｅｅＶｉｅｗ１＿ＡｆｔｅｒＳｅｌｅｃｔ
        // 機能説明：選択したノードの一覧表示と下位ノードの追加
        //***********************************************************
        private void TreeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Chuudan = 0;
            TreeNode WNode = e.Node;
            TreeNode WRoot = e.Node;
            // Climbing to the top node shows whether the selection lies under this PC or under
            // ネットワーク (image 8).
            while (WRoot.Parent != null)
            {
                WRoot = WRoot.Parent;
            }

            // Hiding the picture and browser overlays uncovers ListView1 in the same area.
            PictureBox1.Visible = false;
            WebBrowser1.Visible = false;
            // fKey is the tree path with a trailing backslash, for example computer name + "\C:\"
            // for a drive node. fPath starts equal and changes only under the network root.
            fKey = e.Node.FullPath + "\\";
            fPath = fKey;
            string WKey = e.Node.Name;
            // 検索したＰＣはその詳細を表示する
            if (e.Node.ImageIndex == 15)
            {
                // This test comes before the root test and CorentNode, so such a node never
                // reaches them.
                NetListMake(ref WKey);
                return;
            }

            // A root node only sets fKey and fPath.
            if (e.Node == WRoot)
            {
                return;
            }

            // ネットワークのノードは「ＰＣ名\…」の形にする
            if (WRoot.ImageIndex == 8)
            {
                fPath = SepInfo(ref fPath, "\\", "");
            }

            string WFulPass = "", TaGetPC = "", SendPC = "";
            CorentNode(ref WNode, ref WFulPass, ref TaGetPC, ref SendPC);
            if (e.Node.ImageIndex == 0)
            {
                NetListMake(ref WKey);
            }

            // Images 2 and 3 are the folder images that vbGetFileList and SherSep assign.
            // Selecting switches a folder to 3, and TreeView1_AfterCollapse switches it back to 2.
            if (e.Node.ImageIndex == 2)
            {
                e.Node.ImageIndex = 3;
            }

            e.Node.Expand();
        }

        private void TreeView1_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            if (e.Node.ImageIndex == 3)
            {
                e.Node.ImageIndex = 2;
            }
        }

        //***********************************************************
        // サブ名　：ＮｅｔＰｃＳｅｐ
        // 機能説明：依頼(送信ＰＣ|対象ＰＣ|パス)をNetViewに渡す。保存情報にNetView(Exe=)の無いＰＣはメッセージのみ
        //***********************************************************
        private void NetPcSep(ref string WRequest)
        {
            int idx;
            string WWord1 = "";
            string WWord2 = "|";
            // WSend is what InfoSep returns for WRequest between "" and "|"; the header names that
            // first field as the sending PC.
            string WSend = FileViewNet_Module1.InfoSep(ref WRequest, ref WWord1, ref WWord2);
            for (idx = 0; idx <= Information.UBound(MNetHPC, 1); idx++)
            {
                // The match is a case-insensitive substring, so WSend "PC1" also matches an entry
                // "PC10". The entry must also have a non-empty Exe= value in MNetMG.
                if (Strings.InStr(1, MNetHPC[idx], WSend, CompareMethod.Text) > 0 & Operators.CompareString(SepInfo(ref MNetMG[idx], "Exe=", ";"), "", true) != 0)
                {
                    Label1.Text = "[" + WRequest + "]の処理をNetViewに依頼しました";
                    return;
                }
            }

            Label1.Text = WSend + "のNetViewは起動していない";
        }

        /// <summary>
        /// Disk(…) の一覧を選択中のノードの下にドライブのノードとして追加する。
        /// </summary>
        private void DriveSep(ref string WNetInfo, ref string WWord1, ref string WWord2)
        {
            AddSepNodes(WNetInfo, WWord2, "", 4, 4);
        }

        private void PRINTSep(ref string WNetInfo, ref string WWord1, ref string WWord2)
        {
            AddSepNodes(WNetInfo, WWord2, "", 17, 18);
        }

        private void SherSep(ref string WNetInfo, ref string WWord1, ref string WWord2, ref string WSherPC)
        {
            // Share nodes get text of the form \\PC\name.
            AddSepNodes(WNetInfo, WWord2, "\\\\" + WSherPC + "\\", 2, 3);
        }

        private void AddSepNodes(string WNetInfo, string WStop, string WHead, int WImage, int WSelImage)
        {
            // With no selected node nothing is added. Otherwise "C:,D:" with WStop "," adds C: and
            // D:, each trimmed, with WHead in front; blank pieces are skipped.
            TreeNode WNode = TreeView1.SelectedNode;
            foreach (string WItem in Strings.Split(WNetInfo, WStop))
            {
                if (WNode != null & Operators.CompareString(Strings.Trim(WItem), "", true) != 0)
                {
                    AddNodeOnce(WNode, WHead + Strings.Trim(WItem), WImage, WSelImage);
                }
            }
        }

        /// <summary>
        /// 子ノード (キーは「親の FullPath\名前\」) がまだ無ければ追加する。
        /// </summary>
        private static void AddNodeOnce(TreeNode WNode, string WText, int WImage, int WSelImage)
        {
            // The key is the parent's FullPath + "\" + text + "\", so listing the same folder
            // again adds no duplicate child.
            if (!WNode.Nodes.ContainsKey(WNode.FullPath + "\\" + WText + "\\"))
            {
                _ = WNode.Nodes.Add(WNode.FullPath + "\\" + WText + "\\", WText, WImage, WSelImage);
            }
        }

        //***********************************************************
        // サブ名　：ｖｂＧｅｔＦｉｌｅＬｉｓｔ
        // 機能説明：fPath のファイル一覧を ListView1 に、フォルダーを選択中のノードの下に表示
        //***********************************************************
        private void vbGetFileList()
        {
            var WFD = new FileViewNet_Module1.WIN32_FIND_DATA();
            TreeNode WNode = TreeView1.SelectedNode;
            string WName;
            string WSearch = ValidateDir(fPath) + "*.*";
            LV1String = new string[] { "名前", "サイズ", "更新日" };
            LV1Length = new int[] { 300, 90, 100 };
            // Clear drops the detail columns as well as the rows, so the three file columns are
            // rebuilt on every call.
            ListView1.Clear();
            for (int idx = 0; idx <= Information.UBound(LV1String, 1); idx++)
            {
                ListView1.Columns.Add(new ColumnHeader());
                ListView1.Columns[idx].Text = LV1String[idx];
                ListView1.Columns[idx].Width = LV1Length[idx];
            }

            // This menu also serves as the flag ListView1_ItemActivate checks for file-list mode.
            ListView1.ContextMenuStrip = ファイル処理S;
            int hFind = FileViewNet_Module1.FindFirstFile(ref WSearch, ref WFD);
            // -1 is INVALID_HANDLE_VALUE: the headers stay without rows, and there is no handle to
            // close.
            if (hFind == -1)
            {
                Label1.Text = "vbGetFileList " + fPath + " を参照できない";
                return;
            }

            do
            {
                WName = TrimNull(ref WFD.cFileName);
                if (Operators.CompareString(WName, ".", true) != 0 & Operators.CompareString(WName, "..", true) != 0)
                {
                    // Folders get image 2 and an empty size and also become child nodes. Files get
                    // image 5 and a size text.
                    if ((WFD.dwFileAttributes & (int)FileAttribute.Directory) != 0)
                    {
                        ListView1.Items.Add(WName, 2).SubItems.AddRange(new string[] { "", vbGetFileDate(ref WFD.ftLastWriteTime) });
                        if (WNode != null)
                        {
                            AddNodeOnce(WNode, WName, 2, 3);
                        }
                    }
                    else
                    {
                        int WSize = WFD.nFileSizeLow;
                        ListView1.Items.Add(WName, 5).SubItems.AddRange(new string[] { vbGetFileSizeKBStr(ref WSize), vbGetFileDate(ref WFD.ftLastWriteTime) });
                    }
                }
            }
            while (FileViewNet_Module1.FindNextFile(hFind, ref WFD) != 0);
            // The handle is closed only after FindNextFile reports no more entries.
            FileViewNet_Module1.FindClose(hFind);
        }

        private System.Collections.Generic.IEnumerable<TreeNode> GetAllNodes(TreeNodeCollection WNodes)
        {
            // Depth-first and lazy: each node comes before its children.
            foreach (TreeNode WNode in WNodes)
            {
                yield return WNode;
                foreach (TreeNode WChild in GetAllNodes(WNode.Nodes))
                {
                    yield return WChild;
                }
            }
        }

        private void ListView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilt on each call, so an empty selection gives a zero-length array, which MenuExe
            // treats as nothing selected.
            WFolda = new string[ListView1.SelectedItems.Count];
            for (int idx = 0; idx < ListView1.SelectedItems.Count; idx++)
            {
                WFolda[idx] = ListView1.SelectedItems[idx].Text;
            }
        }

        private void ListView1_DoubleClick(object sender, EventArgs e)
        {
            // ダブルクリックは ItemActivate でも届くので、処理は ListView1_ItemActivate で行う。
        }

        //***********************************************************
        // サブ名　：ＬｉｓｔＶｉｅｗ１＿ＩｔｅｍＡｃｔｉｖａｔｅ
        // 機能説明：フォルダーはそのノードを選択、画像は表示、その他は関連付けで開く
        //***********************************************************
        private void ListView1_ItemActivate(object sender, EventArgs e)
        {
            // Activation is ignored in detail mode, where the menu is ＣＳＶ作成M.
            if (ListView1.SelectedItems.Count == 0 | ListView1.ContextMenuStrip != ファイル処理S)
            {
                return;
            }

            string WName = ListView1.SelectedItems[0].Text;
            string WFile = ValidateDir(fPath) + WName;
            // The extension is the text after the last dot: "a.b.jpg" gives "jpg". A name without
            // a dot gives "" and skips the image test.
            string WExt = (Strings.InStrRev(WName, ".") > 0) ? Strings.Mid(WName, Strings.InStrRev(WName, ".") + 1) : "";
            if (ListView1.SelectedItems[0].ImageIndex == 2)
            {
                // The folder key is built like node keys, fKey + name + "\", so WTreeSelect can
                // find the child node.
                WTreeSelect(fKey + WName + "\\");
            }
            else if (Operators.CompareString(WExt, "", true) != 0 && Strings.InStr(1, ConsFtype, WExt, CompareMethod.Text) > 0)
            {
                Label1.Text = WFile + " 表示中";
                PictureBox1.Visible = true;
                // Backslashes become slashes before LoadAsync; progress and the result come back
                // in the PictureBox1 handlers below.
                PictureBox1.LoadAsync(Strings.Replace(WFile, "\\", "/"));
            }
            else
            {
                try
                {
                    // Lists are searched for "*.ext;". ConsAVFile gets a ";" appended so its last
                    // entry matches too.
                    if (Strings.InStr(1, CNotePadFile, "*." + WExt + ";", CompareMethod.Text) > 0)
                    {
                        Interaction.Shell("notepad.exe \"" + WFile + "\"", AppWinStyle.NormalFocus);
                    }
                    else if (Strings.InStr(1, ConsAVFile + ";", "*." + WExt + ";", CompareMethod.Text) > 0)
                    {
                        Interaction.Shell("wmplayer.exe \"" + WFile + "\"", AppWinStyle.NormalFocus);
                    }
                    else
                    {
                        // Anything else opens through its file association, and any failure is
                        // shown in Label1.
                        Process.Start(WFile);
                    }
                }
                catch (Exception ex)
                {
                    Label1.Text = WFile + " を開けない " + ex.Message;
                }
            }
        }

        private void PictureBox1_LoadProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // The progress percentage, out of 100, goes to WSet for Label9.
            WSet("Label9", 10, "●", e.ProgressPercentage, 100);
        }

        private void PictureBox1_LoadCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            Label9.Visible = false;
            // Label9 is hidden whether the load worked or not; Label1 reports which.
            Label1.Text = (e.Error == null) ? PictureBox1.ImageLocation + " 表示完" : PictureBox1.ImageLocation + " 表示できない " + e.Error.Message;
        }

        private void PictureBox2_LoadProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            WSet("Label11", 20, "▼", e.ProgressPercentage, 100);
        }

        private void PictureBox2_LoadCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            Label11.Visible = false;
            Label1.Text = (e.Error == null) ? PictureBox2.ImageLocation + " 表示完" : PictureBox2.ImageLocation + " 表示できない " + e.Error.Message;
        }

        //***********************************************************
        // サブ名　：ＬＶ１Ｃｌｅａｒ／ＬＶ１ＳＥＴ
        // 機能説明：ＰＣ詳細の27列と明細のクリア／明細を追加した行にセット
        //***********************************************************
        private void LV1Clear()
        {
            ListView1.Clear();
            // The same 27 designer headers that Clear removed are added back in designer order.
            ListView1.Columns.AddRange(new ColumnHeader[] { ＰＣ名アドレス, ＭＡＣアドレス, Groop, ＯＳ, Memory, NetView, Ｓｎｏ, 圧縮解凍, ＤＢ, Sher, Respons, ExecuteTime, ADDR, 接続管理, PRINT, 更新日, ゲートウエイ, ＤＳＮ, マスク, ＣＰＵ, Ｄｉｓｋ, 樹図, 電源, WINS, ランデバイス, LAN, オプション });
            // Switching the menu puts ListView1 in detail mode, where ListView1_ItemActivate does
            // nothing and the menu offers only CSV creation.
            ListView1.ContextMenuStrip = ＣＳＶ作成M;
            // LV1Meisai is emptied to one slot per column, 27 here.
            LV1Meisai = new string[ListView1.Columns.Count];
        }

        private void LV1SET()
        {
            // A row must already have been added; on an empty list the index -1 throws.
            ListViewItem WItem = ListView1.Items[ListView1.Items.Count - 1];
            // The loop starts at 1 because slot 0 is the item's own text. With 27 columns it adds
            // 26 subitems, and null slots become empty cells.
            for (int idx = 1; idx <= Information.UBound(LV1Meisai, 1); idx++)
            {
                WItem.SubItems.Add(LV1Meisai[idx] ?? "");
            }
        }
    }
}
