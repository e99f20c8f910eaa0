/*
 * Mediates between a message box interface and its setup editor GUI. The constructor builds the
 * proxy suite over the interface's MessageboxInfo, wires the UI's events and hands the proxies to
 * the UI. Each UI value change writes the same info object back to the interface. Edit menu
 * requests from the UI are forwarded to this editor's own subscribers.
 */
using System;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.DialogboxInterface.ServiceInterface;

namespace Agilent.B1500.DialogboxInterface.Operation
{
	public class MessageIOSetupEditor : SingleAutoRefHolder, IItemizing, IMessaging, IObjectGuiMediator, IEditMenuChangeRequestReporter{
		internal const int MAX_RESPONSE = 4;
		private IMessageboxInterface message;
		private MessageboxInfo info;
		private MessageIOSetupProxySuite proxy;
		private MessageIOSetupEditorUI editorUI;
		private EditMenuChangeRequestEventHandler editMenuChangeRequest;

		public MessageIOSetupEditor(IMessageboxInterface argMessage) : base(argMessage){
			if(argMessage == null){
				throw new ArgumentNullException();
			}
			message = argMessage;
			info = message.MessageboxInfo;
			proxy = new MessageIOSetupProxySuite(info, message);
			editorUI = new MessageIOSetupEditorUI();
			// Writes the info back once at construction, as UI_ValueChanged does after each edit,
			// so the interface holds the object that the proxies edit.
			message.MessageboxInfo = info;
			editorUI.ValueChanged += new EventHandler(UI_ValueChanged);
			editorUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(editorUI_EditMenuChangeRequest);
			editorUI.SetProxy(proxy);
		}

		private void editorUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
		{
			if(editMenuChangeRequest != null){
				editMenuChangeRequest(list, menu);
			}
		}

		private void UI_ValueChanged(object sender, EventArgs e){
			message.MessageboxInfo = info;
		}

		public object Target{
			get{
				return message;
			}
		}

		public System.Windows.Forms.Control Gui{
			get{
				return editorUI;
			}
		}

		public void SetItemizer(IItemizer itemizer){
			editorUI.SetItemizer(itemizer);
		}

		public void SetMessenger(IMessenger messenger){
			editorUI.SetMessenger(messenger);
		}

		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest{
			add{
				editMenuChangeRequest += value;
			}
			remove{
				editMenuChangeRequest -= value;
			}
		}
	}
}
