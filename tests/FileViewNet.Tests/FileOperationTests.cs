/*
 * Tests copy, move, delete, paste and rename by calling the form's menu handlers through
 * reflection on files in temporary folders. Each file holds its own name as content, so a copied
 * file can be checked by reading it. Each test compares both the list shown and the folder on
 * disk.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace FileViewNet.Tests
{
    public class FileOperationTests
    {
        private static string MakeFolder(params string[] names)
        {
            var dir = FormHost.NewFolder();
            foreach (var name in names) File.WriteAllText(Path.Combine(dir, name), name);
            return dir;
        }

        private static void SelectItems(form1 form, params string[] names)
        {
            // Named items are selected and all others deselected, so passing no names clears the
            // selection; DoEvents lets the selection events run before a handler is called.
            foreach (ListViewItem item in form.ListView1.Items) item.Selected = names.Contains(item.Text);
            Application.DoEvents();
        }

        private static string[] Listed(form1 form) => form.ListView1.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t).ToArray();

        [Fact]
        public void CopyThenPasteFromTheMainMenuCopiesBothFiles()
        {
            var from = MakeFolder("a.txt", "b.txt", "c.txt");
            var to = MakeFolder();
            using (var form = FormHost.Open())
            {
                FormHost.SelectFolder(form, from);
                SelectItems(form, "a.txt", "b.txt");
                FormHost.Click(form, "ファイルコピー_Click");
                FormHost.SelectFolder(form, to);
                FormHost.Click(form, "ファイル貼り付け_Click");
                Assert.Equal(new[] { "a.txt", "b.txt" }, Listed(form));
                Assert.Equal("b.txt", File.ReadAllText(Path.Combine(to, "b.txt")));
                // The source file must still exist, which tells a copy from a move.
                Assert.True(File.Exists(Path.Combine(from, "a.txt")));
            }
        }

        [Fact]
        public void MoveThenPasteFromTheListMenuMovesTheFiles()
        {
            var from = MakeFolder("a.txt", "b.txt", "c.txt");
            var to = MakeFolder();
            using (var form = FormHost.Open())
            {
                FormHost.SelectFolder(form, from);
                SelectItems(form, "a.txt", "c.txt");
                FormHost.Click(form, "ファイル移動S_Click");
                FormHost.SelectFolder(form, to);
                FormHost.Click(form, "ファイル貼り付けS_Click");
                Assert.Equal(new[] { "a.txt", "c.txt" }, Listed(form));
                // Only the unselected file stays behind in the source folder.
                Assert.Equal(new[] { "b.txt" }, Directory.GetFiles(from).Select(Path.GetFileName));
            }
        }

        [Fact]
        public void DeleteRemovesTheSelectedFileAndThenSaysNothingIsSelected()
        {
            var dir = MakeFolder("a.txt", "b.txt");
            using (var form = FormHost.Open())
            {
                FormHost.SelectFolder(form, dir);
                SelectItems(form, "a.txt");
                FormHost.Click(form, "ファイル削除S_Click");
                Assert.Equal(new[] { "b.txt" }, Listed(form));
                Assert.False(File.Exists(Path.Combine(dir, "a.txt")));
                // With nothing selected, the delete handler must only report that and leave the
                // list as it was.
                SelectItems(form);
                FormHost.Click(form, "ファイル削除_Click");
                Assert.Equal("[ファイル削除] [] [] ファイルが選択されていない", form.Label1.Text);
                Assert.Equal(new[] { "b.txt" }, Listed(form));
            }
        }

        [Fact]
        public void PasteWithNothingCopiedChangesNothingAndSaysSo()
        {
            var dir = MakeFolder("a.txt");
            using (var form = FormHost.Open())
            {
                FormHost.SelectFolder(form, dir);
                FormHost.Click(form, "ファイル貼り付け_Click");
                Assert.Contains("貼り付けるファイルがない", form.Label1.Text);
                Assert.Equal(new[] { "a.txt" }, Listed(form));
                SelectItems(form);
                // The popup handler is invoked directly with a fresh CancelEventArgs, as when the
                // list menu opens with nothing copied or selected.
                var menu = new System.ComponentModel.CancelEventArgs();
                FormHost.Call(form, "ファイル処理S_Popup", form.ファイル処理S, menu);
                Assert.False(form.ファイル貼り付けS.Enabled);
                Assert.False(form.ファイル削除S.Enabled);
            }
        }

        /// <summary>Edits the label of the list's first item as a user does, while the rename waits.</summary>
        private static void EditLabelsLater(form1 form, params string[] labels)
        {
            var queue = new System.Collections.Generic.Queue<string>(labels);
            // A WinForms timer fires only through the message loop, so these edits arrive only
            // while the rename handler waits and pumps messages.
            var timer = new Timer { Interval = 50 };
            var raise = typeof(ListView).GetMethod("OnAfterLabelEdit", BindingFlags.NonPublic | BindingFlags.Instance);
            var before = typeof(ListView).GetMethod("OnBeforeLabelEdit", BindingFlags.NonPublic | BindingFlags.Instance);
            timer.Tick += (s, e) =>
            {
                // Once every queued label is used, the timer stops so it cannot disturb later
                // steps.
                if (queue.Count == 0) { timer.Stop(); return; }
                // The before-edit and after-edit events are raised on item 0 through their
                // protected methods; a null label is how ListView reports a cancelled edit.
                before.Invoke(form.ListView1, new object[] { new LabelEditEventArgs(0) });
                raise.Invoke(form.ListView1, new object[] { new LabelEditEventArgs(0, queue.Dequeue()) });
            };
            timer.Start();
        }

        [Fact]
        public void RenameWaitsForTheEditedLabelAndACancelledEditRenamesNothing()
        {
            var dir = MakeFolder("a.txt");
            using (var form = FormHost.Open())
            {
                FormHost.SelectFolder(form, dir);
                // First comes a cancelled edit, which must rename nothing, then the real name; the
                // test expects the handler to return only after the second edit.
                EditLabelsLater(form, null, "renamed.txt");
                FormHost.Click(form, "ファイル名変更_Click");
                Assert.Equal(new[] { "renamed.txt" }, Listed(form));
                Assert.Equal(new[] { "renamed.txt" }, Directory.GetFiles(dir).Select(Path.GetFileName));
            }
        }
    }
}
