using System;
using System.Windows.Forms;

namespace GenericHid
  {
    /// <summary>
    /// Laid out as the about dialog: one text and OK.
    /// </summary>
    public class FormErrorMsg : FormAbout
    {
      /// <summary>
      /// The text shown; it is read again each time the dialog is shown.
      /// </summary>
      public static string ErrorMsg = "";

    public FormErrorMsg()
      {
      Name = "FormErrorMsg";
      Text = "Error";
      }

    protected override void OnVisibleChanged(EventArgs e)
      {
      if (Visible) labelProduct.Text = ErrorMsg;
      base.OnVisibleChanged(e);
      }

    }
  }
