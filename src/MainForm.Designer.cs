using System;
using System.Windows.Forms;

namespace Archive_Tool
{
	partial class MainForm
	{
		private System.Windows.Forms.Button btnOpen;
		private System.Windows.Forms.OpenFileDialog openFileDialogBIN;
		private System.Windows.Forms.OpenFileDialog openFileDialogEXE;
		private System.Windows.Forms.RichTextBox rtbLog;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnClearLog;
		private System.Windows.Forms.ListView lvFiles;
		private System.Windows.Forms.ColumnHeader chIndex;
		private System.Windows.Forms.ColumnHeader chName;
		private System.Windows.Forms.ColumnHeader chSize;
		private System.Windows.Forms.ColumnHeader chFlags;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem cmExtract;
		private System.Windows.Forms.GroupBox gbLog;
		private System.Windows.Forms.Button btnCopyLog;
		private System.Windows.Forms.GroupBox gbFileList;
		private System.Windows.Forms.TextBox tbFilter;
		private System.Windows.Forms.Button btnExtractSelected;
		private System.Windows.Forms.Button btnSelectNone;
		private System.Windows.Forms.Button btnSelectAll;
		private System.Windows.Forms.TextBox tbExtractPath;
		private System.Windows.Forms.Button btnChangeDir;
		private System.Windows.Forms.Button btnUpdateDB;
		private System.Windows.Forms.GroupBox gbDecompression;
		private System.Windows.Forms.CheckBox cbDisableDecompression;
		private System.Windows.Forms.CheckBox cbForceDecompression;
		private System.Windows.Forms.GroupBox gbFilter;
		private System.Windows.Forms.GroupBox gbSelect;
		private System.Windows.Forms.GroupBox gbDecryption;
		private System.Windows.Forms.CheckBox cbDisableDecryption;
		private System.Windows.Forms.CheckBox cbForceDecryption;
		private ToolStripMenuItem cmSwap;
		private GroupBox gbShow;
		private FolderBrowserDialog folderBrowserDialog;
		private SaveFileDialog saveFileDialog;
		private CheckBox cbResizeLog;
		private OpenFileDialog openFileDialog;
		private ComboBox cbShowFilter;
		private ProgressBar pbExtract;
		private GroupBox gbSwapDir;
		private TextBox tbSwapDir;
		private ToolStripMenuItem cmReset;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.btnOpen = new System.Windows.Forms.Button();
			this.openFileDialogBIN = new System.Windows.Forms.OpenFileDialog();
			this.openFileDialogEXE = new System.Windows.Forms.OpenFileDialog();
			this.rtbLog = new System.Windows.Forms.RichTextBox();
			this.btnClearLog = new System.Windows.Forms.Button();
			this.lvFiles = new System.Windows.Forms.ListView();
			this.chIndex = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.chName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.chFlags = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.chSize = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.cmExtract = new System.Windows.Forms.ToolStripMenuItem();
			this.cmSwap = new System.Windows.Forms.ToolStripMenuItem();
			this.cmReset = new System.Windows.Forms.ToolStripMenuItem();
			this.gbLog = new System.Windows.Forms.GroupBox();
			this.cbResizeLog = new System.Windows.Forms.CheckBox();
			this.btnCopyLog = new System.Windows.Forms.Button();
			this.gbFileList = new System.Windows.Forms.GroupBox();
			this.gbSwapDir = new System.Windows.Forms.GroupBox();
			this.tbSwapDir = new System.Windows.Forms.TextBox();
			this.gbShow = new System.Windows.Forms.GroupBox();
			this.cbShowFilter = new System.Windows.Forms.ComboBox();
			this.btnUpdateDB = new System.Windows.Forms.Button();
			this.gbDecompression = new System.Windows.Forms.GroupBox();
			this.cbDisableDecompression = new System.Windows.Forms.CheckBox();
			this.cbForceDecompression = new System.Windows.Forms.CheckBox();
			this.gbFilter = new System.Windows.Forms.GroupBox();
			this.tbFilter = new System.Windows.Forms.TextBox();
			this.gbSelect = new System.Windows.Forms.GroupBox();
			this.btnSelectAll = new System.Windows.Forms.Button();
			this.btnSelectNone = new System.Windows.Forms.Button();
			this.gbDecryption = new System.Windows.Forms.GroupBox();
			this.cbDisableDecryption = new System.Windows.Forms.CheckBox();
			this.cbForceDecryption = new System.Windows.Forms.CheckBox();
			this.tbExtractPath = new System.Windows.Forms.TextBox();
			this.btnExtractSelected = new System.Windows.Forms.Button();
			this.btnChangeDir = new System.Windows.Forms.Button();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.pbExtract = new System.Windows.Forms.ProgressBar();
			
