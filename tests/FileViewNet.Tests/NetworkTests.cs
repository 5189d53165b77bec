/*
 * Tests how registered PCs and their stored info become tree nodes and list rows, and how shares
 * are opened. The tests use the simulated network from SearchTests or call WNetPcCF and
 * NetListMake directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FileViewNet.Tests
{
    public class NetworkTests
    {
        /// <summary>
        /// WNetPcCF is called by reflection; its ref parameters take the values in the argument
        /// array.
        /// </summary>
        private static void Register(form1 form, string key, string kind, string info) =>
            FormHost.Call(form, "WNetPcCF", key, kind, info);

        private static string[] Row(form1 form) =>
            form.ListView1.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();

        /// <summary>
        /// Each child is written as text, a slash, and its image index, e.g. "C:/4".
        /// </summary>
        private static string[] Children(TreeNode node) => node.Nodes.Cast<TreeNode>().Select(n => n.Text + "/" + n.ImageIndex).ToArray();

        [Fact]
        public void StoredDiskPrinterAndShareListsBecomeNodes()
        {
            // With no simulated network, the child nodes can only come from the stored info.
            Environment.SetEnvironmentVariable("FILEVIEW_NETWORK", null);
            using (var form = FormHost.Open())
            {
                Register(form, "\\\\PC9@", "新規検索", "Grp=WG; Disk(C: D:); PRINT(LP1; ); Sher(DOCS; );");
                var pc = form.TreeView1.Nodes["ネットワーク"].Nodes["\\\\PC9@"];
                form.TreeView1.SelectedNode = pc;
                // Disks get image 4, printers 17 and shares 2, and share names are prefixed with
                // \\PC9\.
                Assert.Equal(new[] { "C:/4", "D:/4", "LP1/17", "\\\\PC9\\DOCS/2" }, Children(pc));
                form.TreeView1.SelectedNode = pc.Parent;
                // Selecting the PC again must not add its children a second time.
                form.TreeView1.SelectedNode = pc;
                Assert.Equal(4, pc.Nodes.Count);
                Assert.Equal("\\\\PC9@", form.ListView1.Items[0].Text);
            }
        }

        [Fact]
        public void ShareIsConnectedAndListedAndAMissingShareGivesAMessage()
        {
            using (var form = SearchTests.Searched())
            {
                var pc = form.TreeView1.Nodes["ネットワーク"].Nodes["\\\\localhost@127.0.0.1"];
                form.TreeView1.SelectedNode = pc;
                Assert.Equal(new[] { "\\\\localhost\\SHARE1/2", "\\\\localhost\\SHARE2/2" }, Children(pc));

                form.TreeView1.SelectedNode = pc.Nodes[0];
                Assert.Equal("\\\\localhost\\SHARE1", FormHost.Get<string>(form, "WSherName"));
                Assert.Equal("note.txt", form.ListView1.Items.Cast<ListViewItem>().Single().Text);

                // Removing the share's folder makes it unreachable, so selecting it must clear
                // WSherName, show a message and list nothing.
                Directory.Delete(Path.Combine(Environment.GetEnvironmentVariable("FILEVIEW_NETWORK"), "WORKGROUP/localhost/SHARE2"));
                form.TreeView1.SelectedNode = pc.Nodes[1];
                Assert.Equal("", FormHost.Get<string>(form, "WSherName"));
                Assert.Contains("参照できない", form.Label1.Text);
                Assert.Empty(form.ListView1.Items);
            }
        }

        [Fact]
        public void SearchedPcNodeShowsItsDetailsFromTheStoredInfo()
        {
            using (var form = SearchTests.Searched())
            {
                form.TreeView1.SelectedNode = form.TreeView1.Nodes["HOME"].Nodes[0];
                var row = Row(form);
                // The detail view has 27 columns; indexes 0, 2 and 9 hold the key, the group and
                // the share list.
                Assert.Equal(27, form.ListView1.Columns.Count);
                Assert.Equal("\\\\PC03@", row[0]);
                Assert.Equal("HOME", row[2]);
                Assert.Equal("DOCS; ", row[9]);
                Assert.Same(form.ＣＳＶ作成M, form.ListView1.ContextMenuStrip);
            }
        }

        [Fact]
        public void DetailsFromTheHpcRegisterReadTheIpConfigBlock()
        {
            using (var form = FormHost.Open())
            {
                // Each <...> part of the IPConfig block is one adapter. The rows below number them
                // 1= and 2= in order, each value followed by a space, and Sno goes to column 6.
                Register(form, "\\\\PC7@127.0.0.1", "新規検索", "Grp=WG; Sno=0042; IPConfig(Host<Description=NIC1; Physical Address=11-22; Default Gateway=GW1; >; <Description=NIC2; Physical Address=33-44; Default Gateway=GW2; >;);");
                string key = "\\\\PC7@127.0.0.1";
                FormHost.Call(form, "NetListMake", key);
                var row = Row(form);
                Assert.Equal("WG", row[2]);
                Assert.Equal("0042", row[6]);
                Assert.Equal("1=11-22 2=33-44 ", row[1]);
                Assert.Equal("1=GW1 2=GW2 ", row[16]);
                Assert.Equal("1=NIC1 2=NIC2 ", row[24]);
            }
        }
    }
}
