namespace ZenriVel.Sequencer;

partial class FormKeyboardPreferences
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        label1 = new System.Windows.Forms.Label();
        comboBoxMaps = new System.Windows.Forms.ComboBox();
        buttonNewMap = new System.Windows.Forms.Button();
        buttonDeleteMap = new System.Windows.Forms.Button();
        buttonImport = new System.Windows.Forms.Button();
        checkBoxIncludeDefaults = new System.Windows.Forms.CheckBox();
        listViewKeys = new System.Windows.Forms.ListView();
        label2 = new System.Windows.Forms.Label();
        comboBoxAction = new System.Windows.Forms.ComboBox();
        label3 = new System.Windows.Forms.Label();
        textBoxKey = new System.Windows.Forms.TextBox();
        buttonAddKey = new System.Windows.Forms.Button();
        buttonRemoveKey = new System.Windows.Forms.Button();
        buttonOK = new System.Windows.Forms.Button();
        SuspendLayout();
        // label1
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(12, 16);
        label1.Name = "label1";
        label1.Text = "Keyboard map:";
        // comboBoxMaps
        comboBoxMaps.Location = new System.Drawing.Point(112, 12);
        comboBoxMaps.Name = "comboBoxMaps";
        comboBoxMaps.Size = new System.Drawing.Size(250, 23);
        comboBoxMaps.TabIndex = 1;
        comboBoxMaps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        // buttonNewMap
        buttonNewMap.Location = new System.Drawing.Point(12, 43);
        buttonNewMap.Name = "buttonNewMap";
        buttonNewMap.Size = new System.Drawing.Size(90, 23);
        buttonNewMap.TabIndex = 2;
        buttonNewMap.Text = "New...";
        buttonNewMap.Location = new System.Drawing.Point(372, 12);
        // buttonDeleteMap
        buttonDeleteMap.Location = new System.Drawing.Point(12, 43);
        buttonDeleteMap.Name = "buttonDeleteMap";
        buttonDeleteMap.Size = new System.Drawing.Size(90, 23);
        buttonDeleteMap.TabIndex = 3;
        buttonDeleteMap.Text = "Delete";
        buttonDeleteMap.Location = new System.Drawing.Point(468, 12);
        // buttonImport
        buttonImport.Location = new System.Drawing.Point(12, 43);
        buttonImport.Name = "buttonImport";
        buttonImport.Size = new System.Drawing.Size(90, 23);
        buttonImport.TabIndex = 4;
        buttonImport.Text = "Import...";
        buttonImport.Location = new System.Drawing.Point(564, 12);
        // checkBoxIncludeDefaults
        checkBoxIncludeDefaults.Location = new System.Drawing.Point(12, 74);
        checkBoxIncludeDefaults.Name = "checkBoxIncludeDefaults";
        checkBoxIncludeDefaults.Size = new System.Drawing.Size(656, 23);
        checkBoxIncludeDefaults.TabIndex = 5;
        checkBoxIncludeDefaults.Text = "Keys not bound in this map keep their default actions";
        // listViewKeys
        listViewKeys.Location = new System.Drawing.Point(12, 105);
        listViewKeys.Name = "listViewKeys";
        listViewKeys.Size = new System.Drawing.Size(656, 300);
        listViewKeys.TabIndex = 6;
        listViewKeys.View = System.Windows.Forms.View.Details;
        listViewKeys.FullRowSelect = true;
        listViewKeys.HideSelection = false;
        // label2
        label2.AutoSize = true;
        label2.Location = new System.Drawing.Point(12, 417);
        label2.Name = "label2";
        label2.Text = "Action:";
        // comboBoxAction
        comboBoxAction.Location = new System.Drawing.Point(112, 413);
        comboBoxAction.Name = "comboBoxAction";
        comboBoxAction.Size = new System.Drawing.Size(250, 23);
        comboBoxAction.TabIndex = 8;
        comboBoxAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        // label3
        label3.AutoSize = true;
        label3.Location = new System.Drawing.Point(12, 448);
        label3.Name = "label3";
        label3.Text = "Key (press it):";
        // textBoxKey
        textBoxKey.Location = new System.Drawing.Point(112, 444);
        textBoxKey.Name = "textBoxKey";
        textBoxKey.Size = new System.Drawing.Size(250, 23);
        textBoxKey.TabIndex = 10;
        textBoxKey.ReadOnly = true;
        // buttonAddKey
        buttonAddKey.Location = new System.Drawing.Point(12, 475);
        buttonAddKey.Name = "buttonAddKey";
        buttonAddKey.Size = new System.Drawing.Size(120, 23);
        buttonAddKey.TabIndex = 11;
        buttonAddKey.Text = "Add Binding";
        buttonAddKey.Location = new System.Drawing.Point(372, 443);
        // buttonRemoveKey
        buttonRemoveKey.Location = new System.Drawing.Point(12, 475);
        buttonRemoveKey.Name = "buttonRemoveKey";
        buttonRemoveKey.Size = new System.Drawing.Size(120, 23);
        buttonRemoveKey.TabIndex = 12;
        buttonRemoveKey.Text = "Remove Selected";
        buttonRemoveKey.Location = new System.Drawing.Point(500, 443);
        // buttonOK
        buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        buttonOK.Location = new System.Drawing.Point(588, 481);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new System.Drawing.Size(80, 26);
        buttonOK.TabIndex = 13;
        buttonOK.Text = "Close";
        // FormKeyboardPreferences
        ClientSize = new System.Drawing.Size(680, 519);
        AcceptButton = buttonOK;
        Controls.Add(label1);
        Controls.Add(comboBoxMaps);
        Controls.Add(buttonNewMap);
        Controls.Add(buttonDeleteMap);
        Controls.Add(buttonImport);
        Controls.Add(checkBoxIncludeDefaults);
        Controls.Add(listViewKeys);
        Controls.Add(label2);
        Controls.Add(comboBoxAction);
        Controls.Add(label3);
        Controls.Add(textBoxKey);
        Controls.Add(buttonAddKey);
        Controls.Add(buttonRemoveKey);
        Controls.Add(buttonOK);
        Name = "FormKeyboardPreferences";
        Text = "Keyboard Preferences";
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox comboBoxMaps;
    private System.Windows.Forms.Button buttonNewMap;
    private System.Windows.Forms.Button buttonDeleteMap;
    private System.Windows.Forms.Button buttonImport;
    private System.Windows.Forms.CheckBox checkBoxIncludeDefaults;
    private System.Windows.Forms.ListView listViewKeys;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.ComboBox comboBoxAction;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TextBox textBoxKey;
    private System.Windows.Forms.Button buttonAddKey;
    private System.Windows.Forms.Button buttonRemoveKey;
    private System.Windows.Forms.Button buttonOK;
}
