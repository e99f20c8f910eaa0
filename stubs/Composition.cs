// Stand-in for the host program's framework (its composed edit panes), which this project does not have.
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Composition
{
	/// <summary>
	/// A pane with a caption bar on top; subclasses put their fields into basepanel below it.
	/// </summary>
	public class TitledParamEditPane : UserControl{
		protected Label label_Caption;
		protected Panel basepanel;

		public TitledParamEditPane(){
			label_Caption = new Label();
			label_Caption.Dock = DockStyle.Top;
			label_Caption.Height = 24;
			label_Caption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			basepanel = new Panel();
			basepanel.Dock = DockStyle.Fill;
			Controls.Add(basepanel);
			Controls.Add(label_Caption);
		}
	}
}