			contextMenuStrip.SuspendLayout();
			gbLog.SuspendLayout();
			gbFileList.SuspendLayout();
			gbSwapDir.SuspendLayout();
			gbShow.SuspendLayout();
			gbDecompression.SuspendLayout();
			gbFilter.SuspendLayout();
			gbSelect.SuspendLayout();
			gbDecryption.SuspendLayout();
			SuspendLayout();
			//btnOpen
			this.btnOpen.Location = new System.Drawing.Point(5, 6);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size(75, 25);
			this.btnOpen.TabIndex = 0;
			this.btnOpen.Text = "Open";
			this.btnOpen.UseVisualStyleBackColor = true;
			this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);

			this.openFileDialogBIN.Filter = "*.bin|*.bin";
			this.openFileDialogEXE.DefaultExt = "exe";
			this.openFileDialogEXE.FileName = "game.exe";
			this.openFileDialogEXE.Filter = "*.exe|*.exe";
			
			//rtbLog
			this.rtbLog.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
			this.rtbLog.BackColor = System.Drawing.SystemColors.Window;
			this.rtbLog.DetectUrls = false;
			this.rtbLog.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.rtbLog.HideSelection = false;
			this.rtbLog.Location = new System.Drawing.Point(7, 16);
			this.rtbLog.Name = "rtbLog";
			this.rtbLog.ReadOnly = true;
			this.rtbLog.ScrollBars = RichTextBoxScrollBars.Vertical;
			this.rtbLog.Size = new System.Drawing.Size(472, 94);
			this.rtbLog.TabIndex = 2;
			this.rtbLog.Text = "";
			
			//btnClearLog
			this.btnClearLog.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.btnClearLog.Location = new System.Drawing.Point(556, 14);
			this.btnClearLog.Name = "btnClearLog";
			this.btnClearLog.Size = new System.Drawing.Size(63, 25);
			this.btnClearLog.TabIndex = 3;
			this.btnClearLog.Text = "Clear";
			this.btnClearLog.UseVisualStyleBackColor = true;
			this.btnClearLog.Click += new System.EventHandler(this.btnClearLog_Click);
			
