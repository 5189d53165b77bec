/*
 * Runs the file commands of the list's menus through SHFileOperation. MenuExe turns the names
 * selected in ListView1 into a NUL-separated list and either deletes them at once or keeps them,
 * with their source folder, until Mファイル貼り付け copies or moves them into the folder fPath points to
 * later. Rename takes its names from WDFListBefor and WDFListAfter, which must be set before
 * MenuExe runs with WMenu at ファイル名変更. After each change vbGetFileList rebuilds the listing, and
 * Label1 shows the outcome.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace FileViewNet
{
    internal partial class form1 : System.Windows.Forms.Form
    {

        /// <summary>
        /// "切断" cuts any connection still open to WPath before CorentNode connects it again.
        /// </summary>
        private void NetWorkDrive(ref string WPath, ref string WKind, ref string WImage)
        {
            // Only the 切断 kind with a non-empty path disconnects, passing "NetWorkDrive" plus
            // WImage as the caller and no force; every other call does nothing.
            if (Operators.CompareString(WKind, "切断", true) == 0 & Operators.CompareString(WPath, "", true) != 0)
            {
                string WCaller = "NetWorkDrive" + WImage;
                bool WForce = false;
                FileViewNet_Module1.DisConnectSrv(WPath, ref WCaller, ref WForce);
            }
        }

        //***********************************************************
        // サブ名　：ＭｅｎｕＥｘｅ
        // 機能説明：WMenu の処理を選択中のファイルに実行 ("" = メインメニュー, "S" = 一覧のメニュー)
        //***********************************************************
        private void MenuExe(string Shori)
        {
            string WFrom = "";
            // Rename ignores the selection: both paths come from fPath and the saved before/after
            // names, each ending in one NUL as SHFileExe expects. Clearing WMenu keeps a later
            // call from renaming again.
            if (Operators.CompareString(WMenu, "ファイル名変更", true) == 0)
            {
                SHFileExe(FileViewNet_Module1.FO_RENAME, ValidateDir(fPath) + WDFListBefor + "\0", ValidateDir(fPath) + WDFListAfter + "\0");
                WDFListAfter = "";
                WMenu = "";
                vbGetFileList();
                return;
            }

            // Mono raises no SelectedIndexChanged when the list is cleared: take the current selection
            ListView1_SelectedIndexChanged(ListView1, EventArgs.Empty);
            // A zero-length array means nothing is selected, and WMenu is reset so the stale
            // command does not run later.
            if (WFolda == null || WFolda.Length == 0)
            {
                Label1.Text = Label1.Text + "ファイルが選択されていない";
                WMenu = "";
                return;
            }

            foreach (string WName in WFolda)
            {
                // With D = ValidateDir(fPath), two names give D + "a.txt\0" + D + "b.txt\0". The
                // trailing NUL leaves an empty last piece, which SHFileExe skips.
                WFrom = WFrom + ValidateDir(fPath) + WName + "\0";
            }

            // Copy and move touch no files here. They record the list, folder, key and share name
            // so a paste after navigating elsewhere still knows the source. For two files WMenu3
            // reads "2件".
            if (Operators.CompareString(WMenu, "ファイルコピー", true) == 0 | Operators.CompareString(WMenu, "ファイル移動", true) == 0)
            {
                // 貼り付けまで覚えておく
                WDFList = WFrom;
                WDFfPath = fPath;
                WDFfKey = fKey;
                WDFsher = WSherName;
                WMenu2 = WMenu;
                WMenu3 = Conversions.ToString(WFolda.Length) + "件";
                Label1.Text = "[" + WMenu + "] [" + WMenu2 + "] [" + WMenu3 + "] " + WDFfPath + " 貼り付け先を選んで貼り付けます";
                return;
            }

            // Any WMenu other than rename, copy or move reaches this delete.
            SHFileExe(FileViewNet_Module1.FO_DELETE, WFrom, "");
            WMenu = "";
            vbGetFileList();
        }

        private void Mファイル貼り付け(string Shori)
        {
            Chuudan = 0;
            // WDFList is empty at start and after a move has been pasted.
            if (Operators.CompareString(WDFList, "", true) == 0)
            {
                Label1.Text = "貼り付けるファイルがない(先にコピーか移動を選ぶ)";
                return;
            }

            // Move empties WDFList because the sources are gone, while copy keeps it so the same
            // files can be pasted into more folders.
            if (Operators.CompareString(WMenu2, "ファイル移動", true) == 0)
            {
                SHFileExe(FileViewNet_Module1.FO_MOVE, WDFList, ValidateDir(fPath) + "\0");
                WDFList = "";
            }
            else
            {
                SHFileExe(FileViewNet_Module1.FO_COPY, WDFList, ValidateDir(fPath) + "\0");
            }

            WMenu = "";
            vbGetFileList();
        }

        /// <summary>
        /// SHFileOperation for each name of the NUL-separated WFrom (Mono's marshalling ends a string
        /// at its first NUL, so the names are passed one at a time).
        /// </summary>
        private void SHFileExe(short WFunc, string WFrom, string WTo)
        {
            int WRet = 0;
            foreach (string WName in Strings.Split(WFrom, "\0"))
            {
                var WOp = new FileViewNet_Module1.SHFILEOPSTRUCT();
                WOp.hWnd = 0;
                WOp.wFunc = WFunc;
                // pFrom ends in the double NUL that SHFileOperation takes as its list end, and pTo
                // gets an extra NUL the same way.
                WOp.pFrom = WName + "\0\0";
                WOp.pTo = WTo + "\0";
                WOp.fFlags = (short)(FileViewNet_Module1.FOF_ALLOWUNDO | FileViewNet_Module1.FOF_NOCONFIRMATION | FileViewNet_Module1.FOF_NOCONFIRMMKDIR);
                // Empty pieces are skipped, and the first non-zero return stops every later name,
                // so the label reports that first failure.
                if (Operators.CompareString(WName, "", true) != 0 & WRet == 0)
                {
                    WRet = FileViewNet_Module1.SHFileOperation(ref WOp);
                }
            }

            Label1.Text = "[" + WMenu + "] " + ((WRet == 0) ? "終了" : "エラー " + FileViewNet_Module1.WGetErrMsg(ref WRet));
        }

        private void ファイル処理S_Popup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Selection items are enabled only with a selection; paste only while a copied or
            // moved list is waiting.
            bool WSel = ListView1.SelectedItems.Count > 0;
            ファイルコピーS.Enabled = WSel;
            ファイル移動S.Enabled = WSel;
            ファイル名変更S.Enabled = WSel;
            ファイル削除S.Enabled = WSel;
            ファイル貼り付けS.Enabled = Operators.CompareString(WDFList, "", true) != 0;
        }

        private void ファイル処理S_Opened(object sender, EventArgs e)
        {
            Chuudan = 0;
        }

        private void ＣＳＶ作成M_Popup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ＣＳＶ作成.Enabled = ListView1.Items.Count > 0;
        }

        //***********************************************************
        // サブ名　：ＣＳＶ作成＿Ｃｌｉｃｋ
        // 機能説明：一覧の見出しと行をアプリケーションのフォルダーにＣＳＶで書き出す
        //***********************************************************
        private void ＣＳＶ作成_Click(object sender, EventArgs e)
        {
            var WLines = new System.Collections.Generic.List<string>();
            var WCols = new System.Collections.Generic.List<string>();
            foreach (ColumnHeader WCol in ListView1.Columns)
            {
                // The header row uses column captions. Each later row uses its subitems, so a row
                // with fewer subitems than columns gives a shorter line.
                WCols.Add(CsvItem(WCol.Text));
            }

            WLines.Add(string.Join(",", WCols));
            foreach (ListViewItem WItem in ListView1.Items)
            {
                WCols.Clear();
                foreach (ListViewItem.ListViewSubItem WSub in WItem.SubItems)
                {
                    WCols.Add(CsvItem(WSub.Text));
                }

                WLines.Add(string.Join(",", WCols));
            }

            // The timestamp goes to the second, so two writes in the same second use one name and
            // File.WriteAllLines overwrites the first.
            string WFile = FileViewNet.My.MyProject.Application.Info.DirectoryPath + "\\FileView" + Strings.Format(DateAndTime.Now, "yyyyMMddHHmmss") + ".CSV";
            File.WriteAllLines(WFile, WLines);
            Label1.Text = "ＣＳＶ作成 " + WFile;
        }

        private static string CsvItem(string WText)
        {
            // Every cell is quoted and inner quotes are doubled: a"b becomes "a""b", and commas
            // inside text stay in one field.
            return "\"" + Strings.Replace(WText, "\"", "\"\"") + "\"";
        }
    }
}
