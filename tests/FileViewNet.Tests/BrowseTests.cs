/*
 * Tests browsing a local folder. A temporary folder with files of known sizes, a picture and two
 * subfolders is selected through the tree. The tests then check the list, its size and date
 * columns, the subfolder nodes, and what activating an item does.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FileViewNet.Tests
{
    public class BrowseTests
    {
        /// <summary>
        /// a.txt holds 2340 bytes and b.dat 5, which give the size texts checked below; sub has one
        /// file and empty has none.
        /// </summary>
        private static string MakeFolder()
        {
            var dir = FormHost.NewFolder();
            File.WriteAllText(Path.Combine(dir, "a.txt"), new string('x', 2340));
            File.WriteAllText(Path.Combine(dir, "b.dat"), "12345");
            using (var bmp = new Bitmap(4, 4)) bmp.Save(Path.Combine(dir, "c.bmp"), ImageFormat.Bmp);
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllText(Path.Combine(dir, "sub", "inner.txt"), "i");
            Directory.CreateDirectory(Path.Combine(dir, "empty"));
            return dir;
        }

        /// <summary>
        /// Single fails the test unless exactly one item has that name.
        /// </summary>
        private static string[] Row(form1 form, string name) =>
            form.ListView1.Items.Cast<ListViewItem>().Single(i => i.Text == name).SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();

        [Fact]
        public void SelectingAFolderListsItsFilesAndAddsItsSubFoldersOnce()
        {
            var dir = MakeFolder();
            using (var form = FormHost.Open())
            {
                var node = FormHost.SelectFolder(form, dir);
                Assert.Equal(new[] { "a.txt", "b.dat", "c.bmp", "empty", "sub" }, form.ListView1.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t));
                var date = File.GetLastWriteTimeUtc(Path.Combine(dir, "a.txt")).ToString("yyyy/MM/dd");
                // The date column is compared with the file's UTC write time as yyyy/MM/dd.
                Assert.Equal(new[] { "a.txt", "2.4KB", date }, Row(form, "a.txt"));
                Assert.Equal(new[] { "b.dat", "5.0B ", date }, Row(form, "b.dat"));
                Assert.Contains(dir.Replace('/', '\\'), form.DisplayName.Text);

                // Leaving the folder and selecting it again must not add its subfolder nodes
                // twice.
                form.TreeView1.SelectedNode = node.Parent;
                form.TreeView1.SelectedNode = node;
                Assert.Equal(new[] { "empty", "sub" }, node.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));

                form.TreeView1.SelectedNode = FormHost.Find(node.Nodes, "empty");
                Assert.Empty(form.ListView1.Items);
            }
        }

        [Fact]
        public void SizeStringHasABranchForEachUnit()
        {
            using (var form = FormHost.Open())
            {
                // The expected texts round up to one decimal in steps of 1000: 2340 gives 2.34 and
                // "2.4KB", and 1,230,000,000 gives "1.3GB". A negative size shows its magnitude, 0
                // gives a single space, and byte sizes keep a trailing space.
                foreach (var (size, text) in new[] { (0, " "), (999, "999.0B "), (-2340, "2.4KB"), (5_670_000, "5.7MB"), (1_230_000_000, "1.3GB") })
                    Assert.Equal(text, FormHost.Call(form, "vbGetFileSizeKBStr", size));
            }
        }

        [Fact]
        public void ActivatingAFolderItemSelectsAndListsIt()
        {
            var dir = MakeFolder();
            using (var form = FormHost.Open())
            {
                FormHost.SelectFolder(form, dir);
                form.ListView1.Items.Cast<ListViewItem>().Single(i => i.Text == "sub").Selected = true;
                FormHost.Click(form, "ListView1_ItemActivate");
                Assert.Equal("sub", form.TreeView1.SelectedNode.Text);
                Assert.Equal(new[] { "inner.txt" }, form.ListView1.Items.Cast<ListViewItem>().Select(i => i.Text));
            }
        }

        [Fact]
        public void ActivatingAPictureShowsIt()
        {
            var dir = MakeFolder();
            using (var form = FormHost.Open())
            {
                FormHost.SelectFolder(form, dir);
                form.ListView1.Items.Cast<ListViewItem>().Single(i => i.Text == "c.bmp").Selected = true;
                FormHost.Click(form, "ListView1_ItemActivate");
                // Messages are pumped for up to ten seconds until the label reports 表示完, because
                // the picture appears after the click returns.
                var until = DateTime.Now.AddSeconds(10);
                while (!form.Label1.Text.Contains("表示完") && DateTime.Now < until) Application.DoEvents();
                Assert.True(form.PictureBox1.Visible);
                Assert.NotNull(form.PictureBox1.Image);
                Assert.Contains("表示完", form.Label1.Text);
            }
        }
    }
}
