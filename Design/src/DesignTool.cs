/*
 * These are the mouse tools for the drawing view. All gesture state lives in static fields of
 * DrawTool: the current tool, press and last points, mode and drag handle. The fields are shared
 * by every tool, so only one gesture is tracked at a time. Creation tools forward press and move
 * events to the single SelectTool instance. On press it decides whether the gesture resizes a
 * handle, moves objects or drags a selection rectangle, and each tool's release either completes
 * that selection or builds a new object from the press and release points.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Design
{
	public class DrawTool
	{
		//当前的绘制工具。
		protected static DrawTool c_DrawTool;

		/// <summary>
		/// The one SelectTool instance; other tools call it directly, and the current tool falls
		/// back to it.
		/// </summary>
		protected static SelectTool c_SelectTool;

		//当前描画点和前一次操作描画点
		protected static Point c_down, c_last;

		//当前使用的单键或双键
		protected static MouseButtons c_DownButtonFlags;

		//当前操作模式。
		protected static SelectMode c_SelectMode = SelectMode.none;

		//当前拉伸对象使用的结点
		protected static int c_nDragHandle;

		//最后一个操作点
		protected static Point c_lastPoint;

		/// <summary>
		/// The static constructor creates the selection tool before any use and makes it the
		/// current tool.
		/// </summary>
		static DrawTool()
		{
			c_SelectTool = new SelectTool();
			c_DrawTool = c_SelectTool;
		}

		public static DrawTool CurrentTool
		{
			get { return c_DrawTool; }
			// A null value falls back to the select tool, so c_DrawTool is never null.
			set
			{
				if (value == null)
					c_DrawTool = c_SelectTool;
				else
					c_DrawTool = value;
			}
		}

		//强制操作点对齐网格
		public void GridFix(ref Point p)
		{
			// Integer division rounds to the nearest grid line: with a width of 10, 14 becomes
			// (14+5)/10*10 = 10 and 15 becomes 20.
			p.X = (p.X + GridPixels.width / 2) / GridPixels.width * GridPixels.width;
			p.Y = (p.Y + GridPixels.height / 2) / GridPixels.height * GridPixels.height;
		}

		/// <summary>
		/// Capturing the mouse keeps move and release events coming even outside the control.
		/// c_down and c_last both start at the raw press point and are used by the rubber band and
		/// by the size checks on release.
		/// </summary>
		public virtual void OnLButtonDown(DrawView view, MouseButtons nFlags, Point point)
		{
			view.Capture = true;
			c_DownButtonFlags = nFlags;
			c_down = point;
			c_last = point;
		}
		public virtual void OnLButtonDblClk(DrawView view, MouseButtons nFlags, Point point)
		{ }
		public virtual void OnLButtonUp(DrawView view, MouseButtons nFlags, Point point)
		{
			//单击自动返回选择工具
			if (point == c_down)
				c_DrawTool = c_SelectTool;
			view.Capture = false;
		}

		public virtual void OnMouseMove(DrawView view, MouseButtons nFlags, Point point)
		{ c_last = point; }
		public virtual void OnEditProperties(DrawView view) { }
		public virtual void OnCancel() { c_DrawTool = c_SelectTool; }
	}

	public class SelectTool : DrawTool
	{
		/// <summary>
		/// The press is settled in three stages. A handle hit counts only when exactly one object
		/// is selected and starts sizing. Otherwise an object under the point starts a move: an
		/// unselected object is selected (Shift adds it to the selection) and Ctrl calls
		/// CloneSelection first. Otherwise a rubber-band selection starts, clearing the selection
		/// unless Shift is held.
		/// </summary>
		public override void OnLButtonDown(DrawView view, MouseButtons nFlags, Point point)
		{
			Point p = point;
			view.ClientToDoc(p);
			c_SelectMode = SelectMode.none;

			//在当前选择的对象上测试
			DrawObj drawobj;
			if (view.m_selection.Count == 1)
			{
				drawobj = (DrawObj)view.m_selection[0];
				c_nDragHandle = drawobj.HitTest(p, view, true);
				if (c_nDragHandle != 0)
				{
					c_SelectMode = SelectMode.size;
					Cursor.Current = drawobj.GetHandleCursor(c_nDragHandle);
				}
			}
			//如果当前未选中拉伸结点，则在Document列表中枚举
			if (c_SelectMode == SelectMode.none)
			{
				drawobj = view.Document.ObjectAt(p);
				if (drawobj != null)
				{
					c_SelectMode = SelectMode.move;
					if (!view.IsSelected(drawobj))
						view.Select(drawobj, ((int)Control.ModifierKeys & (int)Keys.Shift) != 0);
					if (((int)Control.ModifierKeys & (int)Keys.Control) != 0)
						view.CloneSelection();
				}
			}
			//如果未选中对象则启动区域选择
			if (c_SelectMode == SelectMode.none)
			{
				if (((int)Control.ModifierKeys & (int)Keys.Shift) == 0)
				{
					view.Select(null, false);
				}
				c_SelectMode = SelectMode.netSelect;
			}

			// c_lastPoint is the reference point for the deltas in OnMouseMove; the base call then
			// captures the mouse and sets c_down and c_last.
			c_lastPoint = p;
			base.OnLButtonDown(view, nFlags, point);
		}
		/// <summary>
		/// The two corners are sorted so the size is never negative: (30,40) and (10,5) give
		/// (10,5,20,35).
		/// </summary>
		private Rectangle NewRectangle(Point pt1, Point pt2)
		{
			int temp;
			int left = pt1.X;
			int top = pt1.Y;
			int right = pt2.X;
			int bottom = pt2.Y;

			if (right < left)
			{
				temp = right;
				right = left;
				left = temp;
			}
			if (bottom < top)
			{
				temp = bottom;
				bottom = top;
				top = temp;
			}

			return new Rectangle(left, top, right - left, bottom - top);
		}
		public override void OnLButtonUp(DrawView view, MouseButtons nFlags, Point point)
		{
			// The frame is drawn once more with the reversible XOR style, which erases the last
			// frame drawn during the move. The rectangle uses c_last from the last move, not the
			// release point.
			if (view.Capture)
				if (c_SelectMode == SelectMode.netSelect)
				{
					Rectangle rect = NewRectangle(c_down, c_last);
					ControlPaint.DrawReversibleFrame(view.RectangleToScreen(rect), Color.Black, FrameStyle.Dashed);
					view.SelectWithinRect(rect, true);
				}
			base.OnLButtonUp(view, nFlags, point);
		}

		public override void OnMouseMove(DrawView view, MouseButtons nFlags, Point point)
		{
			// Without capture this is only hover feedback, and only while the select tool is
			// current. A handle of a selected object sets that handle's cursor, any object's
			// bounds give SizeAll, and otherwise the cursor is the arrow. Here the objects are
			// tested with the raw client point.
			if (!view.Capture)
			{
				if (c_DrawTool != c_SelectTool)
					return;
				//测试结点
				foreach (DrawObj d in view.m_selection)
				{
					Point e = point;

					view.ClientToDoc(e);
					int n = d.HitTest(e, view, true);
					if (n != 0)
					{
						Cursor.Current = d.GetHandleCursor(n);
						return;
					}
				}
				//测试对象
				foreach (DrawObj d in view.Document.m_objects)
					if (d.m_position.Contains(point))
					{
						if (Cursor.Current != Cursors.SizeAll)
							Cursor.Current = Cursors.SizeAll;
						return;
					}

				//清除
				Cursor.Current = Cursors.Arrow;
			}
			else
				if (c_SelectMode == SelectMode.netSelect)
				{
					// The old frame at c_last is drawn again to erase it before the new frame at
					// the current point is drawn. The base call then moves c_last, so the next
					// move erases this frame; the order of the three steps matters.
					Rectangle r = view.RectangleToScreen(new Rectangle(c_down.X, c_down.Y, c_last.X - c_down.X, c_last.Y - c_down.Y));
					ControlPaint.DrawReversibleFrame(r, Color.Black, FrameStyle.Dashed);

					r = view.RectangleToScreen(new Rectangle(c_down.X, c_down.Y, point.X - c_down.X, point.Y - c_down.Y));
					ControlPaint.DrawReversibleFrame(r, Color.Black, FrameStyle.Dashed);
					base.OnMouseMove(view, nFlags, point);
				}
				else
				{
					// Both the current and the reference point are snapped before the delta is
					// taken, so objects move in whole grid steps. With a grid of 10, a last point
					// of 20 and a current point of 27 give 30 and a delta of 10. A move inside one
					// grid cell gives a zero delta, which Offset ignores.
					GridFix(ref point);
					GridFix(ref c_lastPoint);
					Point p = point;
					view.ClientToDoc(p);
					int x = p.X - c_lastPoint.X;
					int y = p.Y - c_lastPoint.Y;
					// move or size the current selection (only if the mouse is down)
					foreach (DrawObj drawobj in view.m_selection)
						if (c_SelectMode == SelectMode.move)
							drawobj.Offset(x, y, view);
						else if (c_nDragHandle != 0)
							drawobj.MoveHandleTo(c_nDragHandle, c_lastPoint,
					p, view);
					// Moving the reference point makes the next delta incremental rather than
					// measured from the press.
					c_lastPoint = p;

					// While sizing, the cursor stays at the dragged handle's cursor of the first
					// selected object.
					if (c_DrawTool == c_SelectTool && c_SelectMode == SelectMode.size)
					{
						c_last = point;
						Cursor.Current = ((DrawObj)view.m_selection[0])
							.GetHandleCursor(c_nDragHandle);
					}
					else
					{
						c_last = point;
						if (c_DrawTool == c_SelectTool)
							base.OnMouseMove(view, nFlags, point);
					}
				}
		}
	}

	public class RectTool : DrawTool
	{
		/// <summary>
		/// The shape is passed to each new DrawRect; the parameterless constructor uses a
		/// rectangle.
		/// </summary>
		private Shape shape;

		public RectTool() : base()
		{
			shape = Shape.rectangle;
		}
		public RectTool(Shape shape)
			: base()
		{
			this.shape = shape;
		}
		/// <summary>
		/// This factory is virtual so a subclass can create a different object from the same drag.
		/// </summary>
		protected virtual DrawObj NewDrawObj(Rectangle rect)
		{
			return new DrawRect(rect, shape);
		}

		/// <summary>
		/// Forwarding the press lets a press on an existing object start a move or resize, while a
		/// press on empty space sets netSelect, which the release needs before it will create
		/// anything.
		/// </summary>
		public override void OnLButtonDown(DrawView view, MouseButtons nFlags, Point point)
		{
			c_SelectTool.OnLButtonDown(view, nFlags, point);
		}

		public override void OnLButtonDblClk(DrawView view, MouseButtons nFlags, Point point)
		{
			base.OnLButtonDblClk(view, nFlags, point);
		}

		public override void OnLButtonUp(DrawView view, MouseButtons nFlags, Point point)
		{
			// Distances are absolute, so a drag in any direction is measured by its extent.
			bool smallX = (Math.Abs(point.X - c_down.X) <= DrawObj.SmallestSize.Width);
			bool smallY = (Math.Abs(point.Y - c_down.Y) <= DrawObj.SmallestSize.Height);

			// Small on both axes means a click, which is handled as a selection; so is a drag
			// that started on an existing item.
			if ((smallX && smallY) || c_SelectMode != SelectMode.netSelect)
			{
				c_SelectTool.OnLButtonUp(view, nFlags, point);
				c_DrawTool = c_SelectTool;
			}
			else
			{
				// When only one axis is too small, a shape other than a line is stretched to the
				// minimum size on that axis: with SmallestSize.Width 10, a press at x=100 and a
				// release at 104 become 100 to 110. Both corners are then snapped to the grid.
				if (smallX)
				{
					if (shape != Shape.line)
					point.X = c_down.X + DrawObj.SmallestSize.Width;
				}
				else if (smallY)
				{
					if (shape != Shape.line)
					point.Y = c_down.Y + DrawObj.SmallestSize.Height;
				}
				GridFix(ref point);
				GridFix(ref c_down);

				// A line keeps its direction; any other shape spans the drag from its top left.
				DrawObj o = NewDrawObj(shape == Shape.line ? new Rectangle(c_down.X, c_down.Y, point.X - c_down.X,
					point.Y - c_down.Y) : Rectangle.FromLTRB(Math.Min(c_down.X, point.X), Math.Min(c_down.Y, point.Y),
					Math.Max(c_down.X, point.X), Math.Max(c_down.Y, point.Y)));
				// The new object is added, selected on its own, and the tool returns to selection.
				view.Document.Add(o);
				view.Select(o, false);
				c_DrawTool = c_SelectTool;
			}
		}

		public override void OnMouseMove(DrawView view, MouseButtons nFlags, Point point)
		{
			// The cross cursor stays because SelectTool's hover branch returns early when another
			// tool is current; during a drag the call draws the rubber band.
			Cursor.Current = Cursors.Cross;
			c_SelectTool.OnMouseMove(view, nFlags, point);
		}

	}

	public class LineTool : DrawTool
	{
		public LineTool() : base() { }

		public override void OnLButtonDown(DrawView view, MouseButtons nFlags, Point point)
		{
			c_SelectTool.OnLButtonDown(view, nFlags, point);
		}

		public override void OnLButtonUp(DrawView view, MouseButtons nFlags, Point point)
		{
			// Zero movement is handled as a selection click; any other release creates a line from
			// the raw press and release points, without grid snapping.
			if (point.X - c_down.X == 0 && point.Y - c_down.Y == 0)
			{
				c_SelectTool.OnLButtonUp(view, nFlags, point);
				c_DrawTool = c_SelectTool;
			}
			else
			{
				// c_DrawTool is not reset in this branch, so the line tool stays current.
				DrawObj o = new DrawLine(c_down, point);
				view.Document.Add(o);

				view.Select(o, false);
			}
		}

		public override void OnLButtonDblClk(DrawView view, MouseButtons nFlags, Point point)
		{
			base.OnLButtonDblClk(view, nFlags, point);
		}

		public override void OnMouseMove(DrawView view, MouseButtons nFlags, Point point)
		{
			Cursor.Current = Cursors.Cross;
			c_SelectTool.OnMouseMove(view, nFlags, point);
		}
	}

	public class HorizontalLineTool : LineTool
	{
		public override void OnLButtonUp(DrawView view, MouseButtons nFlags, Point point)
		{
			//自动在此调用普通选择。
			if (point.X - c_down.X == 0
				&& point.Y - c_down.Y == 0)
			{
				c_SelectTool.OnLButtonUp(view, nFlags, point);
				c_DrawTool = c_SelectTool;
			}
			else
			{
				Point pt = c_down;
				Point p = point;

				// Both ends are snapped, and the end takes the press Y, so the line is horizontal
				// however far the mouse moved vertically: a press at (13,27) and release at
				// (58,40) with a grid of 10 give (10,30) to (60,30).
				GridFix(ref pt);
				GridFix(ref p);

				DrawObj o = new DrawHorizontalLine(pt, new Point(p.X, pt.Y));
				view.Document.Add(o);
				view.Select(o, false);

				//因为DrawLine包含GrabSize，特意在此Invalidate一下
				view.Invalidate(new Rectangle(c_down, new Size(Math.Abs(point.X - c_down.X),
					Math.Abs(point.Y - c_down.Y))));
				// Update paints the invalidated area at once rather than waiting for the next
				// paint message.
				view.Update();

				c_DrawTool = c_SelectTool;
			}
		}

	}

	public class VerticalLineTool : LineTool
	{
		public override void OnLButtonUp(DrawView view, MouseButtons nFlags, Point point)
		{
            //自动在此调用普通选择。
            if (point.X - c_down.X == 0
                && point.Y - c_down.Y == 0)
            {
                c_SelectTool.OnLButtonUp(view, nFlags, point);
                c_DrawTool = c_SelectTool;
            }
            else
            {

                Point pt = c_down;
                Point p = point;

                // This mirrors the horizontal tool: both ends are snapped and the end keeps the
                // press X, so the line is vertical.
                GridFix(ref pt);
                GridFix(ref p);

                DrawObj o = new DrawVerticalLine(pt, new Point(pt.X, p.Y));
                view.Document.Add(o);
                view.Select(o, false);

                //因为DrawLine包含GrabSize，特意在此Invalidate一下
                view.Invalidate(new Rectangle(c_down, new Size(Math.Abs(point.X - c_down.X),
                    Math.Abs(point.Y - c_down.Y))));
                view.Update();

                c_DrawTool = c_SelectTool;
            }
        }

	}
}
