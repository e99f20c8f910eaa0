/*
 * Shows a message box request as a modal form with up to four buttons and reports which button
 * closed it. ActivateMessagebox fills the read-only text box, enables a button for each non-empty
 * label, places the visible buttons through LayoutButtons, then blocks in ShowDialog. ButtonClick
 * records the pressed index and closes the form, and each button's Pressed flag is then set from
 * that index. Showing and closing are marshalled to the form's thread when called from another
 * thread. After Release, the form and the shared font are disposed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using Agilent.B1500.DialogboxInterface.ServiceInterface;

namespace Agilent.B1500.DialogboxInterface.Operation
{
    public class GenericMessagebox : MessageboxBase
    {
        #region declaration
        /// <summary>
        /// Matches the four buttons built in InitializeButtons; LayoutButtons rejects an enabled
        /// array of any other length.
        /// </summary>
        private const int MAX_RESPONSE = 4;
        private const string DIALOG_CAPTION = "Message";
        private delegate void ShowDialogMethod();
        private delegate void CloseDialogMethod();
        private ContainerControl parentControl; 
        private Form dialogBox;
        private TextBox messageLabel;
        private Button[] buttons;
        private readonly Font font = new System.Drawing.Font(
            "Tahoma", 9.75F, System.Drawing.FontStyle.Regular, 
            System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        /// <summary>
        /// Index of the clicked button, or -1 when the form closed another way, such as through its
        /// close box or CancelMessagebox.
        /// </summary>
        private int selectedIndex;
        #endregion declarations

		#region public member
		public GenericMessagebox(IDialogboxServiceProvider provider, ContainerControl argParentControl) : base(provider){
            InitializeDialogbox();
            InitializeMessageLabel();
            InitializeButtons();
			parentControl = argParentControl;
			dialogBox.Controls.Add(messageLabel);
            foreach(Button aButton in buttons)
            {
                dialogBox.Controls.Add(aButton);
            }
		}

		/// <summary>
		/// Drops the parent reference so the dialog no longer holds the owning control, and frees
		/// the dialog with its buttons, its icon and its font.
		/// </summary>
		public override void Release(){
			parentControl = null;
			dialogBox.Dispose();
			dialogBox.Icon.Dispose();
			font.Dispose();
			base.Release();
		}

		#region initialization
		private void InitializeDialogbox()
		{
			dialogBox = new Form();
			dialogBox.Size = new Size(568, 200);
			dialogBox.MaximizeBox = false;
			dialogBox.MinimizeBox = false;
			dialogBox.TopMost = true;
			dialogBox.Text = DIALOG_CAPTION;
			dialogBox.Icon = new System.Drawing.Icon(typeof(GenericMessagebox), "EasyEXPERT.ico");
			dialogBox.StartPosition = FormStartPosition.CenterScreen;
			dialogBox.FormBorderStyle = FormBorderStyle.FixedDialog;
		}

		private void InitializeMessageLabel()
		{
			messageLabel = new TextBox();
			messageLabel.Size = new Size(528, 80);
			messageLabel.Location = new Point(16, 16);
			messageLabel.Font = font;
			messageLabel.AutoSize = true;
			messageLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			messageLabel.Multiline = true;
			messageLabel.ReadOnly = true;
			messageLabel.ScrollBars = ScrollBars.Vertical;
			messageLabel.BorderStyle = BorderStyle.None;
		}

		private void InitializeButtons()
		{
			buttons = new Button[]{new Button(), new Button(), new Button(), new Button()};

            foreach(Button aButton in buttons)
            {
                aButton.Size = new Size(86, 32);
                aButton.Top = 112;
                aButton.Font = font;
                aButton.Click += new EventHandler(this.ButtonClick);
                // Setting DialogResult lets a click also end the modal loop; ButtonClick still
                // closes the form explicitly after recording the index.
                aButton.DialogResult = DialogResult.OK;
                aButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            }
		}
		#endregion initialization

		#region override member
		public override MessageboxAction ActivateMessagebox(MessageboxAction message){
            this.messageLabel.Text = message.Message;
            this.messageLabel.Select(0,0);
            // Labels beyond the fourth are ignored, so a request with six buttons shows at most
            // four and gets Pressed flags for only those four.
            int buttonNum = Math.Min(message.Buttons.Length, MAX_RESPONSE);
            bool[] enabled = new bool[MAX_RESPONSE];
            for(int i = 0; i < MAX_RESPONSE; ++i){
                if(i < message.Buttons.Length){
                    string label = message.Buttons[i].Label;
                    // An empty label hides its button, so labels "Yes", "", "No" show buttons 0
                    // and 2 side by side at the two-button positions.
                    enabled[i] = (label.Length > 0);
                } else {
                    enabled[i] = false;
                }
            }
            LayoutButtons(enabled);
            for(int i = 0; i < buttonNum; ++i){
                buttons[i].Text = message.Buttons[i].Label;
            }
            // Reset before showing so that a stale index from an earlier call cannot mark a button
            // pressed when the form closes without a click.
            selectedIndex = -1;
			if(parentControl != null){
				// Skipped when no parent control was given, which leaves the dialog unowned.
				dialogBox.Owner = parentControl.ParentForm;
			}
			// ShowDialog blocks this method until the form closes, whether it runs here or on the
			// form's thread through Invoke, so the loop below reads the final selectedIndex.
			if(dialogBox.InvokeRequired){
				dialogBox.Invoke(new ShowDialogMethod(this.ShowDialog));
			} else {
                dialogBox.ShowDialog();
			}
			for(int i = 0; i < buttonNum; ++i){
				// Exactly one Pressed flag is true when a button was clicked, and none when
				// selectedIndex is -1.
				message.Buttons[i].Pressed = (i == selectedIndex);
			}
			return message;
		}
        private void ShowDialog(){
			dialogBox.ShowDialog();
		}
        /// <summary>
        /// Closes the dialog from any thread, so a waiting ActivateMessagebox returns with no
        /// button pressed.
        /// </summary>
        public override void CancelMessagebox(){
            if(dialogBox.InvokeRequired){
                dialogBox.Invoke(new CloseDialogMethod(this.CloseDialog));
            } else {
                CloseDialog();
            }
        }
		#endregion override member

        #region button layout
        private void LayoutButtons(bool[] enabled)
        {
            if(enabled == null)
            {
                throw new ArgumentNullException();
            }
            if(enabled.Length != MAX_RESPONSE)
            {
                throw new ArgumentException();
            }
            // Collects the indices of enabled buttons in order: with all four enabled the list is
            // 0,1,2,3, and with only the second and fourth it is 1,3.
            ArrayList showButtonList = new ArrayList();
            for(int i = 0; i < enabled.Length; ++i){
                if(enabled[i]){
                    showButtonList.Add(i);
                }
            }
            dialogBox.SuspendLayout();
            foreach(Button aButton in buttons){
                aButton.Hide();
            }
            // Fixed left edges for an 86-pixel button in the 568-wide form: one button at 224; two
            // at 144 and 312; three at 72, 224 and 376; four spaced 136 apart starting at 16. When
            // no label is enabled, every button stays hidden.
            switch(showButtonList.Count){
                case 1 :
                    buttons[(int)showButtonList[0]].Left = 224;
                    buttons[(int)showButtonList[0]].Show();
                    break;
                case 2 :
                    buttons[(int)showButtonList[0]].Left = 144;
                    buttons[(int)showButtonList[0]].Show();
                    buttons[(int)showButtonList[1]].Left = 312;
                    buttons[(int)showButtonList[1]].Show();
                    break;
                case 3 :
                    buttons[(int)showButtonList[0]].Left = 72;
                    buttons[(int)showButtonList[0]].Show();
                    buttons[(int)showButtonList[1]].Left = 224;
                    buttons[(int)showButtonList[1]].Show();
                    buttons[(int)showButtonList[2]].Left = 376;
                    buttons[(int)showButtonList[2]].Show();
                    break;
                case 4 :
                    buttons[(int)showButtonList[0]].Left = 16;
                    buttons[(int)showButtonList[0]].Show();
                    buttons[(int)showButtonList[1]].Left = 152;
                    buttons[(int)showButtonList[1]].Show();
                    buttons[(int)showButtonList[2]].Left = 288;
                    buttons[(int)showButtonList[2]].Show();
                    buttons[(int)showButtonList[3]].Left = 424;
                    buttons[(int)showButtonList[3]].Show();
                    break;
            }
            this.dialogBox.ResumeLayout();
        }
        #endregion button layout

        #region button event handler
        private void ButtonClick(object sender, System.EventArgs e)
        {
            for(int i = 0; i < buttons.Length; ++i){
                if(buttons[i].Equals(sender)){
                    selectedIndex = i;
                }
            }
            if(dialogBox.InvokeRequired){
                dialogBox.Invoke(new CloseDialogMethod(this.CloseDialog));
            } else {
                CloseDialog();
            }
        }
        private void CloseDialog(){
			if(dialogBox != null){
                dialogBox.Close();
			}
		}
        #endregion button event handler
		#endregion public member
    }
}
