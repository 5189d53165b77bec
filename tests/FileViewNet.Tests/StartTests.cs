/*
 * Drives the main form through FormHost and checks its start-up state, its trace logging of share
 * connects, its resize layout and its file date formatting. Each test opens its own form in a
 * using block, so every form is disposed. Private handlers are reached by name through
 * FormHost.Call. The trace test starts from SearchTests.Searched, whose network tree already holds
 * a PC node, and reads the log only after the form has closed.
 */
using System;
using System.IO;
using System.Linq;
using FileViewNet;
using Xunit;

namespace FileViewNet.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithItsRootsMenusAndTrialTitle()
        {
            using (var form = FormHost.Open())
            {
                Assert.Contains("(試用版)", form.Text);
                // The menu texts are compared as a sequence, so reordering the top-level menus
                // fails this test as surely as renaming one.
                Assert.Equal(new[] { "ＰＣ検索", "表示選択", "その他", "ファイル処理" }, form.MainMenu.Items.Cast<System.Windows.Forms.ToolStripItem>().Select(i => i.Text));
                var myComputer = form.TreeView1.Nodes[0];
                Assert.EndsWith(Environment.MachineName, myComputer.Name, StringComparison.OrdinalIgnoreCase);
                // The computer node's first child must be the root "/".
                Assert.Equal("/", myComputer.Nodes[0].Text);
                Assert.Equal(8, form.TreeView1.Nodes["ネットワーク"].ImageIndex);
                Assert.Equal(27, form.ListView1.Columns.Count);
                Assert.Contains("ＰＣ名", FileViewNet_Module1.UserID);
                Assert.False(form.検索結果保存.Enabled);
            }
        }

        [Fact]
        public void TraceSwitchLogsTheShareConnectAndClosingReleasesIt()
        {
            var log = Path.Combine(FormHost.AppDir, "FileViewErr.LOG");
            // File.Delete does not throw when the file is absent, and deleting it first means
            // every line read later comes from this run.
            File.Delete(log);
            using (var form = SearchTests.Searched())
            {
                // Checking CheckBox1 turns on the logging that the assertions below read.
                form.CheckBox1.Checked = true;
                var pc = form.TreeView1.Nodes["ネットワーク"].Nodes["\\\\localhost@127.0.0.1"];
                form.TreeView1.SelectedNode = pc;
                // The PC node is selected before its first child, the share whose connect the log
                // must attribute to CorentNode02.
                form.TreeView1.SelectedNode = pc.Nodes[0];
                // Close is called explicitly so FormClosing runs and logs the disconnect before
                // the form is disposed and the log is read.
                form.Close();
            }
            var lines = File.ReadAllLines(log);
            Assert.Contains(lines, l => l.Contains("接続成功 呼出元=CorentNode02 RemoteName=\\\\localhost\\SHARE1 User=localhost"));
            Assert.Contains(lines, l => l.Contains("切断成功 呼出元=FormClosing RemoteName=\\\\localhost\\SHARE1"));
        }

        [Fact]
        public void ResizeKeepsTreeAndListFitted()
        {
            using (var form = FormHost.Open())
            {
                int listWidth = form.ListView1.Width, treeHeight = form.TreeView1.Height, treeWidth = form.TreeView1.Width;
                // The form grows by 100 wide and 50 tall. The list must take all of the extra
                // width, and the tree all of the extra height while keeping its width.
                form.Size = new System.Drawing.Size(form.Width + 100, form.Height + 50);
                Assert.Equal(listWidth + 100, form.ListView1.Width);
                Assert.Equal(treeHeight + 50, form.TreeView1.Height);
                Assert.Equal(treeWidth, form.TreeView1.Width);
            }
        }

        [Fact]
        public void FileDateComesFromTheFileTime()
        {
            using (var form = FormHost.Open())
            {
                long ft = new DateTime(2024, 3, 9, 12, 0, 0, DateTimeKind.Utc).ToFileTimeUtc();
                // The 64-bit file time is split into its low half by a truncating cast and its
                // high half by shifting right 32 bits.
                var time = new FileViewNet_Module1.FILETIME { dwLowDateTime = (int)ft, dwHighDateTime = (int)(ft >> 32) };
                Assert.Equal("2024/03/09", FormHost.Call(form, "vbGetFileDate", time));
            }
        }
    }
}
