/*
 * Runs a modal dialog listing the grid views found in an imported sequence in a sorted checked
 * list, and lets the user choose which ones to keep and, optionally, name a grid view for Pixel
 * Editor props. The caller fills the list with LoadGridViews before showing the dialog. After the
 * user presses OK, the caller reads SelectedViews and PixelEditorGridView.
 */
using ZenriVel.CommonControls;
using ZenriVel.Sequence;

namespace ZenriVel.Sequencer;

[System.Reflection.Obfuscation(Exclude = false, Feature = "preset(maximum)")]
public class FormUpgradeFileGroupsAndTracks : FormBaseSequencer
{
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.CheckedListBox checkedListBoxGridViews;
    private System.Windows.Forms.CheckBox checkBoxAllGridViews;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPixelEditor;
    private System.Windows.Forms.CheckBox checkBoxPixelEditor;
    private System.Windows.Forms.TextBox textBoxPixelEditor;

    public FormUpgradeFileGroupsAndTracks()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Lazily filters to checked items, so each enumeration reflects the check state at that
    /// moment.
    /// </summary>
    public IEnumerable<GridView> SelectedViews => checkedListBoxGridViews.CheckedItems
                                                                         .OfType<GridView>();


    /// <summary>
    /// Toggling the panel enables or disables both the checkbox and the text box together.
    /// </summary>
    public bool PixelEditorSectionEnabled
    {
        get => tableLayoutPanelPixelEditor.Enabled;
        set => tableLayoutPanelPixelEditor.Enabled = value;
    }

    /// <summary>
    /// Returns null when unchecked; otherwise the trimmed text, which is empty if the box holds
    /// only spaces.
    /// </summary>
    public string PixelEditorGridView => 
        checkBoxPixelEditor.Checked ? textBoxPixelEditor.Text.Trim() : null;


    /// <summary>
    /// Appends every view as checked, to match the default state of the select-all box. The list is
    /// sorted, so display order follows each item's text rather than input order.
    /// </summary>
    public void LoadGridViews(IEnumerable<GridView> views)
    {
        checkedListBoxGridViews.SuspendLayout();
        foreach (var view in views)
        {
            checkedListBoxGridViews.Items.Add(view, true);
        }
        checkedListBoxGridViews.ResumeLayout();
    }


