/*
 * Builds and caches a flat list of file links by scanning folders recursively. The constructor
 * hooks the event overload of LoadData to the LoadRequest's Load event; that handler walks each
 * folder from GetFolders and hands the links back in e.Data. LoadData() asks Core.LoadDataManager
 * to refresh the request when nothing is loaded, then UpdateData copies LoadRequest.Data into the
 * cache and marks it up to date.
 */
using System;
using System.Collections.Generic;
using Daldevel.QuickIT.Business;
using System.IO;
using Daldevel.QuickIT.Helpers;
using Daldevel.Utils;

namespace Daldevel.QuickIT.Managers
{
	public class FolderManager
	{
		/// <summary>
		/// The cache; FileLinks replaces its content, while FileLinkList hands out this live list
		/// itself.
		/// </summary>
		private List<FileLink> fFileLinks;

		private LoadRequest fLoadRequest = new LoadRequest();

		public FolderManager()
		{
			fFileLinks = InitializeFileLinks();
			fLoadRequest.Load += new EventHandler<LoadEventArgs>(LoadData);
		}

		/// <summary>
		/// Compares FileName with ordinal, case-sensitive string equality, so paths differing only
		/// in letter case count as different.
		/// </summary>
		private bool Exists(List<FileLink> aList, FileLink aLink)
		{
			foreach (FileLink l in aList)
			{
				if (aLink.FileName == l.FileName)
				{
					return true;
				}
			}
			return false;
		}

		private string ExtractCategoryFromLastDirectory(string aDirectory)
		{
			// For example, "C:\Docs\Work" gives "Work". With no directory separator, LastIndexOf
			// returns -1, so the whole string is returned.
			int lCharIndex = aDirectory.LastIndexOf(Path.DirectorySeparatorChar);
			return aDirectory.Substring(lCharIndex + 1);
		}

		private FileLink[] GetFileObjectsFromDirectory(string aDirectory)
		{
			List<FileLink> lResult = new List<FileLink>();
			GetFileObjectsFromDirectory(aDirectory, "", lResult);
			return lResult.ToArray();
		}

		/// <summary>
		/// Recurses depth first and appends to aList. The category builds up like the tree's full
		/// names, e.g. "" then "Work" then "Work\Notes". If access is denied, the rest of that
		/// folder is skipped, but links already added stay in aList.
		/// </summary>
		private void GetFileObjectsFromDirectory(string aDirectory, string aCategory, List<FileLink> aList)
		{
			if (!Directory.Exists(aDirectory))
			{
				return;
			}
			try
			{
				string[] lFiles = Directory.GetFiles(aDirectory);

				foreach (string lFile in lFiles)
				{
					if (!FileUtils.FileIsHidden(lFile))
					{
						FileLink link = CreateFileLinks(lFile, aCategory);
						// Overrides of CreateFileLinks may return null to leave a file out.
						if (link != null)
						{
							aList.Add(link);
						}
					}
				}

				string[] lDirectories = Directory.GetDirectories(aDirectory);

				foreach (string lDirectory in lDirectories)
				{
					string lCategory = CategoryHelper.Combine(aCategory, ExtractCategoryFromLastDirectory(lDirectory));
					GetFileObjectsFromDirectory(lDirectory, lCategory, aList);
				}

				// lFiles counts hidden files too, so a folder holding only hidden files gets
				// neither links nor a placeholder.
				if (lDirectories.Length == 0 && lFiles.Length == 0)
				{
					// add a fake file to allow search
					aList.Add(this.CreateEmptyFileLink(aCategory));
				}
			}
			catch (UnauthorizedAccessException)
			{
			}
		}

		/// <summary>
		/// Read the file informations to create a FileLink object
		/// </summary>
		protected virtual FileLink CreateFileLinks(string aFile, string aCategory)
		{
			// Title drops folder and extension, so "C:\Docs\report.txt" gives "report"; Size is
			// the length in bytes and Date the creation time.
			FileLink lFile = new FileLink(aCategory);
			lFile.Title = Path.GetFileNameWithoutExtension(aFile);
			lFile.Date = File.GetCreationTime(aFile);
			lFile.Size = new FileInfo(aFile).Length;
			lFile.FileName = aFile;
			return lFile;
		}

