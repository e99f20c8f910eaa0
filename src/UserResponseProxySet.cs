/*
 * Holds, for one message-box button, the caption and status proxies that UserResponsePane binds to
 * its row, creating each one lazily on first read.
 */
using System;
using Agilent.B1500.GuiModels;
using Agilent.B1500.DialogboxInterface.ServiceInterface;

namespace Agilent.B1500.DialogboxInterface.Operation {
	public class UserResponseProxySet {
		private Agilent.B1500.GuiModels.StringProxy buttonLabel;
		private Agilent.B1500.GuiModels.StringProxy buttonStatus;
		/// <summary>
		/// Zero-based position of the button; only index 0 makes the call to
		/// ButtonLabelProxy.Create pass true.
		/// </summary>
		private int index;
		private ButtonInfo info;
		private IMessageboxInterface messageBox;
		internal UserResponseProxySet(ButtonInfo argInfo, int argIndex, IMessageboxInterface argMessageBox) {
			// Both collaborators are required up front because the proxies are built from them
			// later, on first access.
			if (argInfo == null || argMessageBox == null) {
				throw new System.ArgumentNullException();
			}
			this.buttonLabel = null;
			this.buttonStatus = null;
			this.info = argInfo;
			this.index = argIndex;
			this.messageBox = argMessageBox;
		}

		internal Agilent.B1500.GuiModels.StringProxy ButtonLabel {
			get {
				if (buttonLabel == null) {
					// Only the first button's caption is required, so only it refuses an empty
					// value.
					this.buttonLabel = ButtonLabelProxy.Create(this.info, (this.index == 0));
				}
				return this.buttonLabel;
			}
		}

		/// <summary>
		/// Cached after the first read, so repeated calls return the same proxy instance.
		/// </summary>
		internal Agilent.B1500.GuiModels.StringProxy ButtonStatus {
			get {
				if (this.buttonStatus == null) {
					this.buttonStatus = ButtonStatusOutProxy.Create(this.info, this.messageBox);
				}
				return this.buttonStatus;
			}
		}
	}
}
