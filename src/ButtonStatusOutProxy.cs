/*
 * Exposes a ButtonInfo's StatusOutput as a StringProxy and draws its choices from the message box
 * interface's numeric variables through the proxy's last delegate.
 */
using Agilent.B1500.GuiModels;
using Agilent.B1500.DialogboxInterface.ServiceInterface;

namespace Agilent.B1500.DialogboxInterface.Operation
{
	public class ButtonStatusOutProxy{
		private ButtonInfo info;
		private IMessageboxInterface messageBox;

		private ButtonStatusOutProxy(ButtonInfo argInfo, IMessageboxInterface argMessagebox){
			if(argInfo == null || argMessagebox == null){
				throw new System.ArgumentNullException();
			}
			info = argInfo;
			messageBox = argMessagebox;
		}

		private string GetValue(){
			return info.StatusOutput;
		}

		private void SetValue(string value){
			info.StatusOutput = value;
		}

		/// <summary>
		/// Reads the variable names from the message box on each call instead of caching them.
		/// </summary>
		private string[] EnumValue(){
			return messageBox.GetNumericVariables();
		}

		internal static StringProxy Create(ButtonInfo argInfo, IMessageboxInterface argMessagebox){
			ButtonStatusOutProxy proxy = new ButtonStatusOutProxy(argInfo, argMessagebox);
			return new StringProxy(proxy.SetValue, proxy.GetValue, null, null, proxy.EnumValue);
		}
	}
}
