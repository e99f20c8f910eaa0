using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Agilent.B1500.DialogboxInterface.ServiceInterface;
using Agilent.B1500.DialogboxInterface.Operation;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Messagebox.Tests
{
	public class GenericMessageboxTests
	{
		// Runs act on the open message window from a timer, while ActivateMessagebox waits.
		private static MessageboxAction Activate(MessageboxAction action, Action<GenericMessagebox, Form> act){
			GenericMessagebox box = new GenericMessagebox(null, null);
			// ActivateMessagebox blocks until the window closes, so a Forms timer on the same
			// thread polls every 100 ms for it.
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate{
				Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == "Message");
				if(dialog != null){
					// Stopping first keeps act from running twice.
					timer.Stop();
					act(box, dialog);
				}
			};
			timer.Start();
			try{
				return box.ActivateMessagebox(action);
			}finally{
				// Runs even when an assertion inside act fails, so the next test starts with no
				// timer or box left over.
				timer.Dispose();
				box.Release();
			}
		}

		/// <summary>
		/// Empty captions are not shown and only the first four are; e.g. three buttons stand at
		/// 72, 224 and 376, 152 apart.
		/// </summary>
		[Theory]
		[InlineData(new[]{"Only"}, new[]{224}, 0)]
		[InlineData(new[]{"Yes", "", "No"}, new[]{144, 312}, 2)]
		[InlineData(new[]{"A", "B", "C"}, new[]{72, 224, 376}, 1)]
		[InlineData(new[]{"A", "B", "C", "D", "E"}, new[]{16, 152, 288, 424}, 3)]
		public void ShowsTheCaptionedButtonsByCountAndReportsTheOneClicked(string[] captions, int[] lefts, int clicked){
			string[] shown = null;
			int[] shownLefts = null;
			MessageboxAction result = Activate(new MessageboxAction("Go on?", captions), (box, dialog) => {
				Button[] visible = dialog.Controls.OfType<Button>().Where(b => b.Visible).OrderBy(b => b.Left).ToArray();
				shown = visible.Select(b => b.Text).ToArray();
				shownLefts = visible.Select(b => b.Left).ToArray();
				Assert.Equal("Go on?", dialog.Controls.OfType<TextBox>().Single().Text);
				dialog.Controls.OfType<Button>().Single(b => b.Visible && b.Text == captions[clicked]).PerformClick();
			});
			Assert.Equal(captions.Where(c => c.Length > 0).Take(4), shown);
			Assert.Equal(lefts, shownLefts);
			// Pressed keeps the caption's own index, even past an empty caption.
			Assert.Equal(captions.Select((c, i) => i == clicked && i < 4), result.Buttons.Select(b => b.Pressed));
		}

		[Fact]
		public void CancelledWithNoClickReportsNoButtonPressed(){
			MessageboxAction result = Activate(new MessageboxAction("Wait", "OK", "Cancel"), (box, dialog) => box.CancelMessagebox());
			Assert.All(result.Buttons, b => Assert.False(b.Pressed));
		}
	}
}
