/*
 * A titled pane that edits the message box text through a multi-line string field. SetProxy binds
 * the field's coordinator to the message StringProxy, and the coordinator's value changes are
 * relayed as this pane's ValueChanged event. Entering and leaving the field asks listeners to
 * switch the edit menu state. Cut, copy, paste and select-all act only while the field has focus,
 * and the other edit menu commands do nothing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.DialogboxInterface.Operation
{
	public class DialogMessagePane : TitledParamEditPane, IItemizing, IMessaging, IEditMenu{
		/// <summary> 
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private MultiLinedTextBoxStringField messageTextField;
		private MenuStateList stateList = new MenuStateList();
		private EditMenuChangeRequestEventHandler editMenuChangeRequest;
		private EventHandler valueChanged;

		public DialogMessagePane(){
			// 이 호출은 Windows 폼 디자이너에 필요합니다.
			InitializeComponent();
			// Starting with an empty handler lets OnValueChanged invoke the delegate without a
			// null check, even after every outside subscriber has been removed.
			valueChanged = new EventHandler(Fallback);
			messageTextField.Coordinator.ValueChanged += new EventHandler(FieldValueChanged);
		}

		internal void SetProxy(DialogMessageProxySet proxy){
			messageTextField.Coordinator.Proxy = proxy.Message;
		}

		private void FieldValueChanged(object sender, EventArgs e){
			OnValueChanged();
		}

		private static void Fallback(object sender, EventArgs e){
		}

		internal event EventHandler ValueChanged{
			add{
				valueChanged += value;
			}
			remove{
				valueChanged -= value;
			}
		}
		protected void OnValueChanged(){
			valueChanged(this, EventArgs.Empty);
		}

		public void SetItemizer(IItemizer itemizer){
			messageTextField.Coordinator.Itemizer = itemizer;
		}

		public void SetMessenger(IMessenger messenger){
			messageTextField.Coordinator.Messenger = messenger;
		}

		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest{
			add{
				editMenuChangeRequest += value;
			}
			remove{
				editMenuChangeRequest -= value;
			}
		}

		/// <summary>
		/// The Enter and Leave handlers are wired in InitializeComponent; when nothing has
		/// subscribed, the request is dropped.
		/// </summary>
		private void messageTextField_Enter(object sender, EventArgs e){
			if(editMenuChangeRequest != null){
				editMenuChangeRequest(stateList.MenuEditTextBoxSelectState, this);
			}
		}

		private void messageTextField_Leave(object sender, EventArgs e){
			if(editMenuChangeRequest != null){
				editMenuChangeRequest(stateList.MenuEditInitState, this);
			}
		}

		public void Cut(){
			// The focus check keeps a clipboard command issued from the menu from acting on the
			// field after focus has moved elsewhere.
			if(messageTextField.Focused){
				messageTextField.Cut();
			}
		}
		public void Copy(){
			if(messageTextField.Focused){
				messageTextField.Copy();
			}
		}
		public void Paste(){
			if(messageTextField.Focused){
				messageTextField.Paste();
			}
		}
		public void Rename(){
		}
		public void Delete(){
		}
		public void DeleteAll(){
		}
		void IEditMenu.Select(){
		}
		public void SelectAll(){
			if(messageTextField.Focused){
				messageTextField.SelectAll();
			}
		}
		public void UnSelectAll(){
		}
		public void Extended(){
		}
		public void RemarkFlag(){
		}

		/// <summary> 
		/// 사용하는 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose(bool disposing){
			if(disposing){
				if(components != null){
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region 구성 요소 디자이너에서 생성한 코드 
		/// <summary> 
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent(){
			this.messageTextField = new Agilent.B1500.GuiModels.MultiLinedTextBoxStringField();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(194)), ((System.Byte)(185)));
			this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Caption.Text = "Message";
			// 
			// basepanel
			// 
			this.basepanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(250)));
			this.basepanel.Controls.Add(this.messageTextField);
			// 
			// messageTextField
			// 
			this.messageTextField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.messageTextField.Dock = System.Windows.Forms.DockStyle.Fill;
			this.messageTextField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.messageTextField.Location = new System.Drawing.Point(0, 0);
			this.messageTextField.Name = "messageTextField";
			this.messageTextField.ReadOnly = false;
			this.messageTextField.Size = new System.Drawing.Size(636, 174);
			this.messageTextField.TabIndex = 0;
			this.messageTextField.Enter += new System.EventHandler(this.messageTextField_Enter);
			this.messageTextField.Leave += new System.EventHandler(this.messageTextField_Leave);
			// 
			// DialogMessagePane
			// 
			this.Name = "DialogMessagePane";
			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
