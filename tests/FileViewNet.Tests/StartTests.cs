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
                Assert.Equal(new[] { "ＰＣ検索", "表示選択", "その他", "ファイル処理" }, form.MainMenu.Items.Cast<System.Windows.Forms.ToolStripItem>().Select(i => i.Text));
                var myComputer = form.TreeView1.Nodes[0];
                Assert.EndsWith(Environment.MachineName, myComputer.Name, StringComparison.OrdinalIgnoreCase);
                Assert.Equal("/", myComputer.Nodes[0].Text);
                Assert.Equal(8, form.TreeView1.Nodes["ネットワーク"].ImageIndex);
                Assert.Equal(27, form.ListView1.Columns.Count);
                Assert.Contains("ＰＣ名", FileViewNet_Module1.UserID);
                Assert.False(form.検索結果保存.Enabled);
            }
        }

        [Fact]
        public void TraceSwitchWritesConnectTracesToTheErrorLog()
        {
            var log = Path.Combine(FormHost.AppDir, "FileViewErr.LOG");
            File.Delete(log);
            using (var form = FormHost.Open())
            {
                form.CheckBox1.Checked = true;
                string caller = "Test";
                bool force = true;
                FileViewNet_Module1.DisConnectSrv("\\\\NOPC\\NOSHARE", ref caller, ref force);
                form.CheckBox1.Checked = false;
                FileViewNet_Module1.DisConnectSrv("\\\\NOPC\\OTHER", ref caller, ref force);
            }
            var text = File.ReadAllText(log);
            Assert.Contains("NOSHARE", text);
            Assert.Contains("2250", text);
            Assert.DoesNotContain("OTHER", text);
        }

        [Fact]
        public void FileDateComesFromTheFileTime()
        {
            using (var form = FormHost.Open())
            {
                long ft = new DateTime(2024, 3, 9, 12, 0, 0, DateTimeKind.Utc).ToFileTimeUtc();
                var time = new FileViewNet_Module1.FILETIME { dwLowDateTime = (int)ft, dwHighDateTime = (int)(ft >> 32) };
                Assert.Equal("2024/03/09", FormHost.Call(form, "vbGetFileDate", time));
            }
        }
    }
}
