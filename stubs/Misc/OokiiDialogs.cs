// Stand-in for Ookii.Dialogs (Vista-style common dialogs, not here); only what the project calls, handing on to the System.Windows.Forms dialogs.
using System;
using System.Windows.Forms;

namespace Ookii.Dialogs
{
	public abstract class VistaFileDialog : IDisposable
	{
		protected readonly FileDialog dialog;

		protected VistaFileDialog(FileDialog dialog) { this.dialog = dialog; }

		public string Title { get { return dialog.Title; } set { dialog.Title = value; } }
		public string Filter { get { return dialog.Filter; } set { dialog.Filter = value; } }
		public int FilterIndex { get { return dialog.FilterIndex; } set { dialog.FilterIndex = value; } }
		public string FileName { get { return dialog.FileName; } set { dialog.FileName = value; } }
		public string[] FileNames { get { return dialog.FileNames; } }
		public string DefaultExt { get { return dialog.DefaultExt; } set { dialog.DefaultExt = value; } }
		public bool AddExtension { get { return dialog.AddExtension; } set { dialog.AddExtension = value; } }

		public DialogResult ShowDialog(IWin32Window owner) { return dialog.ShowDialog(owner); }
		public void Dispose() { dialog.Dispose(); }
	}

	public class VistaOpenFileDialog : VistaFileDialog
	{
		public VistaOpenFileDialog() : base(new OpenFileDialog()) { }

		public bool Multiselect { get { return ((OpenFileDialog)dialog).Multiselect; } set { ((OpenFileDialog)dialog).Multiselect = value; } }
	}

	public class VistaSaveFileDialog : VistaFileDialog
	{
		public VistaSaveFileDialog() : base(new SaveFileDialog()) { }
	}

	/// <summary>
	/// Ookii's VistaFolderBrowserDialog shows the Vista-style folder picker on Vista and later.
	/// This stub shows System.Windows.Forms' FolderBrowserDialog instead, which on .NET Framework
	/// and Mono is the older tree-view dialog.
	/// </summary>
	public class VistaFolderBrowserDialog : IDisposable
	{
		private readonly FolderBrowserDialog dialog = new FolderBrowserDialog();

		public string Description { get { return dialog.Description; } set { dialog.Description = value; } }
		public string SelectedPath { get { return dialog.SelectedPath; } set { dialog.SelectedPath = value; } }

		public DialogResult ShowDialog(IWin32Window owner) { return dialog.ShowDialog(owner); }
		public void Dispose() { dialog.Dispose(); }
	}
}
