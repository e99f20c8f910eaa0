// Plays the host program's part: it holds a message object, shows the object's setup editor,
// drives the Edit menu as the editor asks and runs the message box.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.DialogboxInterface.ServiceInterface;
using Agilent.B1500.DialogboxInterface.Operation;

namespace Example
{
	/// <summary>
	/// The host's message object: its message box setup and its numeric variables.
	/// </summary>
	public class MessageObject : IMessageboxInterface{
		public List<string> NumericVariables = new List<string>{"Answer", "Retry", "Count"};

		public MessageboxInfo MessageboxInfo{ get; set; }

		public string[] GetNumericVariables(){
			return NumericVariables.ToArray();
		}
	}

	public class HostWindow : Form{
		// Where Cut, Copy, Paste and Select All stand in a MenuStateList state.
		private static readonly int[] EDIT_FLAGS = {0, 1, 2, 7};
		private MessageObject target = new MessageObject();
		private GenericMessagebox messagebox;
		private IEditMenu editMenu;
		private ToolStripMenuItem[] editItems;

		public HostWindow(){
			Text = "Message setup";
			ClientSize = new System.Drawing.Size(640, 540);
			target.MessageboxInfo = new MessageboxInfo();
			target.MessageboxInfo.Message = "Go on with the measurement?";
			target.MessageboxInfo.Buttons.Add(new ButtonInfo{Label = "Yes"});
			target.MessageboxInfo.Buttons.Add(new ButtonInfo{Label = "No"});

			IObjectGuiMediatorProvider provider = new MessageIOSetupEditorProvider();
			// Create is only called once Test has accepted the object.
			if(!provider.Test(target)){
				throw new InvalidOperationException("No editor for the message object.");
			}
			IObjectGuiMediator editor = provider.Create(target);
			((IEditMenuChangeRequestReporter)editor).EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(ChangeEditMenu);
			editor.Gui.Dock = DockStyle.Fill;

			editItems = new ToolStripMenuItem[]{
				new ToolStripMenuItem("Cu&t", null, delegate{ editMenu.Cut(); }, Keys.Control | Keys.X),
				new ToolStripMenuItem("&Copy", null, delegate{ editMenu.Copy(); }, Keys.Control | Keys.C),
				new ToolStripMenuItem("&Paste", null, delegate{ editMenu.Paste(); }, Keys.Control | Keys.V),
				new ToolStripMenuItem("Select &All", null, delegate{ editMenu.SelectAll(); }, Keys.Control | Keys.A)};
			MenuStrip menu = new MenuStrip();
			menu.Items.Add(new ToolStripMenuItem("&Edit", null, editItems));
			Button run = new Button();
			run.Text = "Run";
			run.Dock = DockStyle.Bottom;
			run.Click += new EventHandler(Run);

			// The Fill control goes in first so it docks last and takes only the room the menu and
			// button leave.
			Controls.Add(editor.Gui);
			Controls.Add(run);
			Controls.Add(menu);
			MainMenuStrip = menu;
			// No editor request has arrived yet, so the items take the initial state and editMenu
			// stays null until the editor reports one.
			ChangeEditMenu(new MenuStateList().MenuEditInitState, null);

			messagebox = new GenericMessagebox(null, this);
			// The message box is released once, when the window closes.
			FormClosed += delegate{ messagebox.Release(); };
		}

		private void ChangeEditMenu(int[] list, IEditMenu menu){
			editMenu = menu;
			for(int i = 0; i < editItems.Length; ++i){
				// EDIT_FLAGS must match editItems in length and order; a nonzero flag enables the
				// item.
				editItems[i].Enabled = (list[EDIT_FLAGS[i]] != 0);
			}
		}

		private void Run(object sender, EventArgs e){
			MessageboxInfo info = target.MessageboxInfo;
			MessageboxAction action = new MessageboxAction(info.Message, info.Buttons.Select(b => b.Label).ToArray());
			// If no button was pressed, as after a cancel, pressed stays null.
			ButtonAction pressed = messagebox.ActivateMessagebox(action).Buttons.FirstOrDefault(b => b.Pressed);
			Console.WriteLine(pressed == null ? "No button was pressed." : "Pressed: " + pressed.Label);
		}

		[STAThread]
		public static void Main(){
			Application.Run(new HostWindow());
		}
	}
}
