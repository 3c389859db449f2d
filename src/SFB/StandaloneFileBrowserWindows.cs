/*
 * Implements the file browser operations with Ookii Vista dialogs on Windows Forms, parented to
 * the currently active window through a small wrapper that only carries a window handle. Each
 * panel method builds a dialog, shows it modally, reads the selection only when it returns OK, and
 * disposes the dialog before returning. The helpers turn ExtensionFilter arrays into the Windows
 * Forms filter syntax and normalize a directory into a full path ending in a separator.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Ookii.Dialogs;
using UnityEngine;
using UnityEngine.SceneManagement;
using Random = System.Random;

using System;
using System.Windows.Forms;
using Timer = System.Timers.Timer;

namespace SFB
{
	/// <summary>
	/// Lets a raw window handle be passed wherever Windows Forms expects an owner window.
	/// </summary>
	public class WindowWrapper : IWin32Window
	{
		private IntPtr _hwnd;

		public WindowWrapper(IntPtr handle)
		{
			_hwnd = handle;
		}

		public IntPtr Handle
		{
			get { return _hwnd; }
		}
	}

	public class StandaloneFileBrowserWindows : IStandaloneFileBrowser
	{
		/// <summary>
		/// The owner of each dialog is whichever window is active at the moment of the call.
		/// </summary>
		private static IntPtr GetActiveWindow() { return User32.GetActiveWindow(); }

		#region IStandaloneFileBrowser Interface

		public string[] OpenFilePanel(string title, string directory, ExtensionFilter[] extensions, bool multiselect)
		{
			// Create and configure open file explorer
			var openFileExplorer = new VistaOpenFileDialog
			                       {
				                       Title = title
			                       };

			if (extensions != null)
			{
				openFileExplorer.Filter = GetFilterFromFileExtensionList(extensions);
				openFileExplorer.FilterIndex = 1;
			}
			else
			{
				openFileExplorer.Filter = string.Empty;
			}

			openFileExplorer.Multiselect = multiselect;

			if (!string.IsNullOrEmpty(directory))
			{
				// The starting folder is given through FileName, as a full path ending in a
				// separator.
				openFileExplorer.FileName = GetDirectoryPath(directory);
			}

			var panelResult = openFileExplorer.ShowDialog(new WindowWrapper(GetActiveWindow()));

			// A cancelled or closed dialog yields an empty array rather than null.
			var result = panelResult == DialogResult.OK ? openFileExplorer.FileNames : new string[0];

			openFileExplorer.Dispose();

			return result;
		}

		public string[] OpenFolderPanel(string title, string directory, bool multiselect)
		{
			var openFolderExplorer = new VistaFolderBrowserDialog { Description = title };

			if (!string.IsNullOrEmpty(directory))
			{
				openFolderExplorer.SelectedPath = GetDirectoryPath(directory);
			}

			var panelResult = openFolderExplorer.ShowDialog(new WindowWrapper(GetActiveWindow()));
			// On OK the single selected path is wrapped in a one-element array; otherwise the
			// array is empty.
			var result = panelResult == DialogResult.OK ? new string[]{ openFolderExplorer.SelectedPath} : new string[0];

			openFolderExplorer.Dispose();

			return result;
		}

		public string SaveFilePanel(string title, string directory, string defaultName, ExtensionFilter[] extensions)
		{
			var saveFileExplorer = new VistaSaveFileDialog { Title = title };

			// Build file path from arguments
			var path = "";

			if (!string.IsNullOrEmpty(directory))
			{
				path = GetDirectoryPath(directory);
			}

			if (!string.IsNullOrEmpty(defaultName))
			{
				// The name is appended directly, relying on the trailing separator from
				// GetDirectoryPath: directory C:\Data and name results.csv give
				// C:\Data\results.csv.
				path += defaultName;
			}

			saveFileExplorer.FileName = path;

			if (extensions != null)
			{
				saveFileExplorer.Filter = GetFilterFromFileExtensionList(extensions);
				saveFileExplorer.FilterIndex = 1;
				// The first extension of the first filter becomes the default, so the array and
				// that filter's extension list must not be empty here.
				saveFileExplorer.DefaultExt = extensions[0].Extensions[0];
				saveFileExplorer.AddExtension = true;
			}
			else
			{
				saveFileExplorer.DefaultExt = string.Empty;
				saveFileExplorer.Filter = string.Empty;
				saveFileExplorer.AddExtension = false;
			}

			var panelResult = saveFileExplorer.ShowDialog(new WindowWrapper(GetActiveWindow()));
			// Cancel returns an empty string, which callers check with IsNullOrEmpty.
			var result = panelResult == DialogResult.OK ? saveFileExplorer.FileName : "";

			saveFileExplorer.Dispose();

			return result;
		}

		#endregion

		#region Helper Functions

		/// <summary>
		/// For Name CSV with extensions csv and txt, the first loop builds "CSV(*.csv,*.txt,", the
		/// last comma is removed, and the filter becomes "CSV(*.csv,*.txt) |*.csv; *.txt; |". The
		/// final Remove drops the trailing "|" after the last filter.
		/// </summary>
		private static string GetFilterFromFileExtensionList(ExtensionFilter[] extensions)
		{
			var filterString = "";

			foreach (var filter in extensions)
			{
				filterString += filter.Name + "(";

				foreach (var ext in filter.Extensions)
				{
					filterString += "*." + ext + ",";
				}

				filterString = filterString.Remove(filterString.Length - 1);
				filterString += ") |";

				foreach (var ext in filter.Extensions)
				{
					filterString += "*." + ext + "; ";
				}

				filterString += "|";
			}

			filterString = filterString.Remove(filterString.Length - 1);

			return filterString;
		}

		/// <summary>
		/// GetFullPath resolves a relative directory against the current working directory. Adding
		/// a backslash first makes GetDirectoryName return the folder itself, so C:\Data becomes
		/// C:\Data\ rather than C:\.
		/// </summary>
		private static string GetDirectoryPath(string directory)
		{
			var fullPath = Path.GetFullPath(directory);

			if (!fullPath.EndsWith("\\"))
			{
				fullPath += "\\";
			}

			return Path.GetDirectoryName(fullPath) + Path.DirectorySeparatorChar;
		}

		#endregion
	}
}
