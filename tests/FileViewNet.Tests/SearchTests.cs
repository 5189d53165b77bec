/*
 * Tests the full PC search against a simulated network of group/PC/share folders named by
 * FILEVIEW_NETWORK. The tests cover the nodes and images the search adds, what it registers, the
 * log it writes, how it ends with no network, stopping midway, and saving the results and loading
 * them again.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FileViewNet;
using Xunit;

namespace FileViewNet.Tests
{
    public class SearchTests
    {
        /// <summary>WORKGROUP/localhost/{SHARE1,SHARE2}, WORKGROUP/PC02/PUBLIC and HOME/PC03/DOCS.</summary>
        internal static string MakeNetwork()
        {
            // Every share becomes a group/PC/share folder, and SHARE1 gets one file so that
            // listing it shows note.txt.
            var net = FormHost.NewFolder();
            foreach (var share in new[] { "WORKGROUP/localhost/SHARE1", "WORKGROUP/localhost/SHARE2", "WORKGROUP/PC02/PUBLIC", "HOME/PC03/DOCS" })
                Directory.CreateDirectory(Path.Combine(net, share));
            File.WriteAllText(Path.Combine(net, "WORKGROUP/localhost/SHARE1/note.txt"), "shared");
            // The variable is process-wide and stays set for later tests until one clears or
            // replaces it.
            Environment.SetEnvironmentVariable("FILEVIEW_NETWORK", net);
            return net;
        }

        internal static form1 Searched()
        {
            MakeNetwork();
            var form = FormHost.Open();
            // The click runs the whole search before returning, so callers can check the results
            // at once.
            FormHost.Click(form, "検索開始_Click");
            return form;
        }

        [Fact]
        public void SearchShowsGroupsAndPcsRegistersThemAndWritesTheLog()
        {
            // Old logs are removed first so that exactly one log is there afterwards.
            foreach (var old in Directory.GetFiles(FormHost.AppDir, "FileView2*.LOG")) File.Delete(old);
            using (var form = Searched())
            {
                Assert.Equal("ＰＣ検索処理終了", form.Label1.Text);
                var group = form.TreeView1.Nodes["WORKGROUP"];
                Assert.Equal(16, group.ImageIndex);
                // Ordinal order puts the upper-case "PC02" before "localhost".
                Assert.Equal(new[] { "PC02", "localhost" }, group.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t, StringComparer.Ordinal));
                Assert.Equal("PC03", form.TreeView1.Nodes["HOME"].Nodes[0].Text);
                Assert.Equal(15, form.TreeView1.Nodes["HOME"].Nodes[0].ImageIndex);

                var hpc = FormHost.Get<string[]>(form, "MNetHPC");
                var mg = FormHost.Get<string[]>(form, "MNetMG");
                int local = Array.IndexOf(hpc, "\\\\localhost@127.0.0.1");
                Assert.True(local >= 0, string.Join(" ", hpc));
                Assert.Contains("Sher(SHARE1; SHARE2; );", mg[local]);
                Assert.Contains("Grp=WORKGROUP;", mg[local]);
                // Three PCs are found, so three NPC entries are registered.
                Assert.Equal(3, FormHost.Get<string[]>(form, "MNetNPC").Length);
                Assert.Contains("\\\\localhost", FormHost.Get<string[]>(form, "MNetNPC"));
                Assert.False(form.検索結果保存.Enabled);
                Assert.True(form.検索開始.Enabled);
            }
            var log = Directory.GetFiles(FormHost.AppDir, "FileView2*.LOG").Single();
            // The log path is appended to its text, so the key may appear in either one.
            Assert.Contains("\\\\localhost@127.0.0.1", File.ReadAllText(log) + log);
        }

        [Fact]
        public void SearchWithNoNetworkEndsWithItsMessage()
        {
            Environment.SetEnvironmentVariable("FILEVIEW_NETWORK", "/nonexistent/network");
            using (var form = FormHost.Open())
            {
                FormHost.Click(form, "検索開始_Click");
                Assert.Contains("インストール必要", form.Label1.Text);
                Assert.Empty(FormHost.Get<string[]>(form, "MNetHPC"));
                Assert.True(form.検索開始.Enabled);
            }
        }

        [Fact]
        public void StoppedSearchRegistersNothingMore()
        {
            MakeNetwork();
            using (var form = FormHost.Open())
            {
                // 検索終了 is clicked once the address stage starts.
                form.Label9.TextChanged += (s, e) => { if (form.Label9.Text.StartsWith("●●") && form.検索終了.Enabled) FormHost.Click(form, "検索終了_Click"); };
                // The stop handler is attached, so Chuudan ends at 1, the group nodes from the
                // name stage exist, and nothing reaches MNetHPC.
                FormHost.Click(form, "検索開始_Click");
                Assert.Equal(1, FormHost.Get<short>(form, "Chuudan"));
                Assert.NotNull(form.TreeView1.Nodes["HOME"]);
                Assert.Empty(FormHost.Get<string[]>(form, "MNetHPC"));
            }
        }

        [Fact]
        public void SavedResultsLoadAgainAtTheNextStart()
        {
            var cnt = Path.Combine(FormHost.AppDir, "FileViewNet.CNT");
            // The program's CNT file is saved here and written back in finally, because CntWrite
            // replaces it.
            var saved = File.ReadAllText(cnt);
            try
            {
                using (var form = Searched())
                    FormHost.Call(form, "CntWrite");
                using (var form = FormHost.Open())
                {
                    Assert.Contains("\\\\PC03@", FormHost.Get<string[]>(form, "MNetHPC"));
                    Assert.Contains("ＰＣ名", FileViewNet_Module1.UserID);
                    Assert.Equal("localhost", form.TreeView1.Nodes["ネットワーク"].Nodes["\\\\localhost@127.0.0.1"].Text);
                    // A saved PC is found again by its name, so a new search registers it once.
                    FormHost.Click(form, "検索開始_Click");
                    // The count is still three, so the reloaded PCs are not registered again.
                    Assert.Equal(3, FormHost.Get<string[]>(form, "MNetNPC").Length);
                }
            }
            finally
            {
                File.WriteAllText(cnt, saved);
            }
        }
    }
}
