/*
 * A user control that stacks a message pane, filling the space, above a response pane docked at
 * the bottom, and relays their events outward. Both panes' ValueChanged events funnel into one
 * internal ValueChanged, and their edit-menu requests pass unchanged through
 * EditMenuChangeRequest. SetItemizer and SetMessenger hand the same object to both panes. SetProxy
 * gives the message pane the suite's message proxy and the response pane its response array.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Agilent.B1500.DialogboxInterface.ServiceInterface;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.DialogboxInterface.Operation
{
	/// <summary>
	/// Message-in / OK-out.
	/// </summary>
	public class MessageIOSetupEditorUI : System.Windows.Forms.UserControl, IItemizing, IMessaging
	{
		private System.ComponentModel.Container components = null;
		private DialogMessagePane messagePane;
		private UserResponsePane responsePane;

		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest;

		// The key ValueChanged event...
		internal event EventHandler ValueChanged;

		// The fallback...
		static private void Fallback(object sender, EventArgs e){}



		public MessageIOSetupEditorUI()
		{
			InitializeComponent();

			// The no-op handler keeps ValueChanged non-null, so OnValueChanged can raise it
			// without a null check; handlers added later with += run alongside it.
			this.ValueChanged = new EventHandler(Fallback); // For excpetion prevention...

			this.messagePane.ValueChanged += new EventHandler(this.Pane_ValueChanged);
			this.responsePane.ValueChanged += new EventHandler(this.Pane_ValueChanged);

			this.messagePane.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(this.messagePane_EditMenuChangeRequest);
			this.responsePane.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(this.responsePane_EditMenuChangeRequest);
		}

		// To feed into the editors...
		internal void SetProxy(MessageIOSetupProxySuite proxy)
		{
			// proxy is dereferenced unchecked, so a null suite throws before either pane is set.
			this.messagePane.SetProxy(proxy.Message);
			this.responsePane.SetProxy(proxy.Responses);
		}

		//	IItemizing interface...
		public void SetItemizer(IItemizer itemizer)
		{
			this.messagePane.SetItemizer(itemizer);
			this.responsePane.SetItemizer(itemizer);
		}

		//	IMessaging interface...
		public void SetMessenger(IMessenger messenger)
		{
			this.messagePane.SetMessenger(messenger);
			this.responsePane.SetMessenger(messenger);
		}


		private void Pane_ValueChanged(object sender, EventArgs e)
		{
			this.OnValueChanged();
		}

		/// <summary>
		/// This public event has no fallback handler, so it is tested for null before forwarding.
		/// </summary>
		private void responsePane_EditMenuChangeRequest(int[] list, IEditMenu menu)
		{
			if (this.EditMenuChangeRequest != null)
			{
				this.EditMenuChangeRequest(list, menu);
			}
		}

		private void messagePane_EditMenuChangeRequest(int[] list, IEditMenu menu)
		{
			if (this.EditMenuChangeRequest != null)
			{
				this.EditMenuChangeRequest(list, menu);
			}
		}


		protected void OnValueChanged()
		{
			ValueChanged(this, EventArgs.Empty); // Never have null in handler...
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.responsePane = new UserResponsePane();
			this.messagePane = new DialogMessagePane();
			this.SuspendLayout();
			// 
			// responsePane
			// 
			this.responsePane.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.responsePane.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.responsePane.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.responsePane.Location = new System.Drawing.Point(0, 288);
			this.responsePane.Name = "responsePane";
			this.responsePane.Size = new System.Drawing.Size(640, 192);
			this.responsePane.TabIndex = 1;
			// 
			// messagePane
			// 
			this.messagePane.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.messagePane.Dock = System.Windows.Forms.DockStyle.Fill;
			this.messagePane.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.messagePane.Location = new System.Drawing.Point(0, 0);
			this.messagePane.Name = "messagePane";
			this.messagePane.Size = new System.Drawing.Size(640, 288);
			this.messagePane.TabIndex = 0;
			// 
			// MessageIOSetupEditorUI
			// 
			this.Controls.Add(this.messagePane);
			this.Controls.Add(this.responsePane);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "MessageIOSetupEditorUI";
			this.Size = new System.Drawing.Size(640, 480);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
