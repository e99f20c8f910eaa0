/*
 * Holds the proxies for the dialog message pane, creating the message StringProxy on first read
 * and returning that same instance on every later read.
 */
using Agilent.B1500.GuiModels;
using Agilent.B1500.DialogboxInterface.ServiceInterface;

namespace Agilent.B1500.DialogboxInterface.Operation
{
	public class DialogMessageProxySet{
		private StringProxy message;
		private MessageboxInfo info;

		internal DialogMessageProxySet(MessageboxInfo argInfo){
			if(argInfo == null){
				throw new System.ArgumentNullException();
			}
			message = null;
			info = argInfo;
		}

		internal StringProxy Message{
			get{
				if(message == null){
					message = DialogMessageProxy.Create(info);
				}
				return message;
			}
		}
	}
}
