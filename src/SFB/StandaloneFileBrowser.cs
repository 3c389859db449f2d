namespace SFB
{
	/// <summary>
	/// One filter for a native dialog: a display name plus extensions given without the leading
	/// "*.", which the Windows wrapper adds itself.
	/// </summary>
	public struct ExtensionFilter
	{
		public string Name;
		public string[] Extensions;

		public ExtensionFilter(string filterName, params string[] filterExtensions)
		{
			Name = filterName;
			Extensions = filterExtensions;
		}
	}

	public class StandaloneFileBrowser
	{
		/// <summary>
		/// Every panel call goes through this one instance, which the static constructor always
		/// sets to the Windows implementation.
		/// </summary>
		private static IStandaloneFileBrowser _platformWrapper;

		static StandaloneFileBrowser()
		{
			_platformWrapper = new StandaloneFileBrowserWindows();
		}

		#region Open File Panel

		/// <summary>
		/// Opens a native open file panel that allows users to open a single file.
		/// </summary>
		/// <param name="title">File browser title.</param>
		/// <param name="directory">Root directory.</param>
		/// <param name="extension">Allowed extension.</param>
		/// <param name="multiselect">Allows multiple file selection.</param>
		public static string[] OpenFilePanel(string title, string directory, string extension, bool multiselect)
		{
			// A null or empty extension means no filter at all. A single extension becomes one
			// filter with an empty name, e.g. "txt" gives one unnamed filter for *.txt.
			var extensions = string.IsNullOrEmpty(extension) ? null : new[] {new ExtensionFilter("", extension)};
			return OpenFilePanel(title, directory, extensions, multiselect);
		}
		
		/// <summary>
		/// Opens a native open file panel that allows users to open multiple files with multiple extensions.
		/// </summary>
		/// <param name="title">File browser title.</param>
		/// <param name="directory">Root directory.</param>
		/// <param name="extensions">Allowed extensions.</param>
		/// <param name="multiselect">Allows multiple file selection.</param>
		public static string[] OpenFilePanel(string title, string directory, ExtensionFilter[] extensions, bool multiselect)
		{
			// Returns the selected paths. The Windows implementation returns an empty array on
			// cancel, not null.
			return _platformWrapper.OpenFilePanel(title, directory, extensions, multiselect);
		}
		
		#endregion

		#region  Open Folder Panel

		/// <summary>
		/// Opens a native open folder panel that allows users to open a folder.
		/// </summary>
		/// <param name="title">File browser title.</param>
		/// <param name="directory">Root directory.</param>
		/// <param name="multiselect">Allows multiple folder selection.</param>
		public static string[] OpenFolderPanel(string title, string directory, bool multiselect)
		{
			// On OK the Windows implementation returns exactly one path. On cancel it returns an
			// empty array.
			return _platformWrapper.OpenFolderPanel(title, directory, multiselect);
		}

		#endregion

		#region  Save File Panel

		/// <summary>
		/// Opens a native save file panel that allows user to save a single file.
		/// </summary>
		/// <param name="title">File browser title.</param>
		/// <param name="directory">Root directory.</param>
		/// /// <param name="defaultName">Default file name.</param>
		/// <param name="extension">Allowed extension.</param>
		public static string SaveFilePanel(string title, string directory, string defaultName, string extension)
		{
			// Same rule as the open panel: a null or empty extension means no filter, otherwise
			// one unnamed filter.
			var extensions = string.IsNullOrEmpty(extension) ? null : new [] { new ExtensionFilter("", extension) };
			return SaveFilePanel(title, directory, defaultName, extensions);
		}
		
		/// <summary>
		/// Opens a native open file panel that allows users to save a file with multiple extensions.
		/// </summary>
		/// <param name="title">File browser title.</param>
		/// <param name="directory">Root directory.</param>
		/// /// <param name="defaultName">Default file name.</param>
		/// <param name="extensions">Allowed extensions.</param>
		public static string SaveFilePanel(string title, string directory, string defaultName, ExtensionFilter[] extensions)
		{
			// Returns the chosen path, or an empty string if the dialog is cancelled.
			return _platformWrapper.SaveFilePanel(title, directory, defaultName, extensions);
		}

		#endregion
	}
}
