/*
 * Raises Form1's mouse events through reflection and reads label1's text afterwards, expecting
 * right-button drags to write each stroke's arrow and then end, and other buttons to change
 * nothing.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MouseGesture_Net
{
	public class Form1Tests
	{
		// コントロールのマウスイベントを、マウスが起こすのと同じく On... から発生させる
		private static void Raise(Control control, string name, MouseButtons button, int x, int y)
		{
			// Protected On... methods are looked up as non-public instance members and invoked
			// with a one-click event at (x, y).
			typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(control, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
		}

		/// <summary>
		/// Moves 20 px right and then 20 px up from (100,100), so a right drag is expected to give
		/// →↑end.
		/// </summary>
		private static string Drag(Control control, MouseButtons button)
		{
			Raise(control, "OnMouseDown", button, 100, 100);
			Raise(control, "OnMouseMove", button, 120, 100);
			Raise(control, "OnMouseMove", button, 120, 80);
			Raise(control, "OnMouseUp", button, 120, 80);
			return control.FindForm().Controls["label1"].Text;
		}

		[Fact]
		public void RightDragOnFormOrLabelDrawsArrowsAndEnd_OtherButtonsDoNothing()
		{
			using(Form1 form = new Form1())
			{
				Control label = form.Controls["label1"];
				Assert.Equal("label1", Drag(form, MouseButtons.Left));
				Assert.Equal("→↑end", Drag(form, MouseButtons.Right));
				Assert.Equal("→↑end", Drag(label, MouseButtons.Right));

				// Windows ではラベルで押したあとの移動がフォームに届く（ラベルは (8,16) にある）
				Raise(label, "OnMouseDown", MouseButtons.Right, 10, 10);
				// The press at label (10,10) is form (18,26), and ending at (50,26) is 32 px right
				// of it, so only → is expected.
				Raise(form, "OnMouseMove", MouseButtons.Right, 19, 26);
				Raise(form, "OnMouseMove", MouseButtons.Right, 50, 26);
				Raise(form, "OnMouseUp", MouseButtons.Right, 50, 26);
				Assert.Equal("→end", label.Text);
			}
		}
	}
}
