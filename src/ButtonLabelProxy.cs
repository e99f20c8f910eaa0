/*
 * Wraps a ButtonInfo's Label in a StringProxy whose setter and getter are this class's private
 * methods, and rejects an empty label with EmptyFieldException when the label is required.
 */
using Agilent.B1500.GuiModels;
using Agilent.B1500.DialogboxInterface.ServiceInterface;

namespace Agilent.B1500.DialogboxInterface.Operation
{
	public class ButtonLabelProxy{
		private ButtonInfo info;
		private bool required;

		private ButtonLabelProxy(ButtonInfo argInfo, bool argRequired){
			if(argInfo == null){
				throw new System.ArgumentNullException();
			}
			info = argInfo;
			required = argRequired;
		}

		private string GetValue(){
			return info.Label;
		}

		private void SetValue(string value){
			// Only a zero-length string is rejected, and only when required is set; a label made
			// of spaces is stored as is.
			if(required && value.Length == 0){
				throw new EmptyFieldException();
			}
			info.Label = value;
		}

		internal static StringProxy Create(ButtonInfo argInfo, bool argRequired){
			ButtonLabelProxy proxy = new ButtonLabelProxy(argInfo, argRequired);
			return new StringProxy(proxy.SetValue, proxy.GetValue, null, null, null);
		}
	}
}