		/// <summary>
		/// The base returns no folders, so a plain FolderManager loads only what
		/// InitializeFileLinks gives.
		/// </summary>
		protected virtual string[] GetFolders()
		{
			return new string[0];
		}

		/// <summary>
		/// Used both for the cache in the constructor and as the start of each load's result, so
		/// whatever it returns seeds both.
		/// </summary>
		protected virtual List<FileLink> InitializeFileLinks()
		{
			return new List<FileLink>();
		}

		public virtual FileLink CreateEmptyFileLink(string aCategory)
		{
			return new FileLink(aCategory);
		}

		public virtual void LoadData()
		{
			if (this.LoadRequest.DataLoaded && this.LoadRequest.DataIsUptoDate)
			{
				return;
			}

			if (!this.LoadRequest.DataLoaded)
			{
				Core.LoadDataManager.RefreshLoadRequest(this.LoadRequest, true);
			}

			// Checked again after the refresh, which may have left the request up to date; when it
			// is not, UpdateData takes the request's data.
			if (this.LoadRequest.DataIsUptoDate)
			{
				return;
			}

			UpdateData();
		}

		public void UpdateData()
		{
			// If Data is not a FileLink array, as gives null and the setter leaves the cache
			// empty.
			this.FileLinks = this.LoadRequest.Data as FileLink[];
			this.LoadRequest.DataIsUptoDate = true;
		}

		public virtual void LoadData(object sender, LoadEventArgs e)
		{
			string[] lFolders = GetFolders();
			List<FileLink> lResult = InitializeFileLinks();
			foreach (string lFolder in lFolders)
			{
				if (!string.IsNullOrEmpty(lFolder))
				{
					FileLink[] lFilesFromDirectory = GetFileObjectsFromDirectory(lFolder);
					lResult.AddRange(lFilesFromDirectory);
					foreach (FileLink l in lFilesFromDirectory)
					{
						if (!Exists(lResult, l))
						{
							lResult.Add(l);
						}
					}
				}
			}

			// The result goes back through e.Data only; the cache changes later, when UpdateData
			// runs.
			e.Data = lResult.ToArray();
		}

		public void Reset()
		{
			// Unlike setting DataLoaded to false, this leaves the up-to-date flags as they are.
			this.LoadRequest.DataLoaded = false;
		}

		public virtual FileLink[] FileLinks
		{
			// Returns a new array on each call, so changing it does not touch the cache.
			get { return fFileLinks.ToArray(); }
			set
			{
				fFileLinks.Clear();
				if (value != null && value.Length > 0)
				{
					fFileLinks.AddRange(value);
				}
			}
		}

		public virtual List<FileLink> FileLinkList
		{
			get { return fFileLinks; }
		}

		public virtual bool DataLoaded
		{
			get { return this.LoadRequest.DataLoaded; }
			set
			{
				this.LoadRequest.DataLoaded = value;
				// Clearing DataLoaded also marks data and UI out of date, so the next LoadData()
				// goes through the refresh.
				if (!this.LoadRequest.DataLoaded)
				{
					this.LoadRequest.UIIsUptoDate = false;
					this.LoadRequest.DataIsUptoDate = false;
				}
			}
		}

		public virtual bool DataIsUptoDate
		{
			get { return this.LoadRequest.DataIsUptoDate; }
			set
			{
				this.LoadRequest.DataIsUptoDate = value;
			}
		}

		public virtual bool UIIsUptoDate
		{
			get { return this.LoadRequest.UIIsUptoDate; }
			set
			{
				this.LoadRequest.UIIsUptoDate = value;
			}
		}

		public LoadRequest LoadRequest
		{
			get { return fLoadRequest; }
		}

	}
}
