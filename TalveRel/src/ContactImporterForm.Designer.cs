namespace TalveRel {
  partial class ContactImporterForm {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      System.Windows.Forms.DataGridViewCellStyle alternatingCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
      this.contactOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
      this.label1 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
      this.path = new System.Windows.Forms.TextBox();
      this.browse = new System.Windows.Forms.Button();
      this.ok = new System.Windows.Forms.Button();
      this.cancel = new System.Windows.Forms.Button();
      this.preview = new System.Windows.Forms.Button();
      this.label2 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
      this.encodingCombo = new System.Windows.Forms.ComboBox();
      this.xmlRadioButton = new System.Windows.Forms.RadioButton();
      this.csvRadioButton = new System.Windows.Forms.RadioButton();
      this.elementsToImport = new System.Windows.Forms.TextBox();
      this.label4 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
      this.label5 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
      this.separator = new System.Windows.Forms.TextBox();
      this.fieldMapGrid = new System.Windows.Forms.DataGridView();
      this.dataFields = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.fileFields = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.label6 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.skipFieldCombo = new System.Windows.Forms.ComboBox();
      this.importSkipNamedataRadio = new System.Windows.Forms.RadioButton();
      this.importSkipNameRadio = new System.Windows.Forms.RadioButton();
      this.importAllRadio = new System.Windows.Forms.RadioButton();
      ((System.ComponentModel.ISupportInitialize) (this.fieldMapGrid)).BeginInit();
      this.groupBox1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.SuspendLayout();
      //
      // contactOpenFileDialog
      //
      this.contactOpenFileDialog.Filter = "XML files|*.xml|CSV files|*.csv|All files|*.*";
      //
      // label1
      //
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(12, 26);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(23, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "&File";
      //
      // path
      //
      this.path.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.path.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
      this.path.Location = new System.Drawing.Point(41, 22);
      this.path.Name = "path";
      this.path.Size = new System.Drawing.Size(327, 20);
      this.path.TabIndex = 1;
      //
      // browse
      //
      this.browse.Location = new System.Drawing.Point(374, 21);
      this.browse.Name = "browse";
      this.browse.Size = new System.Drawing.Size(62, 23);
      this.browse.TabIndex = 2;
      this.browse.Text = "bro&wse";
      this.browse.UseVisualStyleBackColor = true;
      this.browse.Click += new System.EventHandler(this.browse_Click);
      //
      // ok
      //
      this.ok.Location = new System.Drawing.Point(187, 436);
      this.ok.Name = "ok";
      this.ok.Size = new System.Drawing.Size(75, 23);
      this.ok.TabIndex = 10;
      this.ok.Text = "O&K";
      this.ok.UseVisualStyleBackColor = true;
      this.ok.Click += new System.EventHandler(this.ok_Click);
      //
      // cancel
      //
      this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancel.Location = new System.Drawing.Point(309, 436);
      this.cancel.Name = "cancel";
      this.cancel.Size = new System.Drawing.Size(75, 23);
      this.cancel.TabIndex = 11;
      this.cancel.Text = "Ca&ncel";
      this.cancel.UseVisualStyleBackColor = true;
      this.cancel.Click += new System.EventHandler(this.cancel_Click);
      //
      // preview
      //
      this.preview.Location = new System.Drawing.Point(65, 436);
      this.preview.Name = "preview";
      this.preview.Size = new System.Drawing.Size(75, 23);
      this.preview.TabIndex = 9;
      this.preview.Text = "&Preview";
      this.preview.UseVisualStyleBackColor = true;
      this.preview.Click += new System.EventHandler(this.preview_Click);
      //
      // label2
      //
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(12, 167);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(70, 13);
      this.label2.TabIndex = 5;
      this.label2.Text = "File &encoding";
      //
      // encodingCombo
      //
      this.encodingCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.encodingCombo.FormattingEnabled = true;
      this.encodingCombo.Location = new System.Drawing.Point(88, 163);
      this.encodingCombo.Name = "encodingCombo";
      this.encodingCombo.Size = new System.Drawing.Size(203, 21);
      this.encodingCombo.TabIndex = 6;
      //
      // xmlRadioButton
      //
      this.xmlRadioButton.AutoSize = true;
      this.xmlRadioButton.Checked = true;
      this.xmlRadioButton.Location = new System.Drawing.Point(12, 25);
      this.xmlRadioButton.Name = "xmlRadioButton";
      this.xmlRadioButton.Size = new System.Drawing.Size(47, 17);
      this.xmlRadioButton.TabIndex = 0;
      this.xmlRadioButton.TabStop = true;
      this.xmlRadioButton.Text = "&XML";
      this.xmlRadioButton.UseVisualStyleBackColor = true;
      //
      // csvRadioButton
      //
      this.csvRadioButton.AutoSize = true;
      this.csvRadioButton.Location = new System.Drawing.Point(12, 62);
      this.csvRadioButton.Name = "csvRadioButton";
      this.csvRadioButton.Size = new System.Drawing.Size(46, 17);
      this.csvRadioButton.TabIndex = 1;
      this.csvRadioButton.Text = "&CSV";
      this.csvRadioButton.UseVisualStyleBackColor = true;
      //
      // elementsToImport
      //
      this.elementsToImport.Location = new System.Drawing.Point(163, 23);
      this.elementsToImport.Name = "elementsToImport";
      this.elementsToImport.Size = new System.Drawing.Size(116, 20);
      this.elementsToImport.TabIndex = 3;
      this.elementsToImport.Text = "contact";
      //
      // label4
      //
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(65, 27);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(92, 13);
      this.label4.TabIndex = 2;
      this.label4.Text = "elements to import";
      //
      // label5
      //
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(106, 64);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(51, 13);
      this.label5.TabIndex = 4;
      this.label5.Text = "separator";
      //
      // separator
      //
      this.separator.Location = new System.Drawing.Point(163, 60);
      this.separator.Name = "separator";
      this.separator.Size = new System.Drawing.Size(33, 20);
      this.separator.TabIndex = 5;
      this.separator.Text = ",";
      //
      // fieldMapGrid
      //
      this.fieldMapGrid.AllowUserToAddRows = false;
      this.fieldMapGrid.AllowUserToDeleteRows = false;
      alternatingCellStyle.BackColor = System.Drawing.Color.AliceBlue;
      this.fieldMapGrid.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
      this.fieldMapGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.fieldMapGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.dataFields,
        this.fileFields
      });
      this.fieldMapGrid.Location = new System.Drawing.Point(29, 230);
      this.fieldMapGrid.MultiSelect = false;
      this.fieldMapGrid.Name = "fieldMapGrid";
      this.fieldMapGrid.RowHeadersVisible = false;
      this.fieldMapGrid.Size = new System.Drawing.Size(391, 188);
      this.fieldMapGrid.TabIndex = 8;
      //
      // dataFields
      //
      this.dataFields.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.dataFields.HeaderText = "Available data fields";
      this.dataFields.Name = "dataFields";
      this.dataFields.ReadOnly = true;
      //
      // fileFields
      //
      this.fileFields.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.fileFields.HeaderText = "Fields in imported file";
      this.fileFields.Name = "fileFields";
      //
      // label6
      //
      this.label6.Location = new System.Drawing.Point(29, 200);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(391, 28);
      this.label6.TabIndex = 7;
      this.label6.Text = "Field map: for XML files enter the name of corresponding elements, for CSV files the numeric position of fields. Doubleclick here for default values!";
      this.label6.DoubleClick += new System.EventHandler(this.label6_DoubleClick);
      //
      // groupBox1
      //
      this.groupBox1.Controls.Add(this.csvRadioButton);
      this.groupBox1.Controls.Add(this.xmlRadioButton);
      this.groupBox1.Controls.Add(this.elementsToImport);
      this.groupBox1.Controls.Add(this.separator);
      this.groupBox1.Controls.Add(this.label4);
      this.groupBox1.Controls.Add(this.label5);
      this.groupBox1.Location = new System.Drawing.Point(12, 53);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(286, 94);
      this.groupBox1.TabIndex = 3;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Treat file as:";
      //
      // groupBox2
      //
      this.groupBox2.Controls.Add(this.skipFieldCombo);
      this.groupBox2.Controls.Add(this.importSkipNamedataRadio);
      this.groupBox2.Controls.Add(this.importSkipNameRadio);
      this.groupBox2.Controls.Add(this.importAllRadio);
      this.groupBox2.Location = new System.Drawing.Point(305, 53);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(131, 131);
      this.groupBox2.TabIndex = 4;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Import options:";
      //
      // skipFieldCombo
      //
      this.skipFieldCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.skipFieldCombo.FormattingEnabled = true;
      this.skipFieldCombo.Location = new System.Drawing.Point(6, 97);
      this.skipFieldCombo.Name = "skipFieldCombo";
      this.skipFieldCombo.Size = new System.Drawing.Size(119, 21);
      this.skipFieldCombo.TabIndex = 3;
      //
      // importSkipNamedataRadio
      //
      this.importSkipNamedataRadio.AutoSize = true;
      this.importSkipNamedataRadio.Location = new System.Drawing.Point(8, 75);
      this.importSkipNamedataRadio.Name = "importSkipNamedataRadio";
      this.importSkipNamedataRadio.Size = new System.Drawing.Size(101, 17);
      this.importSkipNamedataRadio.TabIndex = 2;
      this.importSkipNamedataRadio.Text = "Skip names an&d";
      this.importSkipNamedataRadio.UseVisualStyleBackColor = true;
      //
      // importSkipNameRadio
      //
      this.importSkipNameRadio.AutoSize = true;
      this.importSkipNameRadio.Checked = true;
      this.importSkipNameRadio.Location = new System.Drawing.Point(8, 49);
      this.importSkipNameRadio.Name = "importSkipNameRadio";
      this.importSkipNameRadio.Size = new System.Drawing.Size(118, 17);
      this.importSkipNameRadio.TabIndex = 1;
      this.importSkipNameRadio.TabStop = true;
      this.importSkipNameRadio.Text = "&Skip existing names";
      this.importSkipNameRadio.UseVisualStyleBackColor = true;
      //
      // importAllRadio
      //
      this.importAllRadio.AutoSize = true;
      this.importAllRadio.Location = new System.Drawing.Point(8, 23);
      this.importAllRadio.Name = "importAllRadio";
      this.importAllRadio.Size = new System.Drawing.Size(36, 17);
      this.importAllRadio.TabIndex = 0;
      this.importAllRadio.Text = "&All";
      this.importAllRadio.UseVisualStyleBackColor = true;
      //
      // ContactImporterForm
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(448, 472);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.fieldMapGrid);
      this.Controls.Add(this.encodingCombo);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.preview);
      this.Controls.Add(this.cancel);
      this.Controls.Add(this.ok);
      this.Controls.Add(this.browse);
      this.Controls.Add(this.path);
      this.Controls.Add(this.label1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Name = "ContactImporterForm";
      this.ShowInTaskbar = false;
      this.Text = "Contact import";
      ((System.ComponentModel.ISupportInitialize) (this.fieldMapGrid)).EndInit();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.OpenFileDialog contactOpenFileDialog;
    private LorsaRix.BbCsWinFormLib.DblClickLabel label1;
    private System.Windows.Forms.TextBox path;
    private System.Windows.Forms.Button browse;
    private System.Windows.Forms.Button ok;
    private System.Windows.Forms.Button cancel;
    private System.Windows.Forms.Button preview;
    private LorsaRix.BbCsWinFormLib.DblClickLabel label2;
    private System.Windows.Forms.ComboBox encodingCombo;
    private System.Windows.Forms.RadioButton xmlRadioButton;
    private System.Windows.Forms.RadioButton csvRadioButton;
    private System.Windows.Forms.TextBox elementsToImport;
    private LorsaRix.BbCsWinFormLib.DblClickLabel label4;
    private LorsaRix.BbCsWinFormLib.DblClickLabel label5;
    private System.Windows.Forms.TextBox separator;
    private System.Windows.Forms.DataGridView fieldMapGrid;
    private LorsaRix.BbCsWinFormLib.DblClickLabel label6;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataFields;
    private System.Windows.Forms.DataGridViewTextBoxColumn fileFields;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.ComboBox skipFieldCombo;
    private System.Windows.Forms.RadioButton importSkipNamedataRadio;
    private System.Windows.Forms.RadioButton importSkipNameRadio;
    private System.Windows.Forms.RadioButton importAllRadio;
  }
}
