/*
 * Turns a stream of mouse positions into discrete up, right, down and left strokes. Start captures
 * the mouse to a control and records the origin point. Each Test call credits the larger-axis
 * movement since the previous point to one direction, zeroes the opposite direction, and reports
 * that direction once its run passes Range. End releases capture only while a gesture is active.
 */
using System;
using System.Runtime.InteropServices;

namespace MouseGesture_Net
{
	public enum Arrow
	{
		/// <summary>
		/// The values up through left double as indices into the four-slot direction array, so
		/// their order must match it.
		/// </summary>
		none=-1,up=0,right,down,left
	}
	/// <summary>
	/// MouseGesture の概要の説明です。
	/// </summary>
	public class MouseGesture
	{
		public class Direction
		{
			public bool Enable;
			public int Length;
			public void Reset()
			{
				Enable=true;Length=0;
			}
			public Direction()
			{
				Reset();
			}
		}

		private bool enable;
		private int range;
		private Direction[] direction;
		private System.Drawing.Point old;

		public int Range
		{
			get{return range;}
			set{range=value;}
		}

		public MouseGesture()
		{
			enable=false;
			direction=new Direction[4];
			for(int i=0;i<direction.Length;i++)
				direction[i]=new Direction();
			range=15;
		}

		[DllImport("User32.dll")]
		private static extern IntPtr SetCapture(IntPtr hwnd);
		[DllImport("User32.dll")]
		private static extern bool ReleaseCapture();
		
		public void Start(System.Windows.Forms.Control control ,System.Drawing.Point pos)
		{
			enable=true;
			resetDirection();
			old=pos;

			SetCapture(control.Handle);
		}
		public void End()
		{
			if(enable)
			{
				enable=false;
				ReleaseCapture();
			}
		}
		public Arrow Test(System.Drawing.Point pos)
		{
			if(enable)
			{
				int oldx=old.X;
				int oldy=old.Y;
				Arrow ret=Arrow.none;

				old=pos;

				if(Math.Abs(oldx-pos.X)>Math.Abs(oldy-pos.Y))
				{//水平方向
					if(oldx > pos.X)
					{
						direction[(int)Arrow.left].Length+=oldx-pos.X;
						direction[(int)Arrow.right].Length=0;
						ret=Arrow.left;
					}
					else if(pos.X > oldx)
					{
						direction[(int)Arrow.right].Length+=pos.X-oldx;
						direction[(int)Arrow.left].Length=0;
						ret=Arrow.right;
					}
				}
				else
				{//垂直方向
					if(oldy > pos.Y)
					{
						direction[(int)Arrow.up].Length+=oldy-pos.Y;
						direction[(int)Arrow.down].Length=0;
						ret=Arrow.up;
					}
					else if(pos.Y > oldy)
					{
						direction[(int)Arrow.down].Length+=pos.Y-oldy;
						direction[(int)Arrow.up].Length=0;
						ret=Arrow.down;
					}
				}
				// With range 15, moving right 8 and then 9 pixels gives Length 17, which is more
				// than 15, so right is returned once. All lengths are then cleared and only right
				// is disabled, so further movement to the right reports nothing until another
				// direction fires.
				if(ret != Arrow.none && direction[(int)ret].Enable && direction[(int)ret].Length > range)
				{
					resetDirection();
					direction[(int)ret].Enable=false;
					return ret;
				}
			}
			return Arrow.none;
		}
		private void resetDirection()
		{
			for(int i=0;i<direction.Length;i++)
				direction[i].Reset();
		}

	}
}
