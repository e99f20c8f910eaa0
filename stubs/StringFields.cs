// Stand-in for the host program's framework (its field controls), which this project does not have.
using System;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// Joins a field to its StringProxy: shows the proxy's value, and commits the field's text to
	/// it when the user ends an edit.
	/// </summary>
	public class FieldCoordinator{
		private Control field;
		private StringProxy proxy;

		public event EventHandler ValueChanged;

		/// <summary>
		/// An edit ends when the field is left, or when Enter is pressed in a one-line field.
		/// </summary>
		internal FieldCoordinator(Control argField){
			field = argField;
			field.Leave += delegate{ Commit(field.Text); };
			field.KeyDown += delegate(object sender, KeyEventArgs e){
				TextBoxBase textBox = field as TextBoxBase;
				if(e.KeyCode == Keys.Enter && (textBox == null || !textBox.Multiline)){
					Commit(field.Text);
				}
			};
		}

		public StringProxy Proxy{
			get{
				return proxy;
			}
			set{
				proxy = value;
				Show();
			}
		}

		public IItemizer Itemizer{ get; set; }
		public IMessenger Messenger{ get; set; }

		private void Show(){
			if(proxy != null){
				field.Text = proxy.Value;
			}
		}

		/// <summary>
		/// A value that the setter refuses by throwing goes no further: the field shows the
		/// proxy's value again and nothing is raised.
		/// </summary>
		internal void Commit(string text){
			if(proxy == null || text == proxy.Value){
				return;
			}
			try{
				proxy.Value = text;
			}catch(Exception){
				Show();
				return;
			}
			Show();
			if(ValueChanged != null){
				ValueChanged(field, EventArgs.Empty);
			}
		}
	}

	/// <summary>
	/// A one-line text field.
	/// </summary>
	public class TextBoxStringField : TextBox, IEditMenu{
		private FieldCoordinator coordinator;

		public TextBoxStringField(){
			coordinator = new FieldCoordinator(this);
		}

		public FieldCoordinator Coordinator{
			get{
				return coordinator;
			}
		}

		// Cut, Copy, Paste and SelectAll are the text box's own; the other commands do nothing.
		public void Rename(){}
		public void Delete(){}
		public void DeleteAll(){}
		void IEditMenu.Select(){}
		public void UnSelectAll(){}
		public void Extended(){}
		public void RemarkFlag(){}
	}

	/// <summary>
	/// The multi-line form of TextBoxStringField; Enter starts a new line.
	/// </summary>
	public class MultiLinedTextBoxStringField : TextBoxStringField{
		public MultiLinedTextBoxStringField(){
			Multiline = true;
			AcceptsReturn = true;
			ScrollBars = ScrollBars.Vertical;
		}
	}

	/// <summary>
	/// A field whose list is the proxy's choices, asked anew each time it drops down; picking a
	/// choice ends an edit too.
	/// </summary>
	public class ComboBoxStringField : ComboBox, IEditMenu{
		private FieldCoordinator coordinator;

		public ComboBoxStringField(){
			coordinator = new FieldCoordinator(this);
		}

		public FieldCoordinator Coordinator{
			get{
				return coordinator;
			}
		}

		/// <summary>
		/// False lets a value be typed as well as picked.
		/// </summary>
		public bool SelectionOnly{
			get{
				return DropDownStyle == ComboBoxStyle.DropDownList;
			}
			set{
				DropDownStyle = value ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
			}
		}

		/// <summary>
		/// The list as the designer sets it, until the proxy's choices replace it.
		/// </summary>
		public new object[] Items{
			set{
				base.Items.Clear();
				base.Items.AddRange(value);
			}
		}

		protected override void OnDropDown(EventArgs e){
			string[] choices = coordinator.Proxy == null ? null : coordinator.Proxy.Choices;
			if(choices != null){
				string text = Text;
				Items = choices;
				Text = text;
			}
			base.OnDropDown(e);
		}

		protected override void OnSelectionChangeCommitted(EventArgs e){
			base.OnSelectionChangeCommitted(e);
			if(SelectedItem != null){
				coordinator.Commit(SelectedItem.ToString());
			}
		}

		public void Cut(){
			Copy();
			SelectedText = "";
		}
		public void Copy(){
			if(SelectionLength > 0){
				Clipboard.SetText(SelectedText);
			}
		}
		public void Paste(){
			if(Clipboard.ContainsText()){
				SelectedText = Clipboard.GetText();
			}
		}
		// SelectAll is the combo box's own; the other commands do nothing.
		public void Rename(){}
		public void Delete(){}
		public void DeleteAll(){}
		void IEditMenu.Select(){}
		public void UnSelectAll(){}
		public void Extended(){}
		public void RemarkFlag(){}
	}
}
