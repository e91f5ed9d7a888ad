/*
 * Loads an archive through Program.ParseArchive into the static archData array and builds a
 * parallel mainList of list rows, where row i always shows archData[i] and its Index column holds
 * i. ShowFiltered rebuilds the visible list from mainList using the Show combo box and the quick
 * filter, so later handlers map a row back to its entry with int.Parse(item.Text) rather than by
 * its position on screen. Extraction, swapping and reset pass those entries to Program together
 * with userFlags, which the four Force/Disable checkboxes keep up to date. A row's back color
 * doubles as state: PaleGreen marks a swapped entry, and the right-click menu reads it to decide
 * whether Reset is offered.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Timers;
using System.Threading.Tasks;

namespace Archive_Tool
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Installed as the ListView sorter in the constructor; it holds the current sort column
		/// and order between header clicks.
		/// </summary>
		private ListViewColumnSorter lvColumnSorter = new ListViewColumnSorter();
		/// <summary>
		/// Indexed in step with mainList; only replaced when a .bin file is opened.
		/// </summary>
		private static ArchiveFile[] archData;
		/// <summary>
		/// Created for each outgoing drag and disposed when that drag ends.
		/// </summary>
		private List<FileSystemWatcher> fsWatchers;
		/// <summary>
		/// Holds every row, including those hidden by the current filter, so check marks survive
		/// when the filter changes.
		/// </summary>
		private ListViewItem[] mainList;
		/// <summary>
		/// Slots 0 to 3 are force decryption, disable decryption, force decompression and disable
		/// decompression, and each is passed to Program.ExtractFile.
		/// </summary>
		private bool[] userFlags = new bool[4];
		/// <summary>
		/// Non-null only while a quick-filter refresh is pending.
		/// </summary>
		private System.Timers.Timer inputTimer;
		/// <summary>
		/// Kept in step by lvFiles_ItemCheck and recomputed from CheckedIndices after bulk changes.
		/// </summary>
		private int checkedCount;

		public MainForm()
		{
			InitializeComponent();
			lvFiles.ListViewItemSorter = lvColumnSorter;
			cbShowFilter.SelectedIndex = 0;
		}

		/// <summary>
		/// A zero-length selection at the end makes SelectionColor apply to the appended text; a
		/// null color falls back to the control's ForeColor. Each entry begins with a newline, so
		/// the log starts with an empty line.
		/// </summary>
		public void AddToLog(string text, Color? color = null)
		{
			rtbLog.SelectionStart = rtbLog.TextLength;
			rtbLog.SelectionLength = 0;
			rtbLog.SelectionColor = color ?? rtbLog.ForeColor;
			rtbLog.AppendText(Environment.NewLine + text);
		}

		private void btnOpen_Click(object sender, EventArgs e)
		{
			if (openFileDialogBIN.ShowDialog() == DialogResult.OK)
				OpenFile(openFileDialogBIN.FileName);
		}
		
		private void OpenFile(string fileName)
		{
			// Any other extension is not parsed; it is offered as the replacement for the selected
			// row.
			if (Path.GetExtension(fileName).ToUpper() == ".BIN")
			{
				CleanUI();
				archData = Program.ParseArchive(fileName);
				if (archData != null)
				{
					mainList = new ListViewItem[archData.Length];
					
					for (int i = 0; i < archData.Length; i++) {
						// Columns are index, name, the first two characters of Flags, and the size
						// with invariant group separators, e.g. 1234567 becomes "1,234,567".
						mainList[i] = new ListViewItem(new string[] 
						{i.ToString(), archData[i].Name, archData[i].Flags.Substring(0, 2), archData[i].Size.ToString("N0", System.Globalization.CultureInfo.InvariantCulture)});
						
						// The order gives precedence, so a swapped entry stays green even if it is
						// also unused or unknown.
						if (archData[i].SwapName != null)
							mainList[i].BackColor = Color.PaleGreen;
						else if (archData[i].Unused)
							mainList[i].BackColor = Color.Lavender;
						else if (archData[i].Unknown)
							mainList[i].BackColor = Color.Pink;
					}
					
					ShowFiltered();
					btnExtractSelected.Enabled = true;
					btnChangeDir.Enabled = true;
					
					// For example, "D:\game\data.bin" gives "D:\game\data\".
					tbExtractPath.Text = Path.GetDirectoryName(fileName) + @"\" + Path.GetFileNameWithoutExtension(fileName) + @"\";
				}
			} else
				SwapSelected(fileName);
		}

		/// <summary>
		/// Clearing mainList turns ShowFiltered into a no-op until another archive loads; archData
		/// is left as it is.
		/// </summary>
		private void CleanUI()
		{
			btnExtractSelected.Enabled = false;
			btnChangeDir.Enabled = false;
			tbExtractPath.Text = string.Empty;
			lvFiles.Items.Clear();
			
			mainList = null;
			gbSelect.Text = "Selected: 0/0";
			checkedCount = 0;
		}

		private void MainForm_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
				e.Effect = DragDropEffects.Copy;
		}

		private void MainForm_DragDrop(object sender, DragEventArgs e)
		{
			string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
			// The handler returns at once and OpenFile runs later on the UI thread through Invoke;
			// only the first dropped path is used.
			Task.Factory.StartNew(() =>
			{
				this.Invoke(new Action(() => 
				{
					OpenFile(fileNames[0]);
				}));
			});
		}

		private void btnUpdateDB_Click(object sender, EventArgs e)
		{
			if (openFileDialogEXE.ShowDialog() == DialogResult.OK)
			{
				CleanUI();
				Program.UpdateDB(openFileDialogEXE.FileName);
			}
		}

		private void btnClearLog_Click(object sender, EventArgs e)
		{
			rtbLog.Clear();
		}

		/// <summary>
		/// Clicking the sorted column again flips the order; clicking another column starts it
		/// ascending. Errors are logged instead of thrown.
		/// </summary>
		private void lvFiles_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			try
			{
				int newColumn = e.Column;

				if (newColumn == lvColumnSorter.SortColumn)
				{
					if (lvColumnSorter.Order == SortOrder.Ascending)
						lvColumnSorter.Order = SortOrder.Descending;
					else
						lvColumnSorter.Order = SortOrder.Ascending;
				}
				else
				{
					lvColumnSorter.SortColumn = newColumn;
					lvColumnSorter.Order = SortOrder.Ascending;
				}
				
				lvFiles.Sort();
				lvFiles.SetSortIcon(newColumn, lvColumnSorter.Order);
			}
			catch (Exception ex)
			{
				AddToLog("Error: " + ex.Message, Color.Red);
			}
		}

		private void lvFiles_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				ListView lv = (ListView)sender;
				ListViewItem lvItem = lv.GetItemAt(e.X, e.Y);
				
				if (lvItem != null)
				{
					// The green color is the only swap marker checked here, so Reset is shown only
					// for rows painted by SwapSelected or OpenFile.
					if (lvItem.BackColor == Color.PaleGreen)
						cmReset.Visible = true;
					else
						cmReset.Visible = false;
				
					contextMenuStrip.Show(lv, e.X + 4, e.Y + 4);
				}
			}
		}

		private void cmExtract_Click(object sender, EventArgs e)
		{
			ExtractSelected(null);
		}
		
		/// <summary>
		/// Batch mode runs when rows are checked and a folder is given; otherwise it falls back to
		/// the highlighted row. The context menu passes null, so even with checked rows it extracts
		/// only the highlighted one through a save dialog.
		/// </summary>
		private void ExtractSelected(string savePath)
		{
			if (lvFiles.CheckedIndices.Count > 0 && savePath != null)
			{
				AddToLog("Info: Extracting " + lvFiles.CheckedIndices.Count + " files...");
				
				Directory.CreateDirectory(savePath);
				List<Task<Tuple<string, Color>>> tasks = new List<Task<Tuple<string, Color>>>();
				
				ListViewItem[] itemsChecked = new ListViewItem[lvFiles.CheckedItems.Count];
				lvFiles.CheckedItems.CopyTo(itemsChecked, 0);
				
				bool atLeastOneError = false;
				
				foreach (ListViewItem item in itemsChecked) {
					// The Index column, not the row position, selects the archive entry, which
					// keeps sorting and filtering from breaking the lookup.
					ArchiveFile archFile = archData[int.Parse(item.Text)];
					// Rejects names that resolve outside savePath, e.g. savePath "C:\out\" with
					// name "..\a.txt" resolves to "C:\a.txt" and is skipped with an error.
					if (!IsInsideFolder(savePath, savePath + archFile.Name)) {
						AddToLog("Error: Invalid file name \"" + archFile.Name + "\"", Color.Red);
						atLeastOneError = true;
						continue;
					}
					// Each entry is extracted on its own task; a null result means success and a
					// tuple carries the message and color to log.
					tasks.Add(Task<Tuple<string, Color>>.Factory.StartNew(() =>
					{
						return Program.ExtractFile(archFile, savePath + archFile.Name, userFlags);
					}));
				}
				
				pbExtract.Maximum = tasks.Count;
				pbExtract.Visible = true;
				
				// Results are collected in the order the tasks were started, so log lines keep the
				// checked-row order, and the bar advances once per finished task.
				foreach (Task<Tuple<string, Color>> task in tasks)
				{
					if (task.Status != TaskStatus.RanToCompletion)
						task.Wait();
					pbExtract.Increment(1);
					if (task.Result != null) {
						AddToLog(task.Result.Item1, task.Result.Item2);
						if (!atLeastOneError)
							atLeastOneError = true;
					}
				}
				
				pbExtract.Visible = false;
				pbExtract.Value = 0;
				
				if (!atLeastOneError)
					AddToLog("Info: All files extracted successfully.", Color.Green);
				else
					AddToLog("Info: Files extracted.");
			} else if (lvFiles.SelectedIndices.Count > 0)
			{
				Tuple<string, Color> tuple = null;
				ArchiveFile archFile = archData[int.Parse(lvFiles.SelectedItems[0].Text)];
				// A null path comes from the context menu, so the user picks the target file;
				// cancelling returns without logging.
				if (savePath == null) {
					saveFileDialog.FileName = archFile.Name;
					if (saveFileDialog.ShowDialog() == DialogResult.OK)
					{
						AddToLog("Info: Extracting file...");
						tuple = Program.ExtractFile(archFile, saveFileDialog.FileName, userFlags);
					} else
						return;
				} else
				{
					AddToLog("Info: Extracting file...");
					if (!IsInsideFolder(savePath, savePath + archFile.Name)) {
						tuple = new Tuple<string, Color>("Error: Invalid file name \"" + archFile.Name + "\"", Color.Red);
					} else {
						Directory.CreateDirectory(savePath);
						tuple = Program.ExtractFile(archFile, savePath + archFile.Name, userFlags);
					}
				}
				
				if (tuple == null)
					AddToLog("Info: File \"" + archFile.Name + "\" extracted.", Color.Green);
				else
					AddToLog(tuple.Item1, tuple.Item2);
			} else
				AddToLog("Error: Please select files to extract!", Color.Red);
		}

		/// <summary>
		/// The base is given a trailing separator so "C:\out" does not accept "C:\outside\x"; the
		/// comparison ignores case, and any path that GetFullPath rejects counts as outside.
		/// </summary>
		private static bool IsInsideFolder(string folder, string path)
		{
			try {
				string baseFull = Path.GetFullPath(folder);
				if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()))
					baseFull += Path.DirectorySeparatorChar;
				return Path.GetFullPath(path).StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
			} catch (Exception) {
				return false;
			}
		}

		/// <summary>
		/// An empty path box is refused here, so ExtractSelected never gets an empty folder.
		/// </summary>
		private void btnExtractSelected_Click(object sender, EventArgs e)
		{
			string savePath = tbExtractPath.Text;
			if (savePath != string.Empty) {
				ExtractSelected(savePath);
			} else {
				AddToLog("Error: Please select extraction path!", Color.Red);
			}
		}

		private void btnChangeDir_Click(object sender, EventArgs e)
		{
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
				tbExtractPath.Text = folderBrowserDialog.SelectedPath + @"\";
		}

		private void btnCopyLog_Click(object sender, EventArgs e)
		{
			rtbLog.SelectAll();
			rtbLog.Copy();
			rtbLog.Select(rtbLog.TextLength, 0);
		}

		private void btnSelectAll_Click(object sender, EventArgs e)
		{
			SelectItems(true);
		}

		private void btnSelectNone_Click(object sender, EventArgs e)
		{
			SelectItems(false);
		}

		/// <summary>
		/// Only rows currently shown are changed; rows hidden by the filter keep their check state.
		/// </summary>
		private void SelectItems(bool checkItems)
		{
			if (lvFiles.Items.Count > 0)
			{
				// Detached so that each item change does not adjust checkedCount; the count is
				// recomputed once afterwards.
				lvFiles.ItemCheck -= new ItemCheckEventHandler(lvFiles_ItemCheck);
				lvFiles.BeginUpdate();
				if (checkItems) {
					foreach (ListViewItem item in lvFiles.Items)
						item.Checked = true;
				} else {
					foreach (ListViewItem item in lvFiles.Items)
						item.Checked = false;
				}
				lvFiles.EndUpdate();
				
				checkedCount = lvFiles.CheckedIndices.Count;
				gbSelect.Text = "Selected: " + checkedCount + "/" + lvFiles.Items.Count;
				lvFiles.ItemCheck += new ItemCheckEventHandler(lvFiles_ItemCheck);
			}
		}

		/// <summary>
		/// Force and Disable exclude each other: checking one clears and disables the other, whose
		/// own handler then clears its userFlags slot.
		/// </summary>
		private void cbForceDecryption_CheckedChanged(object sender, EventArgs e)
		{
			if (cbForceDecryption.Checked) {
				cbDisableDecryption.Checked = false;
				cbDisableDecryption.Enabled = false;
				userFlags[0] = true;
			} else {
				cbDisableDecryption.Enabled = true;
				userFlags[0] = false;
			}
		}
		
		private void cbDisableDecryption_CheckedChanged(object sender, EventArgs e)
		{
			if (cbDisableDecryption.Checked) {
				cbForceDecryption.Checked = false;
				cbForceDecryption.Enabled = false;
				userFlags[1] = true;
			} else {
				cbForceDecryption.Enabled = true;
				userFlags[1] = false;
			}
		}

		private void cbForceDecompression_CheckedChanged(object sender, EventArgs e)
		{
			if (cbForceDecompression.Checked) {
				cbDisableDecompression.Checked = false;
				cbDisableDecompression.Enabled = false;
				userFlags[2] = true;
			} else {
				cbDisableDecompression.Enabled = true;
				userFlags[2] = false;
			}
		}
		
		private void cbDisableDecompression_CheckedChanged(object sender, EventArgs e)
		{
			if (cbDisableDecompression.Checked) {
				cbForceDecompression.Checked = false;
				cbForceDecompression.Enabled = false;
				userFlags[3] = true;
			} else {
				cbForceDecompression.Enabled = true;
				userFlags[3] = false;
			}
		}

		/// <summary>
		/// Debounces typing: the first key starts a one-shot 500 ms timer and later keys restart
		/// it, so typing two letters 200 ms apart refreshes once, 500 ms after the second.
		/// </summary>
		private void tbFilter_TextChanged(object sender, EventArgs e)
		{
			if (inputTimer == null) {
				inputTimer = new System.Timers.Timer();
				inputTimer.SynchronizingObject = this;
				inputTimer.Elapsed += new ElapsedEventHandler(OnTimedEvent);
	            inputTimer.AutoReset = false;
	    		inputTimer.Interval = 500;
				inputTimer.Enabled = true;
			} else {
                // Turning the timer off and on again restarts the full interval.
                inputTimer.Enabled = false;
                inputTimer.Enabled = true;
			}
		}

		/// <summary>
		/// SynchronizingObject runs this on the UI thread; disposing and clearing the field lets
		/// the next keystroke create a fresh timer.
		/// </summary>
		private void OnTimedEvent(Object source, ElapsedEventArgs e)
		{
			ShowFiltered();
			inputTimer.Dispose();
            inputTimer = null;
		}

		/// <summary>
		/// The same ListViewItem objects from mainList are reused, so check state carries over;
		/// Clear must come first because an item can belong to only one list at a time.
		/// </summary>
		private void ShowFiltered()
		{
			if (mainList != null)
			{
				// Detached so rebuilding the list neither changes checkedCount nor logs swap info;
				// both handlers are attached again at the end.
				lvFiles.ItemCheck -= new ItemCheckEventHandler(lvFiles_ItemCheck);
				lvFiles.SelectedIndexChanged -= new EventHandler(lvFiles_SelectedIndexChanged);
				
				lvFiles.BeginUpdate();
				lvFiles.Items.Clear();
				
				string filterText = tbFilter.Text.ToUpperInvariant();
				
				List<ListViewItem> selectedItems = new List<ListViewItem>();
		
				// Index 0 is All and fills nothing here; 1 takes checked rows from mainList, even
				// hidden ones; 2 to 4 take swapped, unknown or unused entries by their archData
				// index.
				switch (cbShowFilter.SelectedIndex) {
					case 1:
						foreach (ListViewItem item in mainList) {
							if (item.Checked)
								selectedItems.Add(item);
						}
						break;
					
					case 2:
						for (int i = 0; i < archData.Length; i++) {
							if (archData[i].SwapName != null)
								selectedItems.Add(mainList[i]);
						}
						break;
					
					case 3:
						for (int i = 0; i < archData.Length; i++) {
							if (archData[i].Unknown)
								selectedItems.Add(mainList[i]);
						}
						break;
						
					case 4:
						for (int i = 0; i < archData.Length; i++) {
							if (archData[i].Unused)
								selectedItems.Add(mainList[i]);
						}
						break;
				}

				// The filter text is upper-cased and then matched with a case-sensitive Contains
				// against the Name column.
				if (filterText == string.Empty) {
					if (cbShowFilter.SelectedIndex == 0)
						lvFiles.Items.AddRange(mainList);
					else
						lvFiles.Items.AddRange(selectedItems.ToArray());
				} else if (cbShowFilter.SelectedIndex == 0) {
					foreach (ListViewItem item in mainList) {
						if (item.SubItems[1].Text.Contains(filterText))
							selectedItems.Add(item);
					}
				
					lvFiles.Items.AddRange(selectedItems.ToArray());
				} else 
				{
					List<ListViewItem> filteredItems = new List<ListViewItem>();
					foreach (ListViewItem item in selectedItems) {
						if (item.SubItems[1].Text.Contains(filterText))
							filteredItems.Add(item);
					}
					
					lvFiles.Items.AddRange(filteredItems.ToArray());
				}
				
				checkedCount = lvFiles.CheckedIndices.Count;
				gbSelect.Text = "Selected: " + checkedCount + "/" + lvFiles.Items.Count;
				lvFiles.EndUpdate();
				
				lvFiles.ItemCheck += new ItemCheckEventHandler(lvFiles_ItemCheck);
				lvFiles.SelectedIndexChanged += new EventHandler(lvFiles_SelectedIndexChanged);
			}
		}

		/// <summary>
		/// Drags out a placeholder temp file and watches every existing drive for a file of that
		/// name appearing, which reveals the folder where Explorer dropped it.
		/// </summary>
		private void lvFiles_ItemDrag(object sender, ItemDragEventArgs e)
		{
			try {
				string tempPath = Path.GetTempPath() + "DragNDropFile";
				
				// This will throw UnauthorizedAccessException, same method as File.Create()
				using (FileStream fs = File.Create(tempPath)) {}
				
				// The temp file is created before any watcher starts, so its own creation does not
				// trigger FWCreated.
				fsWatchers = new List<FileSystemWatcher>();
				
				FileSystemWatcher fsWatcher;

				// There isn't a single drive when a network drive is connected for an unknown reason
				// There are 2 drives 'C:\' and 'DFSR\'
				// 'DFSR\' doesn't exist as an actual directory, so _usually_ it will throw. Do not assume it will throw & use try/catch
				foreach (string drive in Directory.GetLogicalDrives())
				{	
					// GetLogicalDrives can list a drive that is not an existing directory, and
					// such drives get no watcher.
					if (Directory.Exists(drive))
					{
						fsWatcher = new FileSystemWatcher();
						fsWatcher.Filter = "DragNDropFile";
						fsWatcher.NotifyFilter = NotifyFilters.FileName;
						fsWatcher.Created += new FileSystemEventHandler(FWCreated);
						fsWatcher.IncludeSubdirectories = true;
						fsWatcher.Path = drive;
						fsWatcher.SynchronizingObject = this;
						fsWatcher.EnableRaisingEvents = true;
						fsWatchers.Add(fsWatcher);
					}
				}

				// Initialize drag & drop 
				DataObject dataObject = new DataObject(DataFormats.FileDrop, new string[] { tempPath });
				// Blocks until the drop finishes; the watchers are disposed afterwards in finally.
				DoDragDrop(dataObject, DragDropEffects.Move);
			}
			catch (Exception ex)
			{
				AddToLog("Error: " + ex.Message, Color.Red);
			}
			finally {
				if (fsWatchers != null) {
					foreach (FileSystemWatcher fw in fsWatchers) {
						fw.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// The created placeholder is deleted and the checked or highlighted entries are extracted
		/// into the folder where it landed.
		/// </summary>
		private void FWCreated(object sender, FileSystemEventArgs e)
		{
			// This will trigger when DoDragDrop() is finished
			string file = e.FullPath;
			try {
				File.Delete(file);
				
				// Send refresh key to explorer.exe after DragDrop to refresh Desktop
				SendKeys.Send("{F5}");
			}
			catch (Exception ex)
			{
				AddToLog("Error: " + ex.Message, Color.Red);
			}
			
			ExtractSelected(Path.GetDirectoryName(file) + @"\");
			
			// Second refresh is necessary if file is dropped in root of external drive, though it will flash
			// This method doesn't properly refresh the same folder if launched via command line: Archive_Tool.exe root
			SendKeys.Send("{F5}");
		}

		/// <summary>
		/// Checked makes the log group grow with the form and fixes the file list's height;
		/// unchecked reverses this.
		/// </summary>
		private void cbResizeLog_CheckedChanged(object sender, EventArgs e)
		{
			if (cbResizeLog.Checked) {
				gbLog.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
				gbFileList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			} else {
				gbLog.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
				gbFileList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			}
		}

		private void cmSwap_Click(object sender, EventArgs e)
		{
			if (openFileDialog.ShowDialog() == DialogResult.OK)
				SwapSelected(openFileDialog.FileName);
		}
		
		/// <summary>
		/// The replacement is stored through Program.SwapFile under the folder typed in the Swaps
		/// Folder box; the row is updated only if the call returns true.
		/// </summary>
		private void SwapSelected(string fileName)
		{
			if (lvFiles.SelectedIndices.Count > 0) {
				DialogResult dialogResult = MessageBox.Show("Do you want to swap \"" + lvFiles.SelectedItems[0].SubItems[1].Text + "\" with \"" + Path.GetFileName(fileName) + "\"?", "Info", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
				if (dialogResult == DialogResult.Yes) {
					ListViewItem currentItem = lvFiles.SelectedItems[0];
					ArchiveFile archFile = archData[int.Parse(currentItem.Text)];
					if (Program.SwapFile(archFile, tbSwapDir.Text, fileName)) {
						lvFiles.BeginUpdate();
						currentItem.SubItems[2].Text = archFile.Flags.Substring(0, 2);
						currentItem.SubItems[3].Text = archFile.Size.ToString("N0", System.Globalization.CultureInfo.InvariantCulture);
						currentItem.BackColor = Color.PaleGreen;
						lvFiles.EndUpdate();
					}
				}
			} else
				AddToLog("Error: Please select file to swap!", Color.Red);
		}

		/// <summary>
		/// Fires for single user clicks, e.g. checking a fourth row when three of ten are checked
		/// shows "Selected: 4/10".
		/// </summary>
		private void lvFiles_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (e.NewValue == CheckState.Checked)
				checkedCount++;
			else
				checkedCount--;
			
			gbSelect.Text = "Selected: " + checkedCount + "/" + lvFiles.Items.Count;
		}

		private void cbShowFilter_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// For some reason SelectedIndexChanged also triggers when Enter/Escape buttons are pressed
			// So I'm using SelectionChangeCommitted.
			ShowFiltered();
		}

		/// <summary>
		/// MultiSelect is off, so the first selected item is the only one.
		/// </summary>
		private void lvFiles_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lvFiles.SelectedItems.Count > 0) {
				string swapName = archData[int.Parse(lvFiles.SelectedItems[0].Text)].SwapName;
				if (swapName != null)
					AddToLog("Info: File is swapped with \"" + swapName + "\"");
			}
		}

		/// <summary>
		/// Shown only for rows with the swap color; on success Program.ResetSwap has restored the
		/// entry's flags and size, which are redrawn with the default back color.
		/// </summary>
		private void cmReset_Click(object sender, EventArgs e)
		{
			DialogResult dialogResult = MessageBox.Show("Do you want to cancel the swap for \"" + lvFiles.SelectedItems[0].SubItems[1].Text + "\"?", "Info", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
			if (dialogResult == DialogResult.Yes) {
				ListViewItem currentItem = lvFiles.SelectedItems[0];
				ArchiveFile archFile = archData[int.Parse(currentItem.Text)];
				if (Program.ResetSwap(archFile)) {
					lvFiles.BeginUpdate();
					currentItem.SubItems[2].Text = archFile.Flags.Substring(0, 2);
					currentItem.SubItems[3].Text = archFile.Size.ToString("N0", System.Globalization.CultureInfo.InvariantCulture);
					currentItem.BackColor = SystemColors.Window;
					lvFiles.EndUpdate();
				}
			}
		}
	}
}
