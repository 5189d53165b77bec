/*
 * Covers CSV export of the file list and the URL history combo box. The CSV test builds a fresh
 * folder, selects it, runs the popup handler that sets the export item's Enabled state, clicks
 * export and reads the written path back from Label1. The history tests type into ComboBox1 and
 * press Button3. The history persists in FileViewNet.CNT across form openings, and its text is
 * saved first and written back in finally, so the file ends as it started.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FileViewNet.Tests
{
    public class UrlCsvTests
    {
        [Fact]
        public void CsvOfTheListHoldsItsHeaderAndRows()
        {
            var dir = FormHost.NewFolder();
            // A comma in the name checks that fields are quoted.
            File.WriteAllText(Path.Combine(dir, "a,b.txt"), "x");
            Directory.CreateDirectory(Path.Combine(dir, "empty"));
            using (var form = FormHost.Open())
            {
                FormHost.SelectFolder(form, dir);
                // The popup handler must run before the click, because it is what enables ＣＳＶ作成.
                FormHost.Call(form, "ＣＳＶ作成M_Popup", form.ＣＳＶ作成M, new System.ComponentModel.CancelEventArgs());
                Assert.True(form.ＣＳＶ作成.Enabled);
                FormHost.Click(form, "ＣＳＶ作成_Click");
                // Label1 shows the prefix followed by the path, so stripping the prefix leaves the
                // file to read.
                var file = form.Label1.Text.Substring("ＣＳＶ作成 ".Length);
                var lines = File.ReadAllLines(file);
                // The file is deleted before the assertions, so a failing assertion leaves no file
                // behind.
                File.Delete(file);
                Assert.Equal("\"名前\",\"サイズ\",\"更新日\"", lines[0]);
                // A one-byte file is written as "1.0B " with a trailing space.
                Assert.Contains(lines, l => l.StartsWith("\"a,b.txt\",\"1.0B \",\""));
                // Three lines are expected: the header, the file and the empty subfolder.
                Assert.Equal(3, lines.Length);

                form.TreeView1.SelectedNode = FormHost.Find(form.TreeView1.SelectedNode.Nodes, "empty");
                FormHost.Call(form, "ＣＳＶ作成M_Popup", form.ＣＳＶ作成M, new System.ComponentModel.CancelEventArgs());
                // A folder with no entries leaves export disabled.
                Assert.False(form.ＣＳＶ作成.Enabled);
            }
        }

        [Fact]
        public void ShownUrlJoinsTheHistoryOnceAndIsThereAfterARestart()
        {
            var cnt = Path.Combine(FormHost.AppDir, "FileViewNet.CNT");
            var saved = File.ReadAllText(cnt);
            const string url = "http://localhost:9/page";
            try
            {
                using (var form = FormHost.Open())
                {
                    form.ComboBox1.Text = url;
                    FormHost.Click(form, "Button3_Click");
                    string kind = "追加", again = url;
                    // Adding the same address a second time must not duplicate it in the list.
                    FormHost.Call(form, "UrlCntMake", kind, again);
                    Assert.Equal(new[] { url }, form.ComboBox1.Items.Cast<string>());
                }
                // A second form loads the history from the file, showing that the address survived
                // the first form's close.
                using (var form = FormHost.Open())
                {
                    Assert.Equal(new[] { url }, form.ComboBox1.Items.Cast<string>());
                    Assert.Contains("ＰＣ名", FileViewNet_Module1.UserID);
                    // An address without a scheme is shown as http.
                    form.ComboBox1.Text = "localhost/page";
                    FormHost.Click(form, "Button3_Click");
                    // The scheme-less address becomes a second entry, separate from the saved one.
                    Assert.Equal(2, form.ComboBox1.Items.Count);
                }
            }
            finally
            {
                File.WriteAllText(cnt, saved);
            }
        }

        [Fact]
        public void UrlPlaceholderAndEmptyBoxAreIgnored()
        {
            using (var form = FormHost.Open())
            {
                // Neither the "Url" placeholder nor an empty box may reach the history.
                foreach (var text in new[] { "Url", "" })
                {
                    form.ComboBox1.Text = text;
                    FormHost.Click(form, "Button3_Click");
                }
                Assert.Empty(form.ComboBox1.Items);
                // Button1 stays disabled when nothing has been shown.
                Assert.False(form.Button1.Enabled);
            }
        }
    }
}
