/*
 * Binds the Message text of a MessageboxInfo to a StringProxy, passing this object's private
 * getter and setter as delegates, with no validation or choice list.
 */
using Agilent.B1500.GuiModels;
using Agilent.B1500.DialogboxInterface.ServiceInterface;

namespace Agilent.B1500.DialogboxInterface.Operation
{
	public class DialogMessageProxy{
		private MessageboxInfo info;

		private DialogMessageProxy(MessageboxInfo argInfo){
			if(argInfo == null){
				throw new System.ArgumentNullException();
			}
			info = argInfo;
		}

		private string GetValue(){
			return info.Message;
		}

		/// <summary>
		/// Stores any string, including an empty one, without a check.
		/// </summary>
		private void SetValue(string value){
			info.Message = value;
		}

		internal static StringProxy Create(MessageboxInfo argInfo){
			DialogMessageProxy proxy = new DialogMessageProxy(argInfo);
			return new StringProxy(proxy.SetValue, proxy.GetValue, null, null, null);
		}
	}
}
