/*
 * Creates a MessageIOSetupEditor for any target that implements IMessageboxInterface; Create
 * returns null for any other target, so callers can try this provider with arbitrary objects.
 */
using Agilent.B1500.GuiModels;
using Agilent.B1500.DialogboxInterface.ServiceInterface;

namespace Agilent.B1500.DialogboxInterface.Operation
{
	public class MessageIOSetupEditorProvider : IObjectGuiMediatorProvider{
		private MessageIOSetupEditor CreateEditor(IMessageboxInterface message){
			return new MessageIOSetupEditor(message);
		}

		public IObjectGuiMediator Create(object target){
			if(!Test(target)){
				return null;
			}
			return CreateEditor(target as IMessageboxInterface);
		}

		public bool Test(object target){
			return target is IMessageboxInterface;
		}
	}
}
