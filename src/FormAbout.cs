/*
 * An About dialog that shows the application's product name and assembly version, and closes with
 * OK or Enter.
 */
using System;
using System.Windows.Forms;

namespace GenericHid
  {
    public class FormAbout : Form
    {
      protected Label labelProduct;
      private Button buttonOk;

    public FormAbout()
      {
      InitializeComponent();

      labelProduct.Text = Application.ProductName + "\r\nVersion " + GetType().Assembly.GetName().Version;
      }

    private void InitializeComponent()
      {
      this.labelProduct = new System.Windows.Forms.Label();
      this.buttonOk = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // labelProduct
      // 
      this.labelProduct.Location = new System.Drawing.Point(12, 12);
      this.labelProduct.Name = "labelProduct";
      this.labelProduct.Size = new System.Drawing.Size(260, 40);
      this.labelProduct.TabIndex = 0;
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
      // FormAbout
      // 
      this.AcceptButton = this.buttonOk;
      this.ClientSize = new System.Drawing.Size(284, 95);
      this.Controls.Add(this.labelProduct);
      this.Controls.Add(this.buttonOk);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormAbout";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "About";
      this.ResumeLayout(false);
      }

    }
  }
