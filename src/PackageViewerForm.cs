/*
 * Lists the .dat release files under a Releases folder as a tree and loads the one the user picks,
 * or one imported through a file dialog, into the shared package field. Loading a package fills
 * the info labels from its header and the checked list from its client lines, and hooks
 * Package_StatusChanged so progress text reaches the status strip. The Update button needs a
 * package to be loaded first; it then hands the work to a SelectionWorker on a thread-pool task,
 * which loads and applies that same package.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Weighing;

/// <summary>
/// 软件更新
/// </summary>
public sealed partial class PackageViewerForm : Form
{
    private DiagnosticsService package;
    /// <summary>
    /// The path is resolved against the current working directory when the form is constructed.
    /// </summary>
    readonly string releaseDir = Path.GetFullPath("Releases");
    /// <summary>
    /// The as-cast yields null when no open form has that name or when the form found is of another
    /// type.
    /// </summary>
    readonly WeighingMainForm mainForm = Application.OpenForms[nameof(WeighingMainForm)] as WeighingMainForm;

    /// <summary>
    /// 软件更新
    /// </summary>
    public PackageViewerForm()
    {
        InitializeComponent();
        SkinManager.ApplySkin(this, true, Array.Empty<Control>());
        // Set after the skin is applied, so the read-only text box takes the form's final colours.
        descriptionTextBox.BackColor = BackColor;
        descriptionTextBox.ForeColor = ForeColor;
        // Runs in the constructor, so it comes before Form_Load scans this folder.
        FileHelper.CreateDirectory(releaseDir);
    }

    private void Form_Load(object sender, EventArgs e)
    {
        // Passing a null parent makes LoadTree add top-level entries straight to the tree's own
        // node collection.
        LoadTree(releaseTree, null, releaseDir, "*.dat");
        releaseTree.ExpandAll();
    }

    /// <summary>
    /// 检查更新点击
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void UpdateButton_Click(object sender, EventArgs e)
    {
        // The field stays null until a tree selection or an import has loaded a file.
        if (package == null)
        {
            MessageBox.Show("无可用的版本，请导入");
            return;
        }
        //启用的客户端
        var clients = clientListBox.GetCheckedValues().Select(value => (string)value).ToArray();
        // The task is queued and this handler returns without waiting for it, so the button is
        // disabled at once to block a second start.
        StartUpdate(clients);
        updateButton.Enabled = false;
        stateStatusLabel.Text = "开始检查客户端状态...";
    }
    /// <summary>
    /// 关闭窗体点击
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void CloseButton_Click(object sender, EventArgs e)
    {
        Close();
    }
    /// <summary>
    /// 导入升级包
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ImportButton_Click(object sender, EventArgs e)
    {
        var dialog = new OpenFileDialog
        {
            Filter = "版本文件 (*.dat)|*.dat",
            InitialDirectory = Path.GetFullPath("Releases")
        };
        if (dialog.ShowDialog() == DialogResult.OK)
        {
            try
            {
                // The label is set before loading, so a failed load still shows the chosen name,
                // and the exception text is shown in the message box.
                fileStatusLabel.Text = Path.GetFileName(dialog.FileName);
                LoadPackage(dialog.FileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }

    /// <summary>
    /// 加载选中的文件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ReleaseTree_AfterSelect(object sender, TreeViewEventArgs e)
    {
        var node = e.Node;
        if (node == null) return;
        // Every node built by LoadTree has its path in Tag; folder nodes hold a directory path, so
        // File.Exists is false and selecting a folder changes nothing.
        var path = node.Tag.ToString();
        if (!path.IsNullOrWhiteSpace() && File.Exists(node.Tag.ToString()))
        {
            package = DiagnosticsService.LoadFromFile(path);
            package.AddStatusHandler(new EventHandler(Package_StatusChanged));
            //当前版本
            fileStatusLabel.Text = versionLabel.Text = Path.GetFileName(path);
            //客户端状态
            if (package.GetClients() != null)
            {
                try
                {
                    // Only lines with exactly four '|' fields are kept. The key is field 0 and the
                    // display text is field 0, a full-width '｜', then field 3, so "A|x|y|B"
                    // becomes key "A" with text "A｜B". A repeated first field makes ToDictionary
                    // throw, and the catch below reports it.
                    var clients = package.GetClients().Where(line => line.Split('|').Length == 4)
                        .ToDictionary(line => line.Split('|')[0], line => line.Split('|')[0] + '｜' + line.Split('|')[3]);

                    clientListBox.SetDataSouce<string, string>(clients);
                    // Every listed client starts out checked.
                    for (int i = 0; i < clientListBox.Items.Count; i += 1) { clientListBox.SetItemChecked(i, true); }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            // When there is no header, the labels keep whatever the previous package set.
            if (package.GetHeader() != null)
            {
                var header = package.GetHeader();
                appVerLabel.Text = header.AppVer;
                dogVerLabel.Text = header.DogVer.Translate(string.Empty);
                configVerLabel.Text = header.ConfigVer;
                stationLabel.Text = header.StationName;
                exportTimeLabel.Text = header.ExportTime;
                descriptionTextBox.Text = header.Description;
            }
        }
    }

    private void Package_StatusChanged(object sender, EventArgs e)
    {
        // Any event args that are not TextEventArgs leave the label text null.
        progressStatusLabel.Text = (e as TextEventArgs)?.GetText();
    }

    private void StartUpdate(string[] clients)
    {
        Task.Run(new Action(new SelectionWorker { Owner = this, Files = clients }.Run));
    }

    /// <summary>
    /// 加载目录树
    /// </summary>
    /// <param name="tree">目录树</param>
    /// <param name="parent">上级节点</param>
    /// <param name="directory">目录</param>
    /// <param name="pattern">文件筛选</param>
    private int LoadTree(TreeView tree, TreeNode parent, string directory, string pattern)
    {
        // Returns 0 for a missing directory, so the caller does not add a node for it.
        if (releaseTree == null || !Directory.Exists(directory)) return 0;
        var count = 0;
        if (parent == null)
        {
            foreach (var subDir in Directory.GetDirectories(directory))
            {
                // A folder node is added only when its subtree holds at least one match. With
                // Releases/a/b/x.dat, b counts 1, so a counts 1 and both are shown, while empty
                // folders stay hidden.
                var dirNode = new TreeNode(Path.GetFileName(subDir)) { Tag = subDir, ImageKey = "save" };
                var subCount = LoadTree(tree, dirNode, subDir, pattern);
                if (subCount > 0) tree.Nodes.Add(dirNode);
                count += subCount;
            }
            // Only the top level is searched here, because the recursion above has already covered
            // the subfolders.
            var files = FileHelper.GetFiles(directory, pattern, SearchOption.TopDirectoryOnly);
            foreach (var file in files) tree.Nodes.Add(new TreeNode(Path.GetFileName(file))
            { Tag = file, ImageKey = "dat_noo", SelectedImageKey = "dat" });
            count += files.Length;
        }
        else
        {
            // Mirrors the root branch but adds nodes under the given parent.
            foreach (var subDir in Directory.GetDirectories(directory))
            {
                var dirNode = new TreeNode(Path.GetFileName(subDir)) { Tag = subDir, ImageKey = "save" };
                var subCount = LoadTree(tree, dirNode, subDir, pattern);
                // Subfolder counts are added to the total here, so a folder holding only
                // nested files still counts above zero at this level.
                if (subCount > 0) parent.Nodes.Add(dirNode);
                count += subCount;
            }
            var files = FileHelper.GetFiles(directory, pattern, SearchOption.TopDirectoryOnly);
            foreach (var file in files) parent.Nodes.Add(new TreeNode(Path.GetFileName(file))
            { Tag = file, ImageKey = "dat_noo", SelectedImageKey = "dat" });
            count += files.Length;
        }
        return count;
    }

    /// <summary>
    /// Same steps as the tree selection, but without a local catch; ImportButton_Click catches
    /// duplicate-client and load errors.
    /// </summary>
    private void LoadPackage(string fileName)
    {
        if (!fileName.IsNullOrWhiteSpace() && File.Exists(fileName))
        {
            package = DiagnosticsService.LoadFromFile(fileName);
            package.AddStatusHandler(new EventHandler(Package_StatusChanged));
            versionLabel.Text = Path.GetFileName(fileName);
            if (package.GetClients() != null)
            {
                var clients = package.GetClients().Where(line => line.Split('|').Length == 4)
                    .ToDictionary(line => line.Split('|')[0], line => line.Split('|')[0] + '｜' + line.Split('|')[3]);

                clientListBox.SetDataSouce(clients);
                for (int i = 0; i < clientListBox.Items.Count; i += 1) { clientListBox.SetItemChecked(i, true); }
            }

            if (package.GetHeader() != null)
            {
                var header = package.GetHeader();
                appVerLabel.Text = header.AppVer;
                dogVerLabel.Text = header.DogVer.Translate(string.Empty);
                configVerLabel.Text = header.ConfigVer;
                stationLabel.Text = header.StationName;
                exportTimeLabel.Text = header.ExportTime;
                descriptionTextBox.Text = header.Description;
            }
        }
    }

    private sealed partial class SelectionWorker
    {
        /// <summary>
        /// Gives the worker access to the form's package field.
        /// </summary>
        public PackageViewerForm Owner;
        public string[] Files;

        /// <summary>
        /// Applies the picked package's configuration tables (its progress goes to the status
        /// label through the package's status listener).
        /// </summary>
        internal void Run()
        {
            // Owner.package is read when the task runs, not when it was queued.
            Owner.package.Apply(Owner.package.Load());
        }
    }
}