    /// <summary>
    /// Sets every list item to the select-all box's new state.
    /// </summary>
    private void CheckBoxAllGridViews_CheckedChanged(object sender, EventArgs e)
    {
        FormUtils.CheckAll(checkedListBoxGridViews, checkBoxAllGridViews.Checked);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
        tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        label2 = new System.Windows.Forms.Label();
        checkedListBoxGridViews = new System.Windows.Forms.CheckedListBox();
        checkBoxAllGridViews = new System.Windows.Forms.CheckBox();
        tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
        buttonOK = new System.Windows.Forms.Button();
        buttonCancel = new System.Windows.Forms.Button();
        tableLayoutPanelPixelEditor = new System.Windows.Forms.TableLayoutPanel();
        checkBoxPixelEditor = new System.Windows.Forms.CheckBox();
        textBoxPixelEditor = new System.Windows.Forms.TextBox();
        tableLayoutPanel1.SuspendLayout();
        tableLayoutPanel2.SuspendLayout();
        tableLayoutPanelPixelEditor.SuspendLayout();
        SuspendLayout();
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.ColumnCount = 1;
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        tableLayoutPanel1.Controls.Add(label2, 0, 0);
        tableLayoutPanel1.Controls.Add(checkedListBoxGridViews, 0, 2);
        tableLayoutPanel1.Controls.Add(checkBoxAllGridViews, 0, 1);
        tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 4);
        tableLayoutPanel1.Controls.Add(tableLayoutPanelPixelEditor, 0, 3);
        tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 5;
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel1.Size = new System.Drawing.Size(378, 385);
        tableLayoutPanel1.TabIndex = 0;
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.Location = new System.Drawing.Point(17, 17);
        label2.Margin = new System.Windows.Forms.Padding(17, 17, 17, 9);
        label2.Name = "label2";
        label2.Size = new System.Drawing.Size(334, 45);
        label2.TabIndex = 0;
        label2.Text = "The following tracks were found in the sequence being imported. These can be converted to S5 grid views. Check the ones you want added to the sequence.";
        // 
        // checkedListBoxGridViews
        // 
        checkedListBoxGridViews.CheckOnClick = true;
        checkedListBoxGridViews.Dock = System.Windows.Forms.DockStyle.Fill;
        checkedListBoxGridViews.FormattingEnabled = true;
        checkedListBoxGridViews.Location = new System.Drawing.Point(12, 97);
        checkedListBoxGridViews.Margin = new System.Windows.Forms.Padding(12, 3, 12, 3);
        checkedListBoxGridViews.Name = "checkedListBoxGridViews";
        checkedListBoxGridViews.Size = new System.Drawing.Size(354, 187);
        checkedListBoxGridViews.Sorted = true;
        checkedListBoxGridViews.TabIndex = 2;
        // 
        // checkBoxAllGridViews
        // 
        checkBoxAllGridViews.AutoSize = true;
        checkBoxAllGridViews.Checked = true;
        checkBoxAllGridViews.CheckState = System.Windows.Forms.CheckState.Checked;
        checkBoxAllGridViews.Location = new System.Drawing.Point(15, 73);
        checkBoxAllGridViews.Margin = new System.Windows.Forms.Padding(15, 2, 2, 2);
        checkBoxAllGridViews.Name = "checkBoxAllGridViews";
        checkBoxAllGridViews.Size = new System.Drawing.Size(164, 19);
        checkBoxAllGridViews.TabIndex = 1;
        checkBoxAllGridViews.Text = "Select all tracks/grid views";
        checkBoxAllGridViews.UseVisualStyleBackColor = true;
        checkBoxAllGridViews.CheckedChanged += CheckBoxAllGridViews_CheckedChanged;
        // 
        // tableLayoutPanel2
        // 
        tableLayoutPanel2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        tableLayoutPanel2.AutoSize = true;
        tableLayoutPanel2.ColumnCount = 2;
        tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        tableLayoutPanel2.Controls.Add(buttonOK, 0, 0);
        tableLayoutPanel2.Controls.Add(buttonCancel, 1, 0);
        tableLayoutPanel2.Location = new System.Drawing.Point(133, 321);
        tableLayoutPanel2.Name = "tableLayoutPanel2";
        tableLayoutPanel2.RowCount = 1;
        tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel2.Size = new System.Drawing.Size(242, 61);
        tableLayoutPanel2.TabIndex = 3;
        // 
        // buttonOK
        // 
        buttonOK.Anchor = System.Windows.Forms.AnchorStyles.None;
        buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        buttonOK.Location = new System.Drawing.Point(17, 17);
        buttonOK.Margin = new System.Windows.Forms.Padding(17);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new System.Drawing.Size(87, 27);
        buttonOK.TabIndex = 0;
        buttonOK.Text = "OK";
        buttonOK.UseVisualStyleBackColor = true;
        // 
        // buttonCancel
        // 
        buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
        buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        buttonCancel.Location = new System.Drawing.Point(138, 17);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new System.Drawing.Size(87, 27);
        buttonCancel.TabIndex = 1;
        buttonCancel.Text = "Cancel";
        buttonCancel.UseVisualStyleBackColor = true;
        // 
        // tableLayoutPanelPixelEditor
        // 
        tableLayoutPanelPixelEditor.AutoSize = true;
        tableLayoutPanelPixelEditor.ColumnCount = 2;
        tableLayoutPanelPixelEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanelPixelEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanelPixelEditor.Controls.Add(checkBoxPixelEditor, 0, 0);
        tableLayoutPanelPixelEditor.Controls.Add(textBoxPixelEditor, 1, 0);
        tableLayoutPanelPixelEditor.Location = new System.Drawing.Point(12, 290);
        tableLayoutPanelPixelEditor.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
        tableLayoutPanelPixelEditor.Name = "tableLayoutPanelPixelEditor";
        tableLayoutPanelPixelEditor.RowCount = 1;
        tableLayoutPanelPixelEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanelPixelEditor.Size = new System.Drawing.Size(323, 25);
        tableLayoutPanelPixelEditor.TabIndex = 4;
        // 
        // checkBoxPixelEditor
        // 
        checkBoxPixelEditor.AutoSize = true;
        checkBoxPixelEditor.Checked = true;
        checkBoxPixelEditor.CheckState = System.Windows.Forms.CheckState.Checked;
        checkBoxPixelEditor.Location = new System.Drawing.Point(3, 3);
        checkBoxPixelEditor.Name = "checkBoxPixelEditor";
        checkBoxPixelEditor.Size = new System.Drawing.Size(217, 19);
        checkBoxPixelEditor.TabIndex = 0;
        checkBoxPixelEditor.Text = "Load Pixel Editor props to grid view: ";
        checkBoxPixelEditor.UseVisualStyleBackColor = true;
        // 
        // textBoxPixelEditor
        // 
        textBoxPixelEditor.Location = new System.Drawing.Point(223, 0);
        textBoxPixelEditor.Margin = new System.Windows.Forms.Padding(0);
        textBoxPixelEditor.Name = "textBoxPixelEditor";
        textBoxPixelEditor.Size = new System.Drawing.Size(100, 23);
        textBoxPixelEditor.TabIndex = 1;
        textBoxPixelEditor.Text = "Pixel Editor";
        // 
        // FormLoadFileGroupsAndTracks
        // 
        AcceptButton = buttonOK;
        AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        CancelButton = buttonCancel;
        ClientSize = new System.Drawing.Size(378, 385);
        ControlBox = false;
        Controls.Add(tableLayoutPanel1);
        MinimizeBox = false;
        Name = "FormLoadFileGroupsAndTracks";
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = "Import Tracks";
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        tableLayoutPanel2.ResumeLayout(false);
        tableLayoutPanelPixelEditor.ResumeLayout(false);
        tableLayoutPanelPixelEditor.PerformLayout();
        ResumeLayout(false);
    }


    #endregion
}
