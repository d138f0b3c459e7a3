using System.Drawing;
using System.Windows.Forms;
using ZenriVel.CommonControls;

namespace ZenriVel.Sequencer;

partial class FormPaletteManagement
{
	private System.ComponentModel.IContainer components = null;

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}

		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPaletteManagement));
		labelInfo = new Label();
		buttonCancel = new Button();
		buttonRename = new Button();
		buttonDelete = new Button();
		buttonCopy = new Button();
		tableLayoutPanelMain = new TableLayoutPanel();
		tableLayoutPanelList = new TableLayoutPanel();
		flowLayoutPanelMove = new FlowLayoutPanel();
		buttonUp = new Button();
		buttonDown = new Button();
		buttonSort = new Button();
		listBoxPalette = new ListBox_Palette();
		tableLayoutPanelButtons = new TableLayoutPanel();
		buttonSave = new Button();
		tableLayoutPanelBottom = new TableLayoutPanel();
		buttonOK = new Button();
		buttonCreate = new Button();
		tableLayoutPanelMain.SuspendLayout();
		tableLayoutPanelList.SuspendLayout();
		flowLayoutPanelMove.SuspendLayout();
		tableLayoutPanelButtons.SuspendLayout();
		tableLayoutPanelBottom.SuspendLayout();
		SuspendLayout();
		// 
		// labelInfo
		// 
		labelInfo.AutoSize = true;
		labelInfo.Dock = DockStyle.Top;
		labelInfo.Location = new Point(10, 10);
		labelInfo.Margin = new Padding(10);
		labelInfo.Name = "labelInfo";
		labelInfo.Size = new Size(524, 30);
		labelInfo.TabIndex = 0;
		labelInfo.Text = "Select a palette to use or manage the saved palettes.";
		// 
		// buttonCancel
		// 
		buttonCancel.Anchor = AnchorStyles.Right;
		buttonCancel.DialogResult = DialogResult.Cancel;
		buttonCancel.Location = new Point(118, 10);
		buttonCancel.Margin = new Padding(3, 10, 25, 10);
		buttonCancel.Name = "buttonCancel";
		buttonCancel.Size = new Size(87, 27);
		buttonCancel.TabIndex = 2;
		buttonCancel.Text = "Close";
		buttonCancel.UseVisualStyleBackColor = true;
		// 
		// buttonRename
		// 
		buttonRename.Location = new Point(6, 45);
		buttonRename.Margin = new Padding(6);
		buttonRename.Name = "buttonRename";
		buttonRename.Size = new Size(108, 27);
		buttonRename.TabIndex = 0;
		buttonRename.Text = "Rename";
		buttonRename.UseVisualStyleBackColor = true;
		buttonRename.Click += buttonRename_Click;
		// 
		// buttonDelete
		// 
		buttonDelete.Location = new Point(6, 84);
		buttonDelete.Margin = new Padding(6);
		buttonDelete.Name = "buttonDelete";
		buttonDelete.Size = new Size(108, 27);
		buttonDelete.TabIndex = 1;
		buttonDelete.Text = "Delete";
		buttonDelete.UseVisualStyleBackColor = true;
		buttonDelete.Click += buttonDelete_Click;
		// 
		// buttonCopy
		// 
		buttonCopy.Location = new Point(6, 123);
		buttonCopy.Margin = new Padding(6);
		buttonCopy.Name = "buttonCopy";
		buttonCopy.Size = new Size(108, 27);
		buttonCopy.TabIndex = 2;
		buttonCopy.Text = "Copy";
		buttonCopy.UseVisualStyleBackColor = true;
		buttonCopy.Click += buttonCopy_Click;
		// 
		// tableLayoutPanelMain
		// 
		tableLayoutPanelMain.ColumnCount = 1;
		tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
		tableLayoutPanelMain.Controls.Add(labelInfo, 0, 0);
		tableLayoutPanelMain.Controls.Add(tableLayoutPanelList, 0, 1);
		tableLayoutPanelMain.Controls.Add(tableLayoutPanelBottom, 0, 2);
		tableLayoutPanelMain.Dock = DockStyle.Fill;
		tableLayoutPanelMain.Location = new Point(0, 0);
		tableLayoutPanelMain.Name = "tableLayoutPanelMain";
		tableLayoutPanelMain.RowCount = 3;
		tableLayoutPanelMain.RowStyles.Add(new RowStyle());
		tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
		tableLayoutPanelMain.RowStyles.Add(new RowStyle());
		tableLayoutPanelMain.Size = new Size(544, 311);
		tableLayoutPanelMain.TabIndex = 0;
		// 
		// tableLayoutPanelList
		// 
		tableLayoutPanelList.ColumnCount = 3;
		tableLayoutPanelList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
		tableLayoutPanelList.ColumnStyles.Add(new ColumnStyle());
		tableLayoutPanelList.ColumnStyles.Add(new ColumnStyle());
		tableLayoutPanelList.Controls.Add(flowLayoutPanelMove, 1, 0);
		tableLayoutPanelList.Controls.Add(listBoxPalette, 0, 0);
		tableLayoutPanelList.Controls.Add(tableLayoutPanelButtons, 2, 0);
		tableLayoutPanelList.Dock = DockStyle.Fill;
		tableLayoutPanelList.Location = new Point(3, 53);
		tableLayoutPanelList.Name = "tableLayoutPanelList";
		tableLayoutPanelList.RowCount = 1;
		tableLayoutPanelList.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
		tableLayoutPanelList.Size = new Size(538, 202);
		tableLayoutPanelList.TabIndex = 1;
		// 
		// flowLayoutPanelMove
		// 
		flowLayoutPanelMove.AutoSize = true;
		flowLayoutPanelMove.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		flowLayoutPanelMove.Controls.Add(buttonUp);
		flowLayoutPanelMove.Controls.Add(buttonDown);
		flowLayoutPanelMove.Controls.Add(buttonSort);
		flowLayoutPanelMove.Dock = DockStyle.Top;
		flowLayoutPanelMove.FlowDirection = FlowDirection.TopDown;
		flowLayoutPanelMove.Location = new Point(380, 3);
		flowLayoutPanelMove.Name = "flowLayoutPanelMove";
		flowLayoutPanelMove.Size = new Size(29, 120);
		flowLayoutPanelMove.TabIndex = 17;
		flowLayoutPanelMove.WrapContents = false;
		// 
		// buttonUp
		// 
		buttonUp.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		buttonUp.Image = Properties.Resources.UpArrow;
		buttonUp.Location = new Point(3, 7);
		buttonUp.Margin = new Padding(3, 7, 3, 3);
		buttonUp.Name = "buttonUp";
		buttonUp.Size = new Size(23, 29);
		buttonUp.TabIndex = 16;
		buttonUp.UseVisualStyleBackColor = true;
		buttonUp.Click += buttonUp_Click;
		// 
		// buttonDown
		// 
		buttonDown.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		buttonDown.Image = Properties.Resources.DownArrow;
		buttonDown.Location = new Point(3, 51);
		buttonDown.Margin = new Padding(3, 12, 3, 3);
		buttonDown.Name = "buttonDown";
		buttonDown.Size = new Size(23, 29);
		buttonDown.TabIndex = 17;
		buttonDown.UseVisualStyleBackColor = true;
		buttonDown.Click += buttonDown_Click;
		// 
		// buttonSort
		// 
		buttonSort.AutoSize = true;
		buttonSort.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		buttonSort.Image = Properties.Resources.SortHS;
		buttonSort.Location = new Point(3, 95);
		buttonSort.Margin = new Padding(3, 12, 3, 3);
		buttonSort.Name = "buttonSort";
		buttonSort.Size = new Size(22, 22);
		buttonSort.TabIndex = 18;
		buttonSort.UseVisualStyleBackColor = true;
		buttonSort.Click += buttonSort_Click;
		// 
		// listBoxPalette
		// 
		listBoxPalette.Dock = DockStyle.Fill;
		listBoxPalette.DrawMode = DrawMode.OwnerDrawFixed;
		listBoxPalette.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
		listBoxPalette.FormattingEnabled = true;
		listBoxPalette.ItemHeight = 24;
		listBoxPalette.Location = new Point(10, 0);
		listBoxPalette.Margin = new Padding(10, 0, 3, 0);
		listBoxPalette.Name = "listBoxPalette";
		listBoxPalette.Size = new Size(364, 202);
		listBoxPalette.TabIndex = 0;
		listBoxPalette.DoubleClick += buttonSelect_Click;
		// 
		// tableLayoutPanelButtons
		// 
		tableLayoutPanelButtons.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		tableLayoutPanelButtons.AutoSize = true;
		tableLayoutPanelButtons.ColumnCount = 1;
		tableLayoutPanelButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
		tableLayoutPanelButtons.Controls.Add(buttonRename, 0, 1);
		tableLayoutPanelButtons.Controls.Add(buttonCopy, 0, 3);
		tableLayoutPanelButtons.Controls.Add(buttonDelete, 0, 2);
		tableLayoutPanelButtons.Controls.Add(buttonSave, 0, 0);
		tableLayoutPanelButtons.Controls.Add(buttonCreate, 0, 4);
		tableLayoutPanelButtons.Location = new Point(415, 3);
		tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
		tableLayoutPanelButtons.RowCount = 5;
		tableLayoutPanelButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
		tableLayoutPanelButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
		tableLayoutPanelButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
		tableLayoutPanelButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
		tableLayoutPanelButtons.RowStyles.Add(new RowStyle());
		tableLayoutPanelButtons.Size = new Size(120, 189);
		tableLayoutPanelButtons.TabIndex = 1;
		// 
		// buttonSave
		// 
		buttonSave.Location = new Point(6, 6);
		buttonSave.Margin = new Padding(6);
		buttonSave.Name = "buttonSave";
		buttonSave.Size = new Size(108, 27);
		buttonSave.TabIndex = 4;
		buttonSave.Text = "Save Current";
		buttonSave.UseVisualStyleBackColor = true;
		buttonSave.Click += buttonSave_Click;
		// 
		// tableLayoutPanelBottom
		// 
		tableLayoutPanelBottom.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		tableLayoutPanelBottom.AutoSize = true;
		tableLayoutPanelBottom.ColumnCount = 2;
		tableLayoutPanelBottom.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
		tableLayoutPanelBottom.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
		tableLayoutPanelBottom.Controls.Add(buttonCancel, 1, 0);
		tableLayoutPanelBottom.Controls.Add(buttonOK, 0, 0);
		tableLayoutPanelBottom.Location = new Point(311, 261);
		tableLayoutPanelBottom.Name = "tableLayoutPanelBottom";
		tableLayoutPanelBottom.RowCount = 1;
		tableLayoutPanelBottom.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
		tableLayoutPanelBottom.Size = new Size(230, 47);
		tableLayoutPanelBottom.TabIndex = 3;
		// 
		// buttonOK
		// 
		buttonOK.DialogResult = DialogResult.OK;
		buttonOK.Location = new Point(3, 10);
		buttonOK.Margin = new Padding(3, 10, 25, 10);
		buttonOK.Name = "buttonOK";
		buttonOK.Size = new Size(87, 27);
		buttonOK.TabIndex = 3;
		buttonOK.Text = "OK";
		buttonOK.UseVisualStyleBackColor = true;
		// 
		// buttonCreate
		// 
		buttonCreate.Location = new Point(3, 159);
		buttonCreate.Name = "buttonCreate";
		buttonCreate.Size = new Size(108, 27);
		buttonCreate.TabIndex = 5;
		buttonCreate.Text = "From Clipboard";
		buttonCreate.UseVisualStyleBackColor = true;
		buttonCreate.Click += buttonCreate_Click;
		// 
		// FormPaletteManagement
		// 
		AcceptButton = buttonOK;
		AutoScaleDimensions = new SizeF(7F, 15F);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(544, 311);
		Controls.Add(tableLayoutPanelMain);
		Icon = (Icon)resources.GetObject("$this.Icon");
		MaximizeBox = false;
		MinimizeBox = false;
		MinimumSize = new Size(560, 350);
		Name = "FormPaletteManagement";
		ShowIcon = false;
		ShowInTaskbar = false;
		Text = "Palettes";
		Load += FormPaletteManagement_Load;
		tableLayoutPanelMain.ResumeLayout(false);
		tableLayoutPanelMain.PerformLayout();
		tableLayoutPanelList.ResumeLayout(false);
		tableLayoutPanelList.PerformLayout();
		flowLayoutPanelMove.ResumeLayout(false);
		flowLayoutPanelMove.PerformLayout();
		tableLayoutPanelButtons.ResumeLayout(false);
		tableLayoutPanelBottom.ResumeLayout(false);
		ResumeLayout(false);
	}

	private Label labelInfo;
	private Button buttonCancel;
	private Button buttonRename;
	private Button buttonDelete;
	private Button buttonCopy;
	private ListBox_Palette listBoxPalette;
	private TableLayoutPanel tableLayoutPanelMain;
	private TableLayoutPanel tableLayoutPanelList;
	private TableLayoutPanel tableLayoutPanelButtons;
	private Button buttonOK;
	private Button buttonSave;
	private TableLayoutPanel tableLayoutPanelBottom;
	private FlowLayoutPanel flowLayoutPanelMove;
	private Button buttonUp;
	private Button buttonDown;
	private Button buttonSort;
	private Button buttonCreate;
}
