/*
 * View model for a tree of step-set folders. It builds one RootDirectoryNode per configured root
 * path, all filtered by the same StepSetPermission, and exposes two async commands.
 * RefreshRootNodesCommand reloads each root in turn. OpenFolderCommand lets the user pick a
 * folder, loads it, then appends it to RootNodes. Each command is disabled only while its own run
 * is pending, so the two can overlap.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Input;
using Microsoft.Win32;
using StepSetRunner.Abstraction;
using StepSetRunner.Extensions;
using StepSetRunner.Model;
using StepSequencing;

namespace StepSetRunner
{
    public class MainViewModel : INotifyPropertyChanged
    {
        private readonly StepSetPermission _stepSetPermission;
        public ICommand RefreshRootNodesCommand { get; }
        public ICommand OpenFolderCommand { get; }
        public ObservableCollection<RootDirectoryNode> RootNodes { get; } = new ObservableCollection<RootDirectoryNode>();

        public MainViewModel(IApplicationSettings settings, StepSetPermission stepSetPermission)
        {
            if (settings == null) throw new ArgumentNullException(nameof(settings));
            _stepSetPermission = stepSetPermission;
            RefreshRootNodesCommand = new AsyncDelegateCommand(RefreshRootNodes);
            OpenFolderCommand = new AsyncDelegateCommand(OpenFolder);

            // ファイルシステムを作成
            foreach (var rootDir in settings.StepSetRootDirectories.Select(p => new RootDirectoryNode(p, stepSetPermission)))
            {
                // Configured roots are added without loading, so their Children stay empty until
                // RefreshRootNodes runs.
                RootNodes.Add(rootDir);
            }
        }

        private async Task OpenFolder()
        {
            // フォルダを選択させる
            var dialog = new FolderBrowserDialog();
            // A cancelled dialog leaves RootNodes unchanged.
            if (dialog.ShowDialog() != DialogResult.OK) return;
            var root = new RootDirectoryNode(dialog.SelectedPath, _stepSetPermission);
            // Loading happens before the add, so the new root appears already filled.
            await root.ReloadAsync();
            RootNodes.Add(root);
        }

        private async Task RefreshRootNodes()
        {
            // Iterating a snapshot of RootNodes; a root added by OpenFolder during this loop is
            // not reloaded here.
            foreach (var rootDirectoryNode in RootNodes.ToList())
            {
                await rootDirectoryNode.ReloadAsync();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
