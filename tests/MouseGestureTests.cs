/*
 * Drives MouseGesture with plain points and checks the Arrow each Test call returns: strokes must
 * exceed the range, the larger axis picks the direction, a direction is not repeated back to back,
 * and nothing is reported outside Start...End.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace MouseGesture_Net
{
	public class MouseGestureTests
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so every test starts with a fresh control and
		/// gesture.
		/// </summary>
		private readonly Control control = new Control();
		private readonly MouseGesture mg = new MouseGesture();

		[Fact]
		public void AnotherControlWithItsOwnRangeGetsTheArrowOnlyPastIt()
		{
			mg.Range = 40;
			mg.Start(control, new Point(0, 0));
			Assert.Equal(Arrow.none, mg.Test(new Point(30, 0)));
			Assert.Equal(Arrow.right, mg.Test(new Point(41, 0)));
		}

		[Fact]
		public void NoneBeforeStartAndAfterEnd_EndWithoutStartDoesNothing()
		{
			mg.End();
			Assert.Equal(Arrow.none, mg.Test(new Point(100, 0)));
			mg.Start(control, new Point(0, 0));
			mg.End();
			Assert.Equal(Arrow.none, mg.Test(new Point(100, 0)));
		}

		[Fact]
		public void StrokeMustBeLongerThanRange_LargerAxisDecides()
		{
			mg.Start(control, new Point(0, 0));
			// With the default settings, a 15 px move gives none and a 16 px move gives left.
			Assert.Equal(Arrow.none, mg.Test(new Point(-15, 0)));
			Assert.Equal(Arrow.left, mg.Test(new Point(-16, 0)));
			// From (-16,0) this step is 10 across and 20 down, so down wins; the next step is 20
			// across and 10 down, so right wins.
			Assert.Equal(Arrow.down, mg.Test(new Point(-6, 20)));
			Assert.Equal(Arrow.right, mg.Test(new Point(14, 30)));
		}

		[Fact]
		public void FiredDirectionIsNotRepeatedUntilAnotherFires()
		{
			mg.Start(control, new Point(0, 0));
			Assert.Equal(Arrow.up, mg.Test(new Point(0, -20)));
			Assert.Equal(Arrow.none, mg.Test(new Point(0, -40)));
			Assert.Equal(Arrow.right, mg.Test(new Point(20, -40)));
			Assert.Equal(Arrow.up, mg.Test(new Point(20, -60)));
		}

		[Fact]
		public void TurningBackResetsTheOppositeLength_SoAJiggleGivesNothing()
		{
			mg.Start(control, new Point(0, 0));
			// Each 10 px move is reversed before it can grow past the default range.
			for(int i = 0; i < 3; i++)
			{
				Assert.Equal(Arrow.none, mg.Test(new Point(10, 0)));
				Assert.Equal(Arrow.none, mg.Test(new Point(0, 0)));
				Assert.Equal(Arrow.none, mg.Test(new Point(0, 10)));
				Assert.Equal(Arrow.none, mg.Test(new Point(0, 0)));
			}
		}
	}
}
