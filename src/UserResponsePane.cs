/*
 * Edits the captions and selected-result values of four message-box buttons, laid out as one row
 * per button with a text box and a combo box. The constructor collects the controls built by
 * InitializeComponent into two parallel four-slot arrays. SetProxy then binds slot i of each array
 * to the label and status proxies of the i-th UserResponseProxySet, and SetItemizer and
 * SetMessenger hand the same services to every field's coordinator. Any coordinator value change
 * is forwarded as this pane's ValueChanged event. Focus entering or leaving a field raises
 * EditMenuChangeRequest, passing a menu state from stateList and that field as the edit target.
 */
using Agilent.B1500.Nls;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.DialogboxInterface.Operation {
	public class UserResponsePane : TitledParamEditPane {
		/// <summary>
		/// Number of button rows. SetProxy rejects an array of any other length, and both field
		/// arrays are built with exactly this many slots.
		/// </summary>
		private const int MAX_RESPONSE = 4;
		private System.ComponentModel.IContainer components;
		private Label labelLabel;
		private Label resultLabel;
		private Label button1Label;
		private Label button2Label;
		private Label button3Label;
		private Label button4Label;
		/// <summary>
		/// Caption text boxes in row order, so index i lines up with resultFieldSet[i] and with the
		/// i-th proxy set.
		/// </summary>
		private TextBoxStringField[] labelFieldSet;
		private TextBoxStringField label1Field;
		private TextBoxStringField label2Field;
		private TextBoxStringField label3Field;
		private TextBoxStringField label4Field;
		private ComboBoxStringField[] resultFieldSet;
		private ComboBoxStringField result1Field;
		private ComboBoxStringField result2Field;
		private ComboBoxStringField result3Field;
		private ComboBoxStringField result4Field;

		private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
		private event EventHandler valueChanged;

		/// <summary>
		/// Empty handler subscribed in the constructor, so valueChanged is never null and
		/// OnValueChanged can invoke it without a check.
		/// </summary>
		private static void Fallback(object sender, EventArgs e) {
		}

		/// <summary>
		/// Supplies the int[] menu states that the focus handlers pass to changeMenu.
		/// </summary>
		private Agilent.B1500.GuiModels.MenuStateList stateList = new Agilent.B1500.GuiModels.MenuStateList();

		public UserResponsePane() {
			// Must run first, because the field arrays below read the controls it creates and
			// would otherwise hold nulls.
			this.InitializeComponent();
			this.valueChanged += new EventHandler(Fallback);
			this.labelFieldSet = new TextBoxStringField[]{this.label1Field, this.label2Field, this.label3Field, this.label4Field};
			this.resultFieldSet = new ComboBoxStringField[]{this.result1Field, this.result2Field, this.result3Field, this.result4Field};
			// All eight coordinators feed one handler, so the pane reports that something changed
			// without saying which field it was.
			foreach (TextBoxStringField labelField in this.labelFieldSet) {
				labelField.Coordinator.ValueChanged += new EventHandler(this.FieldValueChanged);
			}
			foreach (ComboBoxStringField resultField in this.resultFieldSet) {
				resultField.Coordinator.ValueChanged += new EventHandler(this.FieldValueChanged);
			}
		}

		/// <exclude/>
		internal void SetProxy(UserResponseProxySet[] proxies) {
			if (proxies == null) {
				throw new System.ArgumentNullException();
			}
			// Exactly four proxy sets are needed; a shorter or longer array throws before any
			// field is bound.
			if (proxies.Length != UserResponsePane.MAX_RESPONSE) {
				throw new System.ArgumentException();
			}
			// Row i binds its text box to the caption proxy and its combo box to the status proxy
			// of proxies[i]. Each element is dereferenced, so none may be null.
			for (int i = 0; i < UserResponsePane.MAX_RESPONSE; i++) {
				labelFieldSet[i].Coordinator.Proxy = proxies[i].ButtonLabel;
				resultFieldSet[i].Coordinator.Proxy = proxies[i].ButtonStatus;
			}
		}

		private void FieldValueChanged(object sender, EventArgs e) {
			this.OnValueChanged();
		}

		/// <exclude/>
		internal event EventHandler ValueChanged {
			add {
				this.valueChanged += value;
			}
			remove {
				this.valueChanged -= value;
			}
		}

		/// <summary>
		/// Needs no null check, because the constructor always adds Fallback before any field can
		/// change.
		/// </summary>
		protected void OnValueChanged() {
			this.valueChanged(this, System.EventArgs.Empty);
		}

		/// <exclude/>
		public void SetItemizer(IItemizer itemizer) {
			foreach (TextBoxStringField labelField in labelFieldSet) {
				labelField.Coordinator.Itemizer = itemizer;
			}
			foreach (ComboBoxStringField resultField in resultFieldSet) {
				resultField.Coordinator.Itemizer = itemizer;
			}
		}

		/// <exclude/>
		public void SetMessenger(IMessenger messenger) {
			foreach (TextBoxStringField labelField in labelFieldSet) {
				labelField.Coordinator.Messenger = messenger;
			}
			foreach (ComboBoxStringField resultField in resultFieldSet) {
				resultField.Coordinator.Messenger = messenger;
			}
		}

		/// <exclude/>
		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest {
			add {
				editMenuChangeRequest += value;
			}
			remove {
				editMenuChangeRequest -= value;
			}
		}

		/// <summary>
		/// InitializeComponent gives each field a distinct Name, so at most one branch matches.
		/// Entering a caption box switches the edit menu to the text-box selection state with that
		/// box as the target.
		/// </summary>
		private void labelField_Enter(object sender, System.EventArgs e) {
			if (sender is TextBoxStringField) {
				TextBoxStringField sourceField = (TextBoxStringField)sender;
				if (sourceField.Name.Equals(this.label1Field.Name)) {
					this.changeMenu(this.stateList.MenuEditTextBoxSelectState, this.label1Field);
				}
				if (sourceField.Name.Equals(this.label2Field.Name)) {
					this.changeMenu(this.stateList.MenuEditTextBoxSelectState, this.label2Field);
				}
				if (sourceField.Name.Equals(this.label3Field.Name)) {
					this.changeMenu(this.stateList.MenuEditTextBoxSelectState, this.label3Field);
				}
				if (sourceField.Name.Equals(this.label4Field.Name)) {
					this.changeMenu(this.stateList.MenuEditTextBoxSelectState, this.label4Field);
				}
			}
		}

		/// <summary>
		/// Leaving any caption box returns the edit menu to its initial state.
		/// </summary>
		private void labelField_Leave(object sender, System.EventArgs e) {
			if (sender is TextBoxStringField) {
				TextBoxStringField sourceField = (TextBoxStringField)sender;
				if (sourceField.Name.Equals(this.label1Field.Name)) {
					this.changeMenu(this.stateList.MenuEditInitState, this.label1Field);
				}
				if (sourceField.Name.Equals(this.label2Field.Name)) {
					this.changeMenu(this.stateList.MenuEditInitState, this.label2Field);
				}
				if (sourceField.Name.Equals(this.label3Field.Name)) {
					this.changeMenu(this.stateList.MenuEditInitState, this.label3Field);
				}
				if (sourceField.Name.Equals(this.label4Field.Name)) {
					this.changeMenu(this.stateList.MenuEditInitState, this.label4Field);
				}
			}
		}

		/// <summary>
		/// Combo boxes use a different selection state from the one the caption text boxes use.
		/// </summary>
		private void resultField_Enter(object sender, System.EventArgs e) {
			if (sender is ComboBoxStringField) {
				ComboBoxStringField sourceField = (ComboBoxStringField)sender;
				if (sourceField.Name.Equals(this.result1Field.Name)) {
					this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.result1Field);
				}
				if (sourceField.Name.Equals(this.result2Field.Name)) {
					this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.result2Field);
				}
				if (sourceField.Name.Equals(this.result3Field.Name)) {
					this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.result3Field);
				}
				if (sourceField.Name.Equals(this.result4Field.Name)) {
					this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.result4Field);
				}
			}
		}

		private void resultField_Leave(object sender, System.EventArgs e) {
			if (sender is ComboBoxStringField) {
				ComboBoxStringField sourceField = (ComboBoxStringField)sender;
				if (sourceField.Name.Equals(this.result1Field.Name)) {
					this.changeMenu(this.stateList.MenuEditInitState, this.result1Field);
				}
				if (sourceField.Name.Equals(this.result2Field.Name)) {
					this.changeMenu(this.stateList.MenuEditInitState, this.result2Field);
				}
				if (sourceField.Name.Equals(this.result3Field.Name)) {
					this.changeMenu(this.stateList.MenuEditInitState, this.result3Field);
				}
				if (sourceField.Name.Equals(this.result4Field.Name)) {
					this.changeMenu(this.stateList.MenuEditInitState, this.result4Field);
				}
			}
		}

		/// <summary>
		/// Unlike valueChanged, this event has no fallback handler, so the request is dropped when
		/// nobody has subscribed.
		/// </summary>
		private void changeMenu(int[] list, IEditMenu menu) {
			if (this.editMenuChangeRequest != null) {
				this.editMenuChangeRequest(list, menu);
			}
		}

		#region user interface
		/// <summary>
		/// Disposes the designer container, if one exists, before the base pane releases its own
		/// resources.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer generated code
		/// <summary>
		/// This method is required by the Forms designer.
		/// Do not alter the contents of this method using the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.label1Field = new TextBoxStringField();
			this.label2Field = new TextBoxStringField();
			this.label3Field = new TextBoxStringField();
			this.label4Field = new TextBoxStringField();
			this.labelLabel = new System.Windows.Forms.Label();
			this.resultLabel = new System.Windows.Forms.Label();
			this.button1Label = new System.Windows.Forms.Label();
			this.button2Label = new System.Windows.Forms.Label();
			this.button3Label = new System.Windows.Forms.Label();
			this.button4Label = new System.Windows.Forms.Label();
			this.result1Field = new ComboBoxStringField();
			this.result2Field = new ComboBoxStringField();
			this.result3Field = new ComboBoxStringField();
			this.result4Field = new ComboBoxStringField();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Caption
			//
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(195, 194, 185);
			this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Caption.Text = "User Response";
			// 
			// basepanel
			// 
			this.basepanel.AutoScroll = true;
			this.basepanel.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.basepanel.Controls.Add(this.result4Field);
			this.basepanel.Controls.Add(this.result3Field);
			this.basepanel.Controls.Add(this.result2Field);
			this.basepanel.Controls.Add(this.result1Field);
			this.basepanel.Controls.Add(this.button4Label);
			this.basepanel.Controls.Add(this.button3Label);
			this.basepanel.Controls.Add(this.button2Label);
			this.basepanel.Controls.Add(this.button1Label);
			this.basepanel.Controls.Add(this.resultLabel);
			this.basepanel.Controls.Add(this.labelLabel);
			this.basepanel.Controls.Add(this.label4Field);
			this.basepanel.Controls.Add(this.label3Field);
			this.basepanel.Controls.Add(this.label2Field);
			this.basepanel.Controls.Add(this.label1Field);
			this.basepanel.Size = new System.Drawing.Size(640, 168);
			// 
			// label1Field
			// 
			this.label1Field.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label1Field.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1Field.Location = new System.Drawing.Point(176, 32);
			this.label1Field.Name = "label1Field";
			this.label1Field.ReadOnly = false;
			this.label1Field.Size = new System.Drawing.Size(136, 24);
			this.label1Field.TabIndex = 1;
			this.label1Field.Enter += new System.EventHandler(this.labelField_Enter);
			this.label1Field.Leave += new System.EventHandler(this.labelField_Leave);
			// 
			// label2Field
			// 
			this.label2Field.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label2Field.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2Field.Location = new System.Drawing.Point(176, 64);
			this.label2Field.Name = "label2Field";
			this.label2Field.ReadOnly = false;
			this.label2Field.Size = new System.Drawing.Size(136, 24);
			this.label2Field.TabIndex = 3;
			this.label2Field.Enter += new System.EventHandler(this.labelField_Enter);
			this.label2Field.Leave += new System.EventHandler(this.labelField_Leave);
			// 
			// label3Field
			// 
			this.label3Field.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label3Field.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3Field.Location = new System.Drawing.Point(176, 96);
			this.label3Field.Name = "label3Field";
			this.label3Field.ReadOnly = false;
			this.label3Field.Size = new System.Drawing.Size(136, 24);
			this.label3Field.TabIndex = 5;
			this.label3Field.Enter += new System.EventHandler(this.labelField_Enter);
			this.label3Field.Leave += new System.EventHandler(this.labelField_Leave);
			// 
			// label4Field
			// 
			this.label4Field.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label4Field.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4Field.Location = new System.Drawing.Point(176, 128);
			this.label4Field.Name = "label4Field";
			this.label4Field.ReadOnly = false;
			this.label4Field.Size = new System.Drawing.Size(136, 24);
			this.label4Field.TabIndex = 7;
			this.label4Field.Enter += new System.EventHandler(this.labelField_Enter);
			this.label4Field.Leave += new System.EventHandler(this.labelField_Leave);
			// 
			// labelLabel
			// 
			this.labelLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.labelLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelLabel.Location = new System.Drawing.Point(176, 8);
			this.labelLabel.Name = "labelLabel";
			this.labelLabel.Size = new System.Drawing.Size(100, 20);
			this.labelLabel.TabIndex = 8;
			this.labelLabel.Text = "Label :";
			this.labelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// resultLabel
			// 
			this.resultLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.resultLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.resultLabel.Location = new System.Drawing.Point(328, 8);
			this.resultLabel.Name = "resultLabel";
			this.resultLabel.Size = new System.Drawing.Size(100, 20);
			this.resultLabel.TabIndex = 9;
			this.resultLabel.Text = "Selected :";
			this.resultLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// button1Label
			// 
			this.button1Label.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.button1Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.button1Label.Location = new System.Drawing.Point(69, 32);
			this.button1Label.Name = "button1Label";
			this.button1Label.Size = new System.Drawing.Size(91, 24);
			this.button1Label.TabIndex = 10;
			this.button1Label.Text = "Button 1 :";
			this.button1Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// button2Label
			// 
			this.button2Label.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.button2Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.button2Label.Location = new System.Drawing.Point(69, 64);
			this.button2Label.Name = "button2Label";
			this.button2Label.Size = new System.Drawing.Size(91, 24);
			this.button2Label.TabIndex = 11;
			this.button2Label.Text = "Button 2 :";
			this.button2Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// button3Label
			// 
			this.button3Label.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.button3Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.button3Label.Location = new System.Drawing.Point(69, 96);
			this.button3Label.Name = "button3Label";
			this.button3Label.Size = new System.Drawing.Size(91, 24);
			this.button3Label.TabIndex = 12;
			this.button3Label.Text = "Button 3 :";
			this.button3Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// button4Label
			// 
			this.button4Label.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.button4Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.button4Label.Location = new System.Drawing.Point(69, 128);
			this.button4Label.Name = "button4Label";
			this.button4Label.Size = new System.Drawing.Size(91, 24);
			this.button4Label.TabIndex = 13;
			this.button4Label.Text = "Button 4 :";
			this.button4Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// result1Field
			// 
			#region Fields
			this.result1Field.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.result1Field.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.result1Field.Items = new object[] {
			};
			this.result1Field.Location = new System.Drawing.Point(328, 32);
			this.result1Field.Name = "result1Field";
			this.result1Field.SelectedIndex = -1;
			this.result1Field.SelectionLength = 0;
			this.result1Field.SelectionOnly = false;
			this.result1Field.SelectionStart = 0;
			this.result1Field.Size = new System.Drawing.Size(136, 24);
			this.result1Field.TabIndex = 2;
			this.result1Field.Enter += new System.EventHandler(this.resultField_Enter);
			this.result1Field.Leave += new System.EventHandler(this.resultField_Leave);
			// 
			// result2Field
			// 
			this.result2Field.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.result2Field.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.result2Field.Items = new object[] {
			};
			this.result2Field.Location = new System.Drawing.Point(328, 64);
			this.result2Field.Name = "result2Field";
			this.result2Field.SelectedIndex = -1;
			this.result2Field.SelectionLength = 0;
			this.result2Field.SelectionOnly = false;
			this.result2Field.SelectionStart = 0;
			this.result2Field.Size = new System.Drawing.Size(136, 24);
			this.result2Field.TabIndex = 4;
			this.result2Field.Enter += new System.EventHandler(this.resultField_Enter);
			this.result2Field.Leave += new System.EventHandler(this.resultField_Leave);
			// 
			// result3Field
			// 
			this.result3Field.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.result3Field.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.result3Field.Items = new object[] {
			};
			this.result3Field.Location = new System.Drawing.Point(328, 96);
			this.result3Field.Name = "result3Field";
			this.result3Field.SelectedIndex = -1;
			this.result3Field.SelectionLength = 0;
			this.result3Field.SelectionOnly = false;
			this.result3Field.SelectionStart = 0;
			this.result3Field.Size = new System.Drawing.Size(136, 24);
			this.result3Field.TabIndex = 6;
			this.result3Field.Enter += new System.EventHandler(this.resultField_Enter);
			this.result3Field.Leave += new System.EventHandler(this.resultField_Leave);
			// 
			// result4Field
			// 
			this.result4Field.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.result4Field.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.result4Field.Items = new object[] {
			};
			this.result4Field.Location = new System.Drawing.Point(328, 128);
			this.result4Field.Name = "result4Field";
			this.result4Field.SelectedIndex = -1;
			this.result4Field.SelectionLength = 0;
			this.result4Field.SelectionOnly = false;
			this.result4Field.SelectionStart = 0;
			this.result4Field.Size = new System.Drawing.Size(136, 24);
			this.result4Field.TabIndex = 8;
			this.result4Field.Enter += new System.EventHandler(this.resultField_Enter);
			this.result4Field.Leave += new System.EventHandler(this.resultField_Leave);
			#endregion
			// 
			// UserResponsePane
			// 
			this.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.Name = "UserResponsePane";
			this.Size = new System.Drawing.Size(640, 192);
			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		#endregion
	}
}
