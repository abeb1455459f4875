/*
 * A fixed-size modal form asking for one line of text, with a message label, a text box and OK and
 * Cancel buttons whose DialogResult values close it. Call Init before showing it: it sets the
 * title and message, hides Cancel unless OKCancel is asked for, and only then places OK. The typed
 * text comes back through InputMessage.
 */
namespace SsisTools.VdtExec.UI
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Modal dialog that asks for one line of text.
	/// </summary>
	public class InputBox : Form
	{
		private Label labelMessage = new Label();
		private TextBox textInput = new TextBox();
		private Button buttonOk = new Button();
		private Button buttonCancel = new Button();

		public string InputMessage
		{	get {return textInput.Text;}}

		public InputBox()
		{
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(400, 130);
			labelMessage.SetBounds(10, 10, 380, 45);
			textInput.SetBounds(10, 60, 380, 20);
			buttonCancel.SetBounds(315, 95, 75, 23);
			buttonOk.Text = "OK";
			buttonOk.DialogResult = DialogResult.OK;
			buttonCancel.Text = "Cancel";
			buttonCancel.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] {labelMessage, textInput, buttonOk, buttonCancel});
			AcceptButton = buttonOk;
		}

		public void Init(string title, string message, MessageBoxButtons buttons)
		{
			Text = title;
			labelMessage.Text = message;
			bool withCancel = buttons == MessageBoxButtons.OKCancel;
			buttonCancel.Visible = withCancel;
			buttonOk.SetBounds(withCancel ? 230 : 315, 95, 75, 23);
			// With OK alone, Escape also clicks OK, so the dialog then returns DialogResult.OK.
			CancelButton = withCancel ? buttonCancel : buttonOk;
		}
	}
}
