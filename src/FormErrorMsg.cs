using System;
using System.Windows.Forms;

namespace GenericHid
  {
    public class FormErrorMsg : Form
    {
      /// <summary>
      /// The text shown; it is read again each time the dialog is shown.
      /// </summary>
      public static string ErrorMsg = "";

      private Label labelErrorMsg;
      private Button buttonOk;

    public FormErrorMsg()
      {
      InitializeComponent();
      }

    private void FormErrorMsg_VisibleChanged(object sender, EventArgs e)
      {
      if (Visible) labelErrorMsg.Text = ErrorMsg;
      }

    private void InitializeComponent()
      {
      this.labelErrorMsg = new System.Windows.Forms.Label();
      this.buttonOk = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // labelErrorMsg
      // 
      this.labelErrorMsg.Location = new System.Drawing.Point(12, 12);
      this.labelErrorMsg.Name = "labelErrorMsg";
      this.labelErrorMsg.Size = new System.Drawing.Size(260, 40);
      this.labelErrorMsg.TabIndex = 0;
      // 
      // buttonOk
      // 
      this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOk.Location = new System.Drawing.Point(197, 60);
      this.buttonOk.Name = "buttonOk";
      this.buttonOk.Size = new System.Drawing.Size(75, 23);
      this.buttonOk.TabIndex = 1;
      this.buttonOk.Text = "OK";
      this.buttonOk.UseVisualStyleBackColor = true;
      // 
      // FormErrorMsg
      // 
      this.AcceptButton = this.buttonOk;
      this.ClientSize = new System.Drawing.Size(284, 95);
      this.Controls.Add(this.labelErrorMsg);
      this.Controls.Add(this.buttonOk);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormErrorMsg";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Error";
      this.VisibleChanged += new System.EventHandler(this.FormErrorMsg_VisibleChanged);
      this.ResumeLayout(false);
      }

    }
  }
