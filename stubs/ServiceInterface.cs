// Stand-in for the host program's framework (its dialog box service interface), which this project does not have.
using System.Collections.Generic;

namespace Agilent.B1500.DialogboxInterface.ServiceInterface
{
	/// <summary>
	/// The host's services that a message box is created with.
	/// </summary>
	public interface IDialogboxServiceProvider{
	}

	/// <summary>
	/// A message object of the host: its message box setup and the numeric variables that a
	/// button's status can be written to.
	/// </summary>
	public interface IMessageboxInterface{
		MessageboxInfo MessageboxInfo{ get; set; }
		string[] GetNumericVariables();
	}

	public class MessageboxInfo{
		private List<ButtonInfo> buttons = new List<ButtonInfo>();

		public string Message{ get; set; } = "";

		public List<ButtonInfo> Buttons{
			get{
				return buttons;
			}
		}
	}

	public class ButtonInfo{
		public string Label{ get; set; } = "";

		/// <summary>
		/// The numeric variable that reports whether this button was pressed.
		/// </summary>
		public string StatusOutput{ get; set; } = "";
	}

	/// <summary>
	/// What a message box shows, and after it closes, which button was pressed.
	/// </summary>
	public class MessageboxAction{
		public string Message{ get; set; }
		public ButtonAction[] Buttons{ get; set; }

		public MessageboxAction(string argMessage, params string[] argLabels){
			Message = argMessage;
			Buttons = new ButtonAction[argLabels.Length];
			for(int i = 0; i < argLabels.Length; ++i){
				Buttons[i] = new ButtonAction();
				Buttons[i].Label = argLabels[i];
			}
		}
	}

	public class ButtonAction{
		public string Label{ get; set; }
		public bool Pressed{ get; set; }
	}

	/// <summary>
	/// A message box that the host activates with a MessageboxAction.
	/// </summary>
	public abstract class MessageboxBase{
		private IDialogboxServiceProvider provider;

		protected MessageboxBase(IDialogboxServiceProvider argProvider){
			provider = argProvider;
		}

		public virtual void Release(){
			provider = null;
		}

		public abstract MessageboxAction ActivateMessagebox(MessageboxAction message);
		public abstract void CancelMessagebox();
	}
}
