/*
 * Line objects for a drawing surface come in three kinds: a free line between two points, and
 * vertical and horizontal lines that keep one axis fixed. Each keeps its endpoints in m_start and
 * m_end alongside the base m_position bounds. Handle drags rebuild the bounds from the points
 * through MoveTo, and Offset shifts points and bounds together, so hit testing follows the drawn
 * line. Handles are numbered 1 to 3 for start, midpoint and end. Serialization writes points and
 * pen in print units through the base ToPrint helpers, and Parse turns them back with ToScreen.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Design
{
	public partial class DrawLine : DrawObj
	{
		/// <summary>
		/// Endpoints in screen units, kept in drag order rather than sorted; m_position is derived
		/// from them.
		/// </summary>
		protected Point m_start;
		protected Point m_end;

		/// <summary>
		/// The bounds take the smaller coordinate on each axis as left/top and the absolute
		/// difference as size, so start (50,10), end (20,40) give the rectangle (20,10,30,30).
		/// </summary>
		public DrawLine(Point start, Point end)
			: base(new Rectangle(start.X - end.X > 0 ? end.X : start.X,
				start.Y - end.Y > 0 ? end.Y : start.Y,
				Math.Abs(start.X - end.X),
				Math.Abs(start.Y - end.Y)))
		{
			m_start = start;
			m_end = end;
		}

		/// <summary>
		/// In the normal state nothing is drawn; selected and active states draw a grab handle for
		/// each 1-based index up to GetHandleCount, using the same numbering as GetHandleRect.
		/// </summary>
		public override void DrawTracker(Graphics g, TrackerState state)
		{
			switch (state)
			{
				case TrackerState.normal:
					break;
				case TrackerState.selected:
				case TrackerState.active:
					for (int i = 1; i <= GetHandleCount(); ++i)
						ControlPaint.DrawGrabHandle(g, GetHandleRect(i), true, true);
					break;
			}
		}

		/// <summary>
		/// Handle 1 moves the start and handle 3 the end; handle 2, the midpoint, changes nothing.
		/// Either way the bounds are rebuilt from the points so hit tests follow the line.
		/// </summary>
		public override void MoveHandleTo(int handle, Point ptLast, Point ptCurrent, DrawView view)
		{
			switch (handle)
			{
				case 1:
					// The delta is the step between two successive mouse positions, so repeated
					// calls during a drag add up: ptLast (10,10) and ptCurrent (13,8) move the
					// start by (3,-2).
					m_start.X += ptCurrent.X - ptLast.X;
					m_start.Y += ptCurrent.Y - ptLast.Y;
					break;
				case 3:
					m_end.X += ptCurrent.X - ptLast.X;
					m_end.Y += ptCurrent.Y - ptLast.Y;
					break;
				case 2:
					break;
			}
			MoveTo(new Rectangle(m_start.X - m_end.X > 0 ? m_end.X : m_start.X,
				m_start.Y - m_end.Y > 0 ? m_end.Y : m_start.Y,
				Math.Abs(m_start.X - m_end.X),
				Math.Abs(m_start.Y - m_end.Y)), view);
		}

		public override void Draw(Graphics g)
		{
			// Only the two endpoints and the base pen are used; m_position plays no part in
			// drawing.
			g.DrawLine(m_pen, m_start, m_end);
		}

		public override int GetHandleCount() { return 3; }

		public override void Offset(int dx, int dy, DrawView view)
		{
			// A zero offset returns before the document is marked modified.
			if (dx == 0 && dy == 0)
				return;

			// Invalidating before and after the shift repaints both the old and the new area;
			// without a view the object's own Invalidate is used, otherwise the view's InvalObj.
			if (view == null)
			{
				Invalidate();
				m_start.Offset(dx, dy);
				m_end.Offset(dx, dy);
				// Points and bounds move by the same amount, so the bounds stay consistent without
				// being rebuilt.
				m_position.Offset(dx, dy);
				Invalidate();
			}
			else
			{
				view.InvalObj(this);
				m_start.Offset(dx, dy);
				m_end.Offset(dx, dy);
				m_position.Offset(dx, dy);
				view.InvalObj(this);
			}
			m_document.Modified = true;
		}
		
		public override bool Intersects(Rectangle rect)
		{
			Rectangle rectObj;
			// A purely vertical or horizontal line has zero-width or zero-height bounds, so it is
			// widened to a 2-pixel band centred on the line; a vertical line at x=100 becomes the
			// band from 99 to 101. Other lines are tested against their whole bounding box, not
			// the stroke itself.
			if (m_position.Width == 0)
				rectObj = new Rectangle(m_position.Left - 1, m_position.Y, 2, m_position.Height);
			else if (m_position.Height == 0)
				rectObj = new Rectangle(m_position.Left, m_position.Y - 1, m_position.Width, 2);
			else
				rectObj = m_position;

			return rect.IntersectsWith(rectObj);
		}

		public override Point GetHandle(int handle)
		{
			Point p = new Point(0, 0);
			switch (handle)
			{
				case 1:
					p = m_start;
					break;
				case 2:
					// Integer division rounds the midpoint down for positive sums: start (0,0) and
					// end (5,3) give (2,1).
					p = new Point((m_start.X + m_end.X) / 2, (m_start.Y + m_end.Y) / 2);
					break;
				case 3:
					p = m_end;
					break;
			}
			// Handle numbers outside 1 to 3 give (0,0).
			return p;
		}

		public override Cursor GetHandleCursor(int handle)
		{
			return Cursors.SizeWE;
		}

		/// <summary>
		/// Each handle rectangle is GrabSize centred on the handle point; an unknown handle number
		/// leaves the rectangle at the origin.
		/// </summary>
		public override Rectangle GetHandleRect(int handle)
		{
			int x = 0, y = 0;
			switch (handle)
			{
				case 1:
					x = m_start.X - GrabSize.Width / 2;
					y = m_start.Y - GrabSize.Height / 2;
					break;
				case 2:
					x = (m_start.X + m_end.X) / 2 - GrabSize.Width / 2;
					y = (m_start.Y + m_end.Y) / 2 - GrabSize.Width / 2;
					break;
				case 3:
					x = m_end.X - GrabSize.Width / 2;
					y = m_end.Y - GrabSize.Height / 2;
					break;
			}
			return new Rectangle(x, y, GrabSize.Width, GrabSize.Height);
		}
		
		public override void ToXml(XmlElement ele)
		{
			// The start point and the pen width are written here, the width without unit
			// conversion.
			ele.SetAttribute("左", ToPrintX(m_start.X).ToString());
			ele.SetAttribute("上", ToPrintY(m_start.Y).ToString());
			ele.SetAttribute("颜色", m_color.Name);
			ele.SetAttribute("粗", m_pen.Width.ToString());
		}
		
		public override void Parse(XmlElement ele)
		{
			// Position and width are stored in print units and converted back to screen units.
			m_start.X = ToScreenX(float.Parse(ele.GetAttribute("左")));
			m_start.Y = ToScreenY(float.Parse(ele.GetAttribute("上")));
			m_pen.Width = (ToScreenX(float.Parse(ele.GetAttribute("粗"))));
			// Colour is stored by name (m_color.Name).
			颜色 = Color.FromName(ele.GetAttribute("颜色"));
		}
		
		public override string XmlNodeName
		{
			// The element name tells the line kinds apart in XML; each subclass supplies its own.
			get { return "线条"; }
		}

		/// <summary>
		/// Reads and writes the pen width directly, so a change shows on the next Draw.
		/// </summary>
		public float 粗
		{
			get{return m_pen.Width;}
			set{m_pen.Width = value;}
		}

		public override DrawObj Clone(DrawDoc doc)
		{
			// The copy gets its state through Set and is added to the target document before it is
			// returned.
			DrawLine o = new DrawLine();
			o.Set(this);
			doc.Add(o);
			return o;
		}

		/// <summary>
		/// Base state is copied first, then the endpoints; Point is a struct, so they are copied by
		/// value. The cast throws InvalidCastException if obj is not a DrawLine.
		/// </summary>
		protected override void Set(DrawObj obj)
		{
			base.Set(obj);
			m_start = ((DrawLine)obj).m_start;
			m_end = ((DrawLine)obj).m_end;


		}
	}

	public partial class DrawVerticalLine : DrawLine
	{
		public DrawVerticalLine()
		{
		}

		/// <summary>
		/// Handles 1 and 3 change only Y, so the line stays vertical, while handle 2 shifts both
		/// points by the full delta and drags the whole line. After the swap the start is the upper
		/// point. The bounds become a band 2*GridPixels.width wide centred on the line: start
		/// (100,50) and end (100,20) swap, and with a grid width of 8 they give (92,20,16,30).
		/// </summary>
		public override void MoveHandleTo(int handle, Point ptLast, Point ptCurrent, DrawView view)
		{
			switch (handle)
			{
				case 1:
					m_start.Y += ptCurrent.Y - ptLast.Y;
					break;
				case 2:
                    m_start.Y += ptCurrent.Y - ptLast.Y;
					m_start.X += ptCurrent.X - ptLast.X;
                    m_end.X += ptCurrent.X - ptLast.X;
                    m_end.Y += ptCurrent.Y - ptLast.Y;
					break;
				case 3:
					m_end.Y += ptCurrent.Y - ptLast.Y;
					break;
			}
			if (m_start.Y > m_end.Y)
			{
				Point p = m_start;
				m_start = m_end;
				m_end = p;
			}

            MoveTo(new Rectangle(m_start.X - GridPixels.width, m_start.Y, 2*GridPixels.width, m_end.Y - m_start.Y), view);
		}
		/// <summary>
		/// Ends get a vertical-resize cursor; the midpoint and any unknown handle get SizeAll.
		/// </summary>
		public override Cursor GetHandleCursor(int handle)
		{
			switch (handle)
			{
				case 1:
					return Cursors.SizeNS;
				case 2:
					return Cursors.SizeAll;
				case 3:
					return Cursors.SizeNS;
			}
			return Cursors.SizeAll;
		}
        /// <summary>
        /// The stored bounds are tested as they are, without the 2-pixel widening of DrawLine;
        /// after a handle drag these bounds are the grid-wide band.
        /// </summary>
        public override bool Intersects(Rectangle rect)
        {
            return rect.IntersectsWith(m_position);
        }

        public override string XmlNodeName
        {
            get { return "竖线"; }
        }
        /// <summary>
        /// Unlike DrawLine, thickness is converted with ToPrintX, and the length is written as the
        /// absolute Y distance in print units.
        /// </summary>
        public override void ToXml(XmlElement el)
        {
            el.SetAttribute("左", ToPrintX(m_start.X).ToString());
			el.SetAttribute("上", ToPrintY(m_start.Y).ToString());
			el.SetAttribute("颜色", m_color.Name);
			el.SetAttribute("粗", ToPrintX(m_pen.Width).ToString());
            el.SetAttribute("长", ToPrintY(Math.Abs(m_end.Y - m_start.Y)).ToString());
        }
		public override DrawObj Clone(DrawDoc doc)
		{
			DrawVerticalLine o = new DrawVerticalLine();
			o.Set(this);
			doc.Add(o);
			return o;
		}
	}
	public partial class DrawHorizontalLine : DrawLine
	{
        public DrawHorizontalLine()
		{ }


        /// <summary>
        /// This mirrors the vertical line with the axes swapped. Ends move only in X, the swap
        /// keeps the start leftmost, and the bounds are a band 2*GridPixels.height tall centred on
        /// the line.
        /// </summary>
        public override void MoveHandleTo(int handle, Point ptLast, Point ptCurrent, DrawView view)
        {
            switch (handle)
            {
                case 1:
						m_start.X += ptCurrent.X - ptLast.X;
                    break;
                case 2:
                        m_start.X += ptCurrent.X - ptLast.X;
                        m_end.X += ptCurrent.X - ptLast.X;
						m_start.Y += ptCurrent.Y - ptLast.Y;
                        m_end.Y += ptCurrent.Y - ptLast.Y;
                    break;
                case 3:
                        m_end.X += ptCurrent.X - ptLast.X;
                    break;
            }
            if (m_start.X > m_end.X)
            {
                Point p = m_start;
                m_start = m_end;
                m_end = p;
            }

            MoveTo(new Rectangle(m_start.X, m_start.Y - GridPixels.height, m_end.X - m_start.X, 2*GridPixels.height), view);
        }
        /// <summary>
        /// Ends get a horizontal-resize cursor; the midpoint and any unknown handle get SizeAll.
        /// </summary>
        public override Cursor GetHandleCursor(int handle)
        {
            switch (handle)
            {
                case 1:
                    return Cursors.SizeWE;
                case 2:
                    return Cursors.SizeAll;
                case 3:
                    return Cursors.SizeWE;
            }
            return Cursors.SizeAll;
        }
        public override bool Intersects(Rectangle rect)
        {
            return rect.IntersectsWith(m_position);
        }

        public override string XmlNodeName
        {
            get { return "横线"; }
        }
        /// <summary>
        /// Thickness is converted with ToPrintY and length with ToPrintX, the reverse of the
        /// vertical line.
        /// </summary>
        public override void ToXml(XmlElement el)
        {
            el.SetAttribute("左", ToPrintX(m_start.X).ToString());
			el.SetAttribute("上", ToPrintY(m_start.Y).ToString());
			el.SetAttribute("颜色", m_color.Name);
			el.SetAttribute("粗", ToPrintY(m_pen.Width).ToString());
            el.SetAttribute("长", ToPrintX(Math.Abs(m_end.X - m_start.X)).ToString());
        }
		public override DrawObj Clone(DrawDoc doc)
		{
			DrawHorizontalLine o = new DrawHorizontalLine();
			o.Set(this);
			doc.Add(o);
			return o;
		}
	}
}
