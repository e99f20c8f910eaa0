using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Agilent.B1500.GuiModels;
using Agilent.B1500.DialogboxInterface.ServiceInterface;
using Agilent.B1500.DialogboxInterface.Operation;

namespace Messagebox.Tests
{
	public class SetupEditorTests : IDisposable
	{
		private class MessageObject : IMessageboxInterface{
			public List<string> Variables = new List<string>{"Answer", "Count"};
			public List<MessageboxInfo> Assigned = new List<MessageboxInfo>();
			private MessageboxInfo info;

			public MessageboxInfo MessageboxInfo{
				get{ return info; }
				set{ info = value; Assigned.Add(value); }
			}

			public string[] GetNumericVariables(){
				return Variables.ToArray();
			}
		}

		private MessageObject target = new MessageObject();
		private IObjectGuiMediator editor;
		private Form host = new Form();
		private List<Tuple<int[], IEditMenu>> requests = new List<Tuple<int[], IEditMenu>>();

		// Joins provider, editor and Gui as the host does, in a shown window.
		public SetupEditorTests(){
			target.MessageboxInfo = new MessageboxInfo();
			target.MessageboxInfo.Message = "Start?";
			// An unlabelled first button is read back as "OK" and the list is padded to four.
			target.MessageboxInfo.Buttons.Add(new ButtonInfo());
			target.MessageboxInfo.Buttons.Add(new ButtonInfo{Label = "No"});
			editor = new MessageIOSetupEditorProvider().Create(target);
			((IEditMenuChangeRequestReporter)editor).EditMenuChangeRequest += (list, menu) => requests.Add(Tuple.Create(list, menu));
			editor.Gui.Dock = DockStyle.Fill;
			host.Controls.Add(editor.Gui);
			host.Show();
			// Lets the shown window handle pending messages, such as focus, before a test starts.
			Application.DoEvents();
		}

		public void Dispose(){
			host.Dispose();
		}

		private T Field<T>(string name) where T : Control{
			return (T)editor.Gui.Controls.Find(name, true).Single();
		}

		// Types text as the user would and ends the edit by moving to another field.
		private void Edit(Control field, string text){
			field.Focus();
			field.Text = text;
			// Leaving the field is what commits; label4Field is never the field being edited here.
			Field<Control>("label4Field").Focus();
		}

		private string[] Captions(){
			return target.MessageboxInfo.Buttons.Select(b => b.Label).ToArray();
		}

		[Fact]
		public void ProviderGivesAnEditorThatPadsTheButtonsAndShowsThem(){
			MessageIOSetupEditorProvider provider = new MessageIOSetupEditorProvider();
			Assert.False(provider.Test("not a message"));
			Assert.Null(provider.Create("not a message"));
			Assert.True(provider.Test(target));
			Assert.Same(target, editor.Target);
			Assert.Equal(new[]{"OK", "No", "", ""}, Captions());
			Assert.Equal(Captions(), new[]{"label1Field", "label2Field", "label3Field", "label4Field"}.Select(n => Field<Control>(n).Text));
			Assert.Equal("Start?", Field<Control>("messageTextField").Text);
		}

		[Fact]
		public void EditedMessageIsWrittenBack(){
			int assigned = target.Assigned.Count;
			Edit(Field<Control>("messageTextField"), "Stop the sweep?");
			// One commit assigns MessageboxInfo exactly once.
			Assert.Equal(assigned + 1, target.Assigned.Count);
			Assert.Equal("Stop the sweep?", target.Assigned.Last().Message);
		}

		[Fact]
		public void CaptionsAreWrittenBackButAnEmptyFirstIsRefused(){
			Edit(Field<Control>("label2Field"), "Later");
			Assert.Equal("Later", Captions()[1]);
			int assigned = target.Assigned.Count;
			// An empty first caption is put back to "OK" with no assignment; an empty second
			// caption is kept.
			Edit(Field<Control>("label1Field"), "");
			Assert.Equal("OK", Field<Control>("label1Field").Text);
			Assert.Equal("OK", Captions()[0]);
			Assert.Equal(assigned, target.Assigned.Count);
			Edit(Field<Control>("label2Field"), "");
			Assert.Equal("", Captions()[1]);
		}

		[Fact]
		public void StatusOutputOffersTheNumericVariablesAndWritesThePickBack(){
			// Added after the editor was built, yet listed, so the list is read when it drops
			// down.
			target.Variables.Add("Late");
			ComboBox field = Field<ComboBox>("result2Field");
			field.Focus();
			field.DroppedDown = true;
			Assert.Equal(new[]{"Answer", "Count", "Late"}, field.Items.Cast<string>());
			// A pick: the list's selection moves and the combo box reports it as committed.
			field.SelectedIndex = 2;
			// Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
			// protected raiser is called directly.
			typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(field, new object[]{EventArgs.Empty});
			Assert.Equal("Late", target.MessageboxInfo.Buttons[1].StatusOutput);
			// The same MessageboxInfo object is assigned again after the change.
			Assert.Same(target.MessageboxInfo, target.Assigned.Last());
		}

		[Fact]
		public void FocusDrivesTheEditMenuAndTheMessagePaneEditsOnlyItsFocusedField(){
			MenuStateList states = new MenuStateList();
			IEditMenu pane = Field<DialogMessagePane>("messagePane");
			TextBox message = Field<TextBox>("messageTextField");
			Control label2 = Field<Control>("label2Field");
			Control result2 = Field<Control>("result2Field");
			label2.Focus();
			// Only the focus moves from here on are recorded.
			requests.Clear();
			message.Focus();
			label2.Focus();
			result2.Focus();
			// Each move gives two requests: the field left reports the initial state, then the
			// field entered reports its own; the message text box reports through its pane.
			Assert.Equal(new[]{
				Tuple.Create(states.MenuEditInitState, (IEditMenu)label2),
				Tuple.Create(states.MenuEditTextBoxSelectState, pane),
				Tuple.Create(states.MenuEditInitState, pane),
				Tuple.Create(states.MenuEditTextBoxSelectState, (IEditMenu)label2),
				Tuple.Create(states.MenuEditInitState, (IEditMenu)label2),
				Tuple.Create(states.MenuEditVariousBoxSelectState, (IEditMenu)result2)}, requests);

			message.SelectAll();
			// The text box holds a selection but not focus, so Cut leaves it unchanged.
			pane.Cut();
			Assert.Equal("Start?", message.Text);
			message.Focus();
			// Clears the selection, so only the pane's SelectAll lets Cut take the text.
			message.Select(0, 0);
			pane.SelectAll();
			pane.Cut();
			Assert.Equal("", message.Text);
			// The cut text stays available, so two pastes give it twice.
			pane.Paste();
			pane.Paste();
			Assert.Equal("Start?Start?", message.Text);
		}

		[Fact]
		public void ProxySuiteRefusesANullMessageObjectBeforeTouchingTheButtons(){
			MessageboxInfo info = new MessageboxInfo();
			info.Buttons.Add(new ButtonInfo());
			Assert.Throws<ArgumentNullException>(() => new MessageIOSetupProxySuite(info, null));
			// The buttons are neither padded nor labelled when the message object is null.
			Assert.Single(info.Buttons);
			Assert.Equal("", info.Buttons[0].Label);
		}
	}
}
