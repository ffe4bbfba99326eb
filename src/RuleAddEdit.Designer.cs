namespace GenericHid
  {
    partial class RuleAddEdit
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
        this.RuleOk = new System.Windows.Forms.Button();
        this.RuleCancel = new System.Windows.Forms.Button();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.SRadioBtn = new System.Windows.Forms.RadioButton();
        this.MsRadioBtn = new System.Windows.Forms.RadioButton();
        this.PollIntervalNum = new System.Windows.Forms.NumericUpDown();
        this.label2 = new System.Windows.Forms.Label();
        this.RuleNameTextBox = new System.Windows.Forms.TextBox();
        this.label1 = new System.Windows.Forms.Label();
        this.groupBox2 = new System.Windows.Forms.GroupBox();
        this.SelectedEventBox = new System.Windows.Forms.TextBox();
        this.label9 = new System.Windows.Forms.Label();
        this.label8 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.EventNames = new System.Windows.Forms.ListBox();
        this.label5 = new System.Windows.Forms.Label();
        this.EventSourceAddress = new System.Windows.Forms.NumericUpDown();
        this.label4 = new System.Windows.Forms.Label();
        this.groupBox3 = new System.Windows.Forms.GroupBox();
        this.SelectedActionBox = new System.Windows.Forms.TextBox();
        this.label10 = new System.Windows.Forms.Label();
        this.label12 = new System.Windows.Forms.Label();
        this.ActionNames = new System.Windows.Forms.ListBox();
        this.label11 = new System.Windows.Forms.Label();
        this.ActionGroupNum = new System.Windows.Forms.NumericUpDown();
        this.ActionAddrNum = new System.Windows.Forms.NumericUpDown();
        this.AddrRadioBtn = new System.Windows.Forms.RadioButton();
        this.GroupRadioBtn = new System.Windows.Forms.RadioButton();
        this.BroadcastRadioBtn = new System.Windows.Forms.RadioButton();
        this.label7 = new System.Windows.Forms.Label();
        this.label6 = new System.Windows.Forms.Label();
        this.groupBox1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.PollIntervalNum)).BeginInit();
        this.groupBox2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.EventSourceAddress)).BeginInit();
        this.groupBox3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ActionGroupNum)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ActionAddrNum)).BeginInit();
        this.SuspendLayout();
        // 
        // RuleOk
        // 
        this.RuleOk.Location = new System.Drawing.Point(261, 480);
        this.RuleOk.Name = "RuleOk";
        this.RuleOk.Size = new System.Drawing.Size(75, 23);
        this.RuleOk.TabIndex = 0;
        this.RuleOk.Text = "Ok";
        this.RuleOk.UseVisualStyleBackColor = true;
        this.RuleOk.Click += new System.EventHandler(this.RuleOk_Click);
        // 
        // RuleCancel
        // 
        this.RuleCancel.Location = new System.Drawing.Point(342, 480);
        this.RuleCancel.Name = "RuleCancel";
        this.RuleCancel.Size = new System.Drawing.Size(75, 23);
        this.RuleCancel.TabIndex = 1;
        this.RuleCancel.Text = "Cancel";
        this.RuleCancel.UseVisualStyleBackColor = true;
        this.RuleCancel.Click += new System.EventHandler(this.RuleCancel_Click);
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.SRadioBtn);
        this.groupBox1.Controls.Add(this.MsRadioBtn);
        this.groupBox1.Controls.Add(this.PollIntervalNum);
        this.groupBox1.Controls.Add(this.label2);
        this.groupBox1.Controls.Add(this.RuleNameTextBox);
        this.groupBox1.Controls.Add(this.label1);
        this.groupBox1.Location = new System.Drawing.Point(12, 12);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(411, 88);
        this.groupBox1.TabIndex = 2;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Rule";
        // 
        // SRadioBtn
        // 
        this.SRadioBtn.AutoSize = true;
        this.SRadioBtn.Location = new System.Drawing.Point(231, 56);
        this.SRadioBtn.Name = "SRadioBtn";
        this.SRadioBtn.Size = new System.Drawing.Size(36, 17);
        this.SRadioBtn.TabIndex = 7;
        this.SRadioBtn.Text = "[s]";
        this.SRadioBtn.UseVisualStyleBackColor = true;
        // 
        // MsRadioBtn
        // 
        this.MsRadioBtn.AutoSize = true;
        this.MsRadioBtn.Checked = true;
        this.MsRadioBtn.Location = new System.Drawing.Point(181, 56);
        this.MsRadioBtn.Name = "MsRadioBtn";
        this.MsRadioBtn.Size = new System.Drawing.Size(44, 17);
        this.MsRadioBtn.TabIndex = 6;
        this.MsRadioBtn.TabStop = true;
        this.MsRadioBtn.Text = "[ms]";
        this.MsRadioBtn.UseVisualStyleBackColor = true;
        // 
        // PollIntervalNum
        // 
        this.PollIntervalNum.Location = new System.Drawing.Point(78, 53);
        this.PollIntervalNum.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
        this.PollIntervalNum.Name = "PollIntervalNum";
        this.PollIntervalNum.Size = new System.Drawing.Size(86, 20);
        this.PollIntervalNum.TabIndex = 5;
        this.PollIntervalNum.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(9, 55);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(62, 13);
        this.label2.TabIndex = 2;
        this.label2.Text = "Poll Interval";
        // 
        // RuleNameTextBox
        // 
        this.RuleNameTextBox.Location = new System.Drawing.Point(75, 26);
        this.RuleNameTextBox.Name = "RuleNameTextBox";
        this.RuleNameTextBox.Size = new System.Drawing.Size(149, 20);
        this.RuleNameTextBox.TabIndex = 1;
        this.RuleNameTextBox.Text = "MyNewRule";
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(9, 29);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(60, 13);
        this.label1.TabIndex = 0;
        this.label1.Text = "Rule Name";
        // 
        // groupBox2
        // 
        this.groupBox2.Controls.Add(this.SelectedEventBox);
        this.groupBox2.Controls.Add(this.label9);
        this.groupBox2.Controls.Add(this.label8);
        this.groupBox2.Controls.Add(this.label3);
        this.groupBox2.Controls.Add(this.EventNames);
        this.groupBox2.Controls.Add(this.label5);
        this.groupBox2.Controls.Add(this.EventSourceAddress);
        this.groupBox2.Controls.Add(this.label4);
        this.groupBox2.Location = new System.Drawing.Point(13, 107);
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.Size = new System.Drawing.Size(410, 177);
        this.groupBox2.TabIndex = 3;
        this.groupBox2.TabStop = false;
        this.groupBox2.Text = "Event";
        // 
        // SelectedEventBox
        // 
        this.SelectedEventBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.SelectedEventBox.Location = new System.Drawing.Point(144, 143);
        this.SelectedEventBox.Name = "SelectedEventBox";
        this.SelectedEventBox.ReadOnly = true;
        this.SelectedEventBox.Size = new System.Drawing.Size(260, 20);
        this.SelectedEventBox.TabIndex = 7;
        this.SelectedEventBox.WordWrap = false;
        // 
        // label9
        // 
        this.label9.AutoSize = true;
        this.label9.Location = new System.Drawing.Point(56, 146);
        this.label9.Name = "label9";
        this.label9.Size = new System.Drawing.Size(82, 13);
        this.label9.TabIndex = 6;
        this.label9.Text = "Selected event:";
        // 
        // label8
        // 
        this.label8.AutoSize = true;
        this.label8.Location = new System.Drawing.Point(19, 89);
        this.label8.Name = "label8";
        this.label8.Size = new System.Drawing.Size(49, 13);
        this.label8.TabIndex = 5;
        this.label8.Text = "an event";
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(19, 76);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(112, 13);
        this.label3.TabIndex = 4;
        this.label3.Text = "Double click to select ";
        // 
        // EventNames
        // 
        this.EventNames.FormattingEnabled = true;
        this.EventNames.Location = new System.Drawing.Point(144, 29);
        this.EventNames.Name = "EventNames";
        this.EventNames.Size = new System.Drawing.Size(260, 108);
        this.EventNames.TabIndex = 3;
        this.EventNames.DoubleClick += new System.EventHandler(this.EventNames_DoubleClick);
        // 
        // label5
        // 
        this.label5.AutoSize = true;
        this.label5.Location = new System.Drawing.Point(141, 16);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(64, 13);
        this.label5.TabIndex = 2;
        this.label5.Text = "Event name";
        // 
        // EventSourceAddress
        // 
        this.EventSourceAddress.Location = new System.Drawing.Point(64, 32);
        this.EventSourceAddress.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
        this.EventSourceAddress.Name = "EventSourceAddress";
        this.EventSourceAddress.Size = new System.Drawing.Size(49, 20);
        this.EventSourceAddress.TabIndex = 1;
        this.EventSourceAddress.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
        this.EventSourceAddress.ValueChanged += new System.EventHandler(this.EventSourceAddress_ValueChanged);
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Location = new System.Drawing.Point(8, 16);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(110, 13);
        this.label4.TabIndex = 0;
        this.label4.Text = "Event source address";
        // 
        // groupBox3
        // 
        this.groupBox3.Controls.Add(this.SelectedActionBox);
        this.groupBox3.Controls.Add(this.label10);
        this.groupBox3.Controls.Add(this.label12);
        this.groupBox3.Controls.Add(this.ActionNames);
        this.groupBox3.Controls.Add(this.label11);
        this.groupBox3.Controls.Add(this.ActionGroupNum);
        this.groupBox3.Controls.Add(this.ActionAddrNum);
        this.groupBox3.Controls.Add(this.AddrRadioBtn);
        this.groupBox3.Controls.Add(this.GroupRadioBtn);
        this.groupBox3.Controls.Add(this.BroadcastRadioBtn);
        this.groupBox3.Controls.Add(this.label7);
        this.groupBox3.Controls.Add(this.label6);
        this.groupBox3.Location = new System.Drawing.Point(13, 290);
        this.groupBox3.Name = "groupBox3";
        this.groupBox3.Size = new System.Drawing.Size(411, 184);
        this.groupBox3.TabIndex = 4;
        this.groupBox3.TabStop = false;
        this.groupBox3.Text = "Action";
        // 
        // SelectedActionBox
        // 
        this.SelectedActionBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.SelectedActionBox.Location = new System.Drawing.Point(145, 151);
        this.SelectedActionBox.Name = "SelectedActionBox";
        this.SelectedActionBox.ReadOnly = true;
        this.SelectedActionBox.Size = new System.Drawing.Size(260, 20);
        this.SelectedActionBox.TabIndex = 7;
        this.SelectedActionBox.WordWrap = false;
        // 
        // label10
        // 
        this.label10.AutoSize = true;
        this.label10.Location = new System.Drawing.Point(61, 154);
        this.label10.Name = "label10";
        this.label10.Size = new System.Drawing.Size(84, 13);
        this.label10.TabIndex = 6;
        this.label10.Text = "Selected action:";
        // 
        // label12
        // 
        this.label12.AutoSize = true;
        this.label12.Location = new System.Drawing.Point(19, 131);
        this.label12.Name = "label12";
        this.label12.Size = new System.Drawing.Size(51, 13);
        this.label12.TabIndex = 5;
        this.label12.Text = "an action";
        // 
        // ActionNames
        // 
        this.ActionNames.FormattingEnabled = true;
        this.ActionNames.Location = new System.Drawing.Point(145, 37);
        this.ActionNames.Name = "ActionNames";
        this.ActionNames.Size = new System.Drawing.Size(260, 108);
        this.ActionNames.TabIndex = 7;
        this.ActionNames.DoubleClick += new System.EventHandler(this.ActionNames_DoubleClick);
        // 
        // label11
        // 
        this.label11.AutoSize = true;
        this.label11.Location = new System.Drawing.Point(19, 118);
        this.label11.Name = "label11";
        this.label11.Size = new System.Drawing.Size(112, 13);
        this.label11.TabIndex = 4;
        this.label11.Text = "Double click to select ";
        // 
        // ActionGroupNum
        // 
        this.ActionGroupNum.Location = new System.Drawing.Point(75, 61);
        this.ActionGroupNum.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
        this.ActionGroupNum.Name = "ActionGroupNum";
        this.ActionGroupNum.Size = new System.Drawing.Size(44, 20);
        this.ActionGroupNum.TabIndex = 6;
        this.ActionGroupNum.ValueChanged += new System.EventHandler(this.ActionGroupNum_ValueChanged);
        // 
        // ActionAddrNum
        // 
        this.ActionAddrNum.Location = new System.Drawing.Point(75, 85);
        this.ActionAddrNum.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
        this.ActionAddrNum.Name = "ActionAddrNum";
        this.ActionAddrNum.Size = new System.Drawing.Size(44, 20);
        this.ActionAddrNum.TabIndex = 5;
        this.ActionAddrNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
        this.ActionAddrNum.ValueChanged += new System.EventHandler(this.ActionAddrNum_ValueChanged);
        // 
        // AddrRadioBtn
        // 
        this.AddrRadioBtn.AutoSize = true;
        this.AddrRadioBtn.Checked = true;
        this.AddrRadioBtn.Location = new System.Drawing.Point(7, 85);
        this.AddrRadioBtn.Name = "AddrRadioBtn";
        this.AddrRadioBtn.Size = new System.Drawing.Size(63, 17);
        this.AddrRadioBtn.TabIndex = 4;
        this.AddrRadioBtn.TabStop = true;
        this.AddrRadioBtn.Text = "Address";
        this.AddrRadioBtn.UseVisualStyleBackColor = true;
        this.AddrRadioBtn.CheckedChanged += new System.EventHandler(this.RadioButtons_CheckedChanged);
        // 
        // GroupRadioBtn
        // 
        this.GroupRadioBtn.AutoSize = true;
        this.GroupRadioBtn.Location = new System.Drawing.Point(7, 61);
        this.GroupRadioBtn.Name = "GroupRadioBtn";
        this.GroupRadioBtn.Size = new System.Drawing.Size(54, 17);
        this.GroupRadioBtn.TabIndex = 3;
        this.GroupRadioBtn.Text = "Group";
        this.GroupRadioBtn.UseVisualStyleBackColor = true;
        this.GroupRadioBtn.CheckedChanged += new System.EventHandler(this.RadioButtons_CheckedChanged);
        // 
        // BroadcastRadioBtn
        // 
        this.BroadcastRadioBtn.AutoSize = true;
        this.BroadcastRadioBtn.Location = new System.Drawing.Point(7, 37);
        this.BroadcastRadioBtn.Name = "BroadcastRadioBtn";
        this.BroadcastRadioBtn.Size = new System.Drawing.Size(73, 17);
        this.BroadcastRadioBtn.TabIndex = 2;
        this.BroadcastRadioBtn.Text = "Broadcast";
        this.BroadcastRadioBtn.UseVisualStyleBackColor = true;
        this.BroadcastRadioBtn.CheckedChanged += new System.EventHandler(this.RadioButtons_CheckedChanged);
        // 
        // label7
        // 
        this.label7.AutoSize = true;
        this.label7.Location = new System.Drawing.Point(145, 20);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(66, 13);
        this.label7.TabIndex = 1;
        this.label7.Text = "Action name";
        // 
        // label6
        // 
        this.label6.AutoSize = true;
        this.label6.Location = new System.Drawing.Point(7, 20);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(107, 13);
        this.label6.TabIndex = 0;
        this.label6.Text = "Action target address";
        // 
        // RuleAddEdit
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(430, 515);
        this.Controls.Add(this.groupBox3);
        this.Controls.Add(this.groupBox2);
        this.Controls.Add(this.groupBox1);
        this.Controls.Add(this.RuleCancel);
        this.Controls.Add(this.RuleOk);
        this.Name = "RuleAddEdit";
        this.Text = "Add Rule";
        this.Load += new System.EventHandler(this.RuleAddEdit_Load);
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.PollIntervalNum)).EndInit();
        this.groupBox2.ResumeLayout(false);
        this.groupBox2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.EventSourceAddress)).EndInit();
        this.groupBox3.ResumeLayout(false);
        this.groupBox3.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ActionGroupNum)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ActionAddrNum)).EndInit();
        this.ResumeLayout(false);

        }

      private System.Windows.Forms.Button RuleOk;
      private System.Windows.Forms.Button RuleCancel;
      private System.Windows.Forms.GroupBox groupBox1;
      private System.Windows.Forms.TextBox RuleNameTextBox;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.NumericUpDown PollIntervalNum;
      private System.Windows.Forms.GroupBox groupBox2;
      private System.Windows.Forms.GroupBox groupBox3;
      private System.Windows.Forms.ListBox EventNames;
      private System.Windows.Forms.Label label5;
      private System.Windows.Forms.NumericUpDown EventSourceAddress;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.NumericUpDown ActionGroupNum;
      private System.Windows.Forms.NumericUpDown ActionAddrNum;
      private System.Windows.Forms.RadioButton AddrRadioBtn;
      private System.Windows.Forms.RadioButton GroupRadioBtn;
      private System.Windows.Forms.RadioButton BroadcastRadioBtn;
      private System.Windows.Forms.Label label7;
      private System.Windows.Forms.Label label6;
      private System.Windows.Forms.ListBox ActionNames;
      private System.Windows.Forms.RadioButton SRadioBtn;
      private System.Windows.Forms.RadioButton MsRadioBtn;
      private System.Windows.Forms.TextBox SelectedEventBox;
      private System.Windows.Forms.Label label9;
      private System.Windows.Forms.Label label8;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.TextBox SelectedActionBox;
      private System.Windows.Forms.Label label10;
      private System.Windows.Forms.Label label12;
      private System.Windows.Forms.Label label11;
    }
  }