			//lvFiles
			this.lvFiles.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right));
			this.lvFiles.AutoArrange = false;
			this.lvFiles.CheckBoxes = true;
			this.lvFiles.Columns.AddRange(new ColumnHeader[] { this.chIndex, this.chName, this.chFlags, this.chSize});
			this.lvFiles.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lvFiles.FullRowSelect = true;
			this.lvFiles.HideSelection = false;
			this.lvFiles.Location = new System.Drawing.Point(7, 16);
			this.lvFiles.MultiSelect = false;
			this.lvFiles.Name = "lvFiles";
			this.lvFiles.ShowGroups = false;
			this.lvFiles.Size = new System.Drawing.Size(472, 370);
			this.lvFiles.TabIndex = 4;
			this.lvFiles.UseCompatibleStateImageBehavior = false;
			this.lvFiles.View = System.Windows.Forms.View.Details;
			this.lvFiles.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvFiles_ColumnClick);
			this.lvFiles.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvFiles_ItemCheck);
			this.lvFiles.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvFiles_ItemDrag);
			this.lvFiles.SelectedIndexChanged += new System.EventHandler(this.lvFiles_SelectedIndexChanged);
			this.lvFiles.MouseClick += new MouseEventHandler(this.lvFiles_MouseClick);
			//chIndex
			this.chIndex.Text = "Index";
			this.chIndex.Width = 55;
			//chName
			this.chName.Text = "Name";
			this.chName.Width = 276;
			//chFlags
			this.chFlags.Text = "Flags";
			this.chFlags.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.chFlags.Width = 46;
			//chSize
			this.chSize.Text = "Size";
			this.chSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.chSize.Width = 74;
			
			//contextMenuStrip
			this.contextMenuStrip.Items.AddRange(new ToolStripItem[] { this.cmExtract, this.cmSwap, this.cmReset});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new System.Drawing.Size(110, 70);
			//cmExtract
			this.cmExtract.Name = "cmExtract";
			this.cmExtract.Size = new System.Drawing.Size(109, 22);
			this.cmExtract.Text = "Extract";
			this.cmExtract.Click += new EventHandler(this.cmExtract_Click);
			//cmSwap
			this.cmSwap.Name = "cmSwap";
			this.cmSwap.Size = new System.Drawing.Size(109, 22);
			this.cmSwap.Text = "Swap";
			this.cmSwap.Click += new EventHandler(this.cmSwap_Click);
			//cmReset
			this.cmReset.Name = "cmReset";
			this.cmReset.Size = new System.Drawing.Size(109, 22);
			this.cmReset.Text = "Reset";
			this.cmReset.Visible = false;
			this.cmReset.Click += new EventHandler(this.cmReset_Click);
			
			//gbLog
			this.gbLog.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
			this.gbLog.Controls.Add(this.cbResizeLog);
			this.gbLog.Controls.Add(this.btnCopyLog);
			this.gbLog.Controls.Add(this.rtbLog);
			this.gbLog.Controls.Add(this.btnClearLog);
			this.gbLog.Location = new System.Drawing.Point(5, 430);
			this.gbLog.Name = "gbLog";
			this.gbLog.Size = new System.Drawing.Size(632, 117);
			this.gbLog.TabIndex = 5;
			this.gbLog.TabStop = false;
			this.gbLog.Text = "Log";
			//cbResizeLog
			this.cbResizeLog.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.cbResizeLog.AutoSize = true;
			this.cbResizeLog.Location = new System.Drawing.Point(527, 45);
			this.cbResizeLog.Name = "cbResizeLog";
			this.cbResizeLog.Size = new System.Drawing.Size(58, 19);
			this.cbResizeLog.TabIndex = 5;
			this.cbResizeLog.Text = "Resize";
			this.cbResizeLog.UseVisualStyleBackColor = true;
			this.cbResizeLog.CheckedChanged += new System.EventHandler(this.cbResizeLog_CheckedChanged);
			//btnCopyLog
			this.btnCopyLog.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.btnCopyLog.Location = new System.Drawing.Point(491, 14);
			this.btnCopyLog.Name = "btnCopyLog";
			this.btnCopyLog.Size = new System.Drawing.Size(63, 25);
			this.btnCopyLog.TabIndex = 4;
			this.btnCopyLog.Text = "Copy";
			this.btnCopyLog.UseVisualStyleBackColor = true;
			this.btnCopyLog.Click += new System.EventHandler(this.btnCopyLog_Click);
			
			//gbFileList
			this.gbFileList.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
			this.gbFileList.Controls.Add(this.gbSwapDir);
			this.gbFileList.Controls.Add(this.gbShow);
			this.gbFileList.Controls.Add(this.btnUpdateDB);
			this.gbFileList.Controls.Add(this.gbDecompression);
			this.gbFileList.Controls.Add(this.gbFilter);
			this.gbFileList.Controls.Add(this.gbSelect);
			this.gbFileList.Controls.Add(this.gbDecryption);
			this.gbFileList.Controls.Add(this.lvFiles);
			this.gbFileList.Location = new System.Drawing.Point(5, 36);
			this.gbFileList.Name = "gbFileList";
			this.gbFileList.Size = new System.Drawing.Size(632, 394);
			this.gbFileList.TabIndex = 6;
			this.gbFileList.TabStop = false;
			this.gbFileList.Text = "File list";
			
			//gbSwapDir
			this.gbSwapDir.Controls.Add(this.tbSwapDir);
			this.gbSwapDir.Location = new System.Drawing.Point(485, 281);
			this.gbSwapDir.Name = "gbSwapDir";
			this.gbSwapDir.Size = new System.Drawing.Size(140, 51);
			this.gbSwapDir.TabIndex = 15;
			this.gbSwapDir.TabStop = false;
			this.gbSwapDir.Text = "Swaps Folder";
			//tbSwapDir
			this.tbSwapDir.Location = new System.Drawing.Point(6, 18);
			this.tbSwapDir.Name = "tbSwapDir";
			this.tbSwapDir.Size = new System.Drawing.Size(128, 23);
			this.tbSwapDir.TabIndex = 0;
			this.tbSwapDir.Text = "mods\\";
			
			//gbShow
			this.gbShow.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.gbShow.Controls.Add(this.cbShowFilter);
			this.gbShow.Location = new System.Drawing.Point(485, 69);
			this.gbShow.Name = "gbShow";
			this.gbShow.Size = new System.Drawing.Size(140, 51);
			this.gbShow.TabIndex = 11;
			this.gbShow.TabStop = false;
			this.gbShow.Text = "Show";
			//cbShowFilter
			this.cbShowFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbShowFilter.FormattingEnabled = true;
			this.cbShowFilter.Items.AddRange(new object[] { "All", "Selected", "Swaps", "Unknown", "Unused" });
			this.cbShowFilter.Location = new System.Drawing.Point(6, 18);
			this.cbShowFilter.Name = "cbShowFilter";
			this.cbShowFilter.Size = new System.Drawing.Size(128, 23);
			this.cbShowFilter.TabIndex = 4;
			this.cbShowFilter.SelectionChangeCommitted += new System.EventHandler(this.cbShowFilter_SelectionChangeCommitted);
			
			//btnUpdateDB
			this.btnUpdateDB.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.btnUpdateDB.Location = new System.Drawing.Point(517, 337);
			this.btnUpdateDB.Name = "btnUpdateDB";
			this.btnUpdateDB.Size = new System.Drawing.Size(75, 25);
			this.btnUpdateDB.TabIndex = 1;
			this.btnUpdateDB.Text = "Update DB";
			this.btnUpdateDB.UseVisualStyleBackColor = true;
			this.btnUpdateDB.Click += new System.EventHandler(this.btnUpdateDB_Click);
			
			//gbDecompression
			this.gbDecompression.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.gbDecompression.Controls.Add(this.cbDisableDecompression);
			this.gbDecompression.Controls.Add(this.cbForceDecompression);
			this.gbDecompression.Location = new System.Drawing.Point(485, 228);
			this.gbDecompression.Name = "gbDecompression";
			this.gbDecompression.Size = new System.Drawing.Size(140, 51);
			this.gbDecompression.TabIndex = 10;
			this.gbDecompression.TabStop = false;
			this.gbDecompression.Text = "Decompression";
			
			//cbDisableDecompression
			this.cbDisableDecompression.AutoSize = true;
			this.cbDisableDecompression.Location = new System.Drawing.Point(71, 21);
			this.cbDisableDecompression.Name = "cbDisableDecompression";
			this.cbDisableDecompression.Size = new System.Drawing.Size(64, 19);
			this.cbDisableDecompression.TabIndex = 1;
			this.cbDisableDecompression.Text = "Disable";
			this.cbDisableDecompression.UseVisualStyleBackColor = true;
			this.cbDisableDecompression.CheckedChanged += new System.EventHandler(this.cbDisableDecompression_CheckedChanged);
			//cbForceDecompression
			this.cbForceDecompression.AutoSize = true;
			this.cbForceDecompression.Location = new System.Drawing.Point(11, 21);
			this.cbForceDecompression.Name = "cbForceDecompression";
			this.cbForceDecompression.Size = new System.Drawing.Size(55, 19);
			this.cbForceDecompression.TabIndex = 0;
			this.cbForceDecompression.Text = "Force";
			this.cbForceDecompression.UseVisualStyleBackColor = true;
			this.cbForceDecompression.CheckedChanged += new System.EventHandler(this.cbForceDecompression_CheckedChanged);

			//gbFilter
			this.gbFilter.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.gbFilter.Controls.Add(this.tbFilter);
			this.gbFilter.Location = new System.Drawing.Point(485, 122);
			this.gbFilter.Name = "gbFilter";
			this.gbFilter.Size = new System.Drawing.Size(140, 51);
			this.gbFilter.TabIndex = 10;
			this.gbFilter.TabStop = false;
			this.gbFilter.Text = "Quick Filter";
			//tbFilter
			this.tbFilter.Location = new System.Drawing.Point(6, 18);
			this.tbFilter.Name = "tbFilter";
			this.tbFilter.Size = new System.Drawing.Size(128, 23);
			this.tbFilter.TabIndex = 10;
			this.tbFilter.TextChanged += new System.EventHandler(this.tbFilter_TextChanged);
			
			//gbSelect
			this.gbSelect.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.gbSelect.Controls.Add(this.btnSelectAll);
			this.gbSelect.Controls.Add(this.btnSelectNone);
			this.gbSelect.Location = new System.Drawing.Point(485, 16);
			this.gbSelect.Name = "gbSelect";
			this.gbSelect.Size = new System.Drawing.Size(140, 51);
			this.gbSelect.TabIndex = 10;
			this.gbSelect.TabStop = false;
			this.gbSelect.Text = "Selected: 0/0";
			//btnSelectAll
			this.btnSelectAll.Location = new System.Drawing.Point(6, 17);
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.Size = new System.Drawing.Size(63, 25);
			this.btnSelectAll.TabIndex = 5;
			this.btnSelectAll.Text = "All";
			this.btnSelectAll.UseVisualStyleBackColor = true;
			this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
			//btnSelectNone
			this.btnSelectNone.Location = new System.Drawing.Point(71, 17);
			this.btnSelectNone.Name = "btnSelectNone";
			this.btnSelectNone.Size = new System.Drawing.Size(63, 25);
			this.btnSelectNone.TabIndex = 6;
			this.btnSelectNone.Text = "None";
			this.btnSelectNone.UseVisualStyleBackColor = true;
			this.btnSelectNone.Click += new System.EventHandler(this.btnSelectNone_Click);
			
			//gbDecryption
			this.gbDecryption.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.gbDecryption.Controls.Add(this.cbDisableDecryption);
			this.gbDecryption.Controls.Add(this.cbForceDecryption);
			this.gbDecryption.Location = new System.Drawing.Point(485, 175);
			this.gbDecryption.Name = "gbDecryption";
			this.gbDecryption.Size = new System.Drawing.Size(140, 51);
			this.gbDecryption.TabIndex = 10;
			this.gbDecryption.TabStop = false;
			this.gbDecryption.Text = "Decryption";
			
			//cbDisableDecryption
			this.cbDisableDecryption.AutoSize = true;
			this.cbDisableDecryption.Location = new System.Drawing.Point(71, 21);
			this.cbDisableDecryption.Name = "cbDisableDecryption";
			this.cbDisableDecryption.Size = new System.Drawing.Size(64, 19);
			this.cbDisableDecryption.TabIndex = 1;
			this.cbDisableDecryption.Text = "Disable";
			this.cbDisableDecryption.UseVisualStyleBackColor = true;
			this.cbDisableDecryption.CheckedChanged += new System.EventHandler(this.cbDisableDecryption_CheckedChanged);
			//cbForceDecryption
			this.cbForceDecryption.AutoSize = true;
			this.cbForceDecryption.Location = new System.Drawing.Point(11, 21);
			this.cbForceDecryption.Name = "cbForceDecryption";
			this.cbForceDecryption.Size = new System.Drawing.Size(55, 19);
			this.cbForceDecryption.TabIndex = 0;
			this.cbForceDecryption.Text = "Force";
			this.cbForceDecryption.UseVisualStyleBackColor = true;
			this.cbForceDecryption.CheckedChanged += new System.EventHandler(this.cbForceDecryption_CheckedChanged);
			
			//tbExtractPath
			this.tbExtractPath.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
						| AnchorStyles.Right)));
			this.tbExtractPath.Location = new System.Drawing.Point(190, 7);
			this.tbExtractPath.Name = "tbExtractPath";
			this.tbExtractPath.Size = new System.Drawing.Size(420, 23);
			this.tbExtractPath.TabIndex = 8;
			
			//btnExtractSelected
			this.btnExtractSelected.Enabled = false;
			this.btnExtractSelected.Location = new System.Drawing.Point(84, 6);
			this.btnExtractSelected.Name = "btnExtractSelected";
			this.btnExtractSelected.Size = new System.Drawing.Size(104, 25);
			this.btnExtractSelected.TabIndex = 7;
			this.btnExtractSelected.Text = "Extract Selected";
			this.btnExtractSelected.UseVisualStyleBackColor = true;
			this.btnExtractSelected.Click += new System.EventHandler(this.btnExtractSelected_Click);
			
			//btnChangeDir
			this.btnChangeDir.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.btnChangeDir.Enabled = false;
			this.btnChangeDir.Location = new System.Drawing.Point(612, 6);
			this.btnChangeDir.Name = "btnChangeDir";
			this.btnChangeDir.Size = new System.Drawing.Size(25, 25);
			this.btnChangeDir.TabIndex = 9;
			this.btnChangeDir.Text = "...";
			this.btnChangeDir.UseVisualStyleBackColor = true;
			this.btnChangeDir.Click += new System.EventHandler(this.btnChangeDir_Click);
			
			//pbExtract
			this.pbExtract.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
						| AnchorStyles.Right)));
			this.pbExtract.Location = new System.Drawing.Point(190, 27);
			this.pbExtract.Name = "pbExtract";
			this.pbExtract.Size = new System.Drawing.Size(420, 3);
			this.pbExtract.TabIndex = 10;
			this.pbExtract.Visible = false;

			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(642, 551);
			this.Controls.Add(this.pbExtract);
			this.Controls.Add(this.btnChangeDir);
			this.Controls.Add(this.btnExtractSelected);
			this.Controls.Add(this.tbExtractPath);
			this.Controls.Add(this.gbFileList);
			this.Controls.Add(this.gbLog);
			this.Controls.Add(this.btnOpen);
			this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Archive Tool 1.2.1";
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
			contextMenuStrip.ResumeLayout(false);
			gbLog.ResumeLayout(false);
			gbLog.PerformLayout();
			gbFileList.ResumeLayout(false);
			gbSwapDir.ResumeLayout(false);
			gbSwapDir.PerformLayout();
			gbShow.ResumeLayout(false);
			gbDecompression.ResumeLayout(false);
			gbDecompression.PerformLayout();
			gbFilter.ResumeLayout(false);
			gbFilter.PerformLayout();
			gbSelect.ResumeLayout(false);
			gbDecryption.ResumeLayout(false);
			gbDecryption.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
