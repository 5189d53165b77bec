/*
 * Shared test helpers: they open the main form, reach its private methods and fields by name
 * through reflection, walk the folder tree, and make temporary folders. Test parallelization is
 * turned off because the tests share process state: the FILEVIEW_NETWORK variable and files in the
 * program folder.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using FileViewNet;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace FileViewNet.Tests
{
    /// <summary>The main window as the program opens it, and the private parts the tests reach.</summary>
    internal static class FormHost
    {
        public static readonly string AppDir = FileViewNet.My.MyProject.Application.Info.DirectoryPath;

        public static form1 Open()
        {
            var form = new form1();
            // Showing the form and pumping messages once lets its load handlers build the tree
            // before a test uses it.
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static object Call(object target, string name, params object[] args)
        {
            // A Type as target means a static member, which is invoked with a null instance; an
            // unknown name makes GetMethod return null, so the test fails at Invoke.
            var type = target as Type ?? target.GetType();
            var method = type.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
            return method.Invoke(target is Type ? null : target, args);
        }

        /// <summary>
        /// Event handlers receive the form as sender and empty event args.
        /// </summary>
        public static object Click(form1 form, string handler) => Call(form, handler, form, EventArgs.Empty);

        /// <summary>
        /// Get and Set reach fields only, with the same Type-or-instance rule as Call.
        /// </summary>
        public static T Get<T>(object target, string name)
        {
            var type = target as Type ?? target.GetType();
            return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(target is Type ? null : target);
        }

        public static void Set(object target, string name, object value)
        {
            var type = target as Type ?? target.GetType();
            type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).SetValue(target is Type ? null : target, value);
        }

        /// <summary>Selects this computer's drive and each folder down to path, as a user clicks them.</summary>
        public static TreeNode SelectFolder(form1 form, string path)
        {
            TreeNode node = form.TreeView1.Nodes[0].Nodes[0];
            form.TreeView1.SelectedNode = node;
            // The path is split on '/', and each part must be the text of a child node, or Find
            // fails the test.
            foreach (var part in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                node = Find(node.Nodes, part);
                form.TreeView1.SelectedNode = node;
            }
            Application.DoEvents();
            return node;
        }

        public static TreeNode Find(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode node in nodes)
                if (node.Text == text) return node;
            // The failure names the missing text so a broken tree walk is easy to trace.
            throw new Xunit.Sdk.XunitException("no node " + text);
        }

        public static string NewFolder()
        {
            // Each call makes a new folder named "fvn" plus eight GUID characters under the temp
            // path; these helpers never delete it.
            var dir = Path.Combine(Path.GetTempPath(), "fvn" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
