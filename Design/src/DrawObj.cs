/*
 * Base shape of a DrawDoc: a position rectangle, a colour with a matching pen and brush, and the
 * logic for selection handles. Eight handles are numbered 1 to 8, going clockwise from the
 * top-left corner. GetHandle, GetHandleRect, GetHandleCursor, HitTest, DrawTracker and
 * MoveHandleTo all share this numbering. Every change of position passes through MoveTo or Offset.
 * These invalidate the old and the new area and set the owning document's Modified flag, so the
 * object must be added to a DrawDoc first. Draw, Invalidate, XmlNodeName, ToXml and Parse are
 * empty hooks for subclasses.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml;


namespace Design
{
    public class DrawObj
    {
        /// <summary>
        /// The handle rectangles use GrabSize directly; a drag smaller than SmallestSize on both
        /// axes counts as a click.
        /// </summary>
        public static Size GrabSize = new Size(5, 5);  // size of grab area
        public static Size SmallestSize = new Size(8, 8); // size of smallest allowable object

        /// <summary>
        /// Used by tracker drawing, hit testing and the handle geometry. Resize and MoveHandleTo
        /// can shrink the width or height to zero, but never below it.
        /// </summary>
        public Rectangle m_position;
        /// <summary>
        /// Set by DrawDoc.Add. MoveTo and Offset dereference it, so they need it to be non-null.
        /// </summary>
        public DrawDoc m_document;

        protected Color m_color;
        /// <summary>
        /// The 颜色 setter keeps the pen and brush in step with m_color.
        /// </summary>
        protected Pen m_pen;
        protected SolidBrush m_brush;

        public DrawObj()
        {
            m_document = null;

            m_color = Color.Black;

            m_pen = new Pen(m_color, 1);
            m_brush = new SolidBrush(m_color);
        }

        public DrawObj(Rectangle position)
            : this()
        {
            m_position = position;
        }

        /// <summary>
        /// Print and screen units differ by a factor of 4. The screen conversions cast to int,
        /// which truncates toward zero, so ToScreenX(2.6f) gives 10 and ToScreenX(-2.6f) gives -10.
        /// </summary>
        static public float ToPrintX(float x)
        {
            return x / 4;
        }

        static public float ToPrintY(float y)
        {
            return y / 4;
        }

        static public int ToScreenX(float x)
        {
            return (int)(x * 4);
        }

        static public int ToScreenY(float y)
        {
            return (int)(y * 4);
        }

        public Color 颜色
        {
            get { return m_color; }
            set
            {
                // The existing pen and brush are recoloured in place, so references to them
                // already held elsewhere see the new colour.
                m_color = value;
                m_pen.Color = value;
                m_brush.Color = value;
            }
        }

        public virtual void Draw(Graphics g)
        {
        }

        public virtual void Invalidate()
        {
        }

        public virtual string XmlNodeName
        {
            get { return ""; }
        }

        public virtual void ToXml(XmlElement ele)
        {
        }

        public virtual void Parse(XmlElement ele)
        {
        }

        public virtual void DrawTracker(Graphics g, TrackerState state)
        {
            // Only the selected and active states draw anything. Normal and any other value return
            // without drawing.
            switch (state)
            {
                case TrackerState.normal:
                    return;

                case TrackerState.selected:
                case TrackerState.active:
                    break;

                default:
                    return;
            }

            // Rectangle is a struct, so inflating rect leaves m_position untouched. Inflate grows
            // each side by GrabSize: position (10, 10, 20, 20) becomes (5, 5, 30, 30), and the
            // frame fills the band between that and inner.
            Rectangle rect = m_position;
            rect.Inflate(GrabSize);
            Rectangle inner = m_position;
            ControlPaint.DrawSelectionFrame(g, false, rect, inner, Color.White);

            // draw black grab handles
            int handles = GetHandleCount();
            for (int i = 1; i <= handles; i++)
                ControlPaint.DrawGrabHandle(g, GetHandleRect(i), true, true);
        }

        public virtual void MoveTo(Rectangle position, DrawView view)
        {
            // An unchanged position returns early, so no repaint is requested and Modified is not
            // set.
            if (position == m_position)
                return;

            // Invalidating both before and after the change marks the old and the new area for
            // repainting.
            if (view == null)
            {
                Invalidate();
                m_position = position;
                Invalidate();
            }
            else
            {
                view.InvalObj(this);
                m_position = position;
                view.InvalObj(this);
            }

            m_document.Modified = true;
        }

        public virtual void Offset(int dx, int dy, DrawView view)
        {
            // A zero offset returns early, without repainting or setting Modified.
            if (dx == 0 && dy == 0)
                return;

            if (view == null)
            {
                Invalidate();
                m_position.Offset(dx, dy);
                Invalidate();
            }
            else
            {
                view.InvalObj(this);
                m_position.Offset(dx, dy);
                view.InvalObj(this);
            }

            m_document.Modified = true;
        }

        /// <summary>
        /// Shift+arrow: the width and height change by dx and dy, never below zero.
        /// </summary>
        public virtual void Resize(int dx, int dy, DrawView view)
        {
            // The top-left corner stays fixed. For example, width 10 with dx = -4 gives 6.
            Rectangle position = m_position;
            position.Width = Math.Max(0, position.Width + dx);
            position.Height = Math.Max(0, position.Height + dy);
            MoveTo(position, view);
        }

        /// <summary>
        /// When selected, the result is the number of the first handle rectangle that contains the
        /// point, and the body is ignored. When not selected, the result is 1 for any point inside
        /// the body. A miss gives 0. The value 1 therefore means handle 1 or the body, depending on
        /// bSelected.
        /// </summary>
        public virtual int HitTest(Point point, DrawView view, bool bSelected)
        {
            if (bSelected)
            {
                int handles = GetHandleCount();
                for (int i = 1; i <= handles; i++)
                {
                    Rectangle rect = GetHandleRect(i);
                    if (rect.Contains(point))
                        return i;
                }
            }
            else
            {
                if (m_position.Contains(point))
                    return 1;
            }

            return 0;
        }

        // Override for nonrectangular regions
        public virtual bool Intersects(Rectangle rect)
        {
            // Rectangle.IntersectsWith uses strict comparisons. A 1x1 probe from ObjectAt
            // therefore hits only where Left <= X < Right: for position (10, 10, 20, 20), X from
            // 10 to 29.
            return rect.IntersectsWith(m_position);
        }

        public virtual int GetHandleCount()
        {
            return 8;
        }

        public virtual Point GetHandle(int nHandle)
        {
            int x, y, xCenter, yCenter;

            // this gets the center regardless of Left/Right and Top/Bottom ordering
            xCenter = m_position.Left + m_position.Width / 2;
            // Integer division rounds down. For example, Left 10 with Width 21 gives xCenter 20.
            yCenter = m_position.Top + m_position.Height / 2;

            // 1 is the top-left corner, 2 top middle, 3 top-right, 4 middle right, 5 bottom-right,
            // 6 bottom middle, 7 bottom-left and 8 middle left. Any other number asserts in debug
            // builds and returns (0, 0).
            switch (nHandle)
            {
                default:
                    Debug.Assert(false);
                    x = 0; y = 0;
                    break;

                case 1:
                    x = m_position.Left;
                    y = m_position.Top;
                    break;

                case 2:
                    x = xCenter;
                    y = m_position.Top;
                    break;

                case 3:
                    x = m_position.Right;
                    y = m_position.Top;
                    break;

                case 4:
                    x = m_position.Right;
                    y = yCenter;
                    break;

                case 5:
                    x = m_position.Right;
                    y = m_position.Bottom;
                    break;

                case 6:
                    x = xCenter;
                    y = m_position.Bottom;
                    break;

                case 7:
                    x = m_position.Left;
                    y = m_position.Bottom;
                    break;

                case 8:
                    x = m_position.Left;
                    y = yCenter;
                    break;
            }

            return new Point(x, y);
        }

        /// <summary>
        /// Each grab rectangle lies just outside the bounds. Left and top handles end one pixel
        /// before the edge, and right and bottom handles start at Right + 1 or Bottom + 1. For
        /// position (10, 10, 20, 20), handle 1 is (5, 5, 5, 5), handle 2 is (18, 5, 5, 5) and
        /// handle 5 is (31, 31, 5, 5).
        /// </summary>
        public virtual Rectangle GetHandleRect(int nHandle)
        {
            Rectangle r;
            int x, y, xCenter, yCenter;

            xCenter = m_position.Left + m_position.Width / 2;
            yCenter = m_position.Top + m_position.Height / 2;
            switch (nHandle)
            {
                default:
                    Debug.Assert(false);
                    x = 0; y = 0;
                    break;

                case 1:
                    x = m_position.Left - GrabSize.Width;
                    y = m_position.Top - GrabSize.Height;
                    break;

                case 2:
                    x = xCenter - GrabSize.Width / 2;
                    y = m_position.Top - GrabSize.Height;
                    break;

                case 3:
                    x = m_position.Right + 1;
                    y = m_position.Top - GrabSize.Height;
                    break;

                case 4:
                    x = m_position.Right + 1;
                    y = yCenter - GrabSize.Height / 2;
                    break;

                case 5:
                    x = m_position.Right + 1;
                    y = m_position.Bottom + 1;
                    break;

                case 6:
                    x = xCenter - GrabSize.Width / 2;
                    y = m_position.Bottom + 1;
                    break;

                case 7:
                    x = m_position.Left - GrabSize.Width;
                    y = m_position.Bottom + 1;
                    break;

                case 8:
                    x = m_position.Left - GrabSize.Width;
                    y = yCenter - GrabSize.Height / 2;
                    break;
            }

            r = new Rectangle(x, y, GrabSize.Width, GrabSize.Height);

            return r;
        }

        public virtual Cursor GetHandleCursor(int nHandle)
        {
            // Handles on opposite sides share a cursor, because dragging either one resizes along
            // the same axis.
            switch (nHandle)
            {
                case 1:
                case 5: // top left, bottom right
                    return Cursors.SizeNWSE;

                case 2:
                case 6: // top middle, bottom middle
                    return Cursors.SizeNS;

                case 3:
                case 7: // top right, bottom left
                    return Cursors.SizeNESW;

                case 4:
                case 8: // middle left, middle right
                    return Cursors.SizeWE;

                default:
                    Debug.Assert(false);
                    break;
            }

            return Cursors.Arrow;
        }


        /// <summary>
        /// FixX1 and FixY1 return the larger of their two arguments. FixX2 and FixY2 return the
        /// smaller.
        /// </summary>
        private int FixX1(int x1, int x2)
        {
            if (x2 < x1) return x1;
            else return x2;
        }

        private int FixX2(int x1, int x2)
        {
            if (x2 < x1) return x2;
            else return x1;
        }

        private int FixY1(int y1, int y2)
        {
            if (y2 < y1) return y1;
            else return y2;
        }

        private int FixY2(int y1, int y2)
        {
            if (y2 < y1) return y2;
            else return y1;
        }

        /// <summary>
        /// Moves the low edge by nDelta but not past the high edge. For example, x1 = 10, x2 = 30
        /// and nDelta = 25 give x1 = 30, which means width 0.
        /// </summary>
        private void Delta1(ref int x1, int x2, int nDelta)
        {
            x1 += nDelta;
            if (x1 > x2)
                x1 = x2;
        }

        /// <summary>
        /// Moves the high edge by nDelta but not below the low edge. For example, x1 = 10, x2 = 30
        /// and nDelta = -25 give x2 = 10.
        /// </summary>
        private void Delta2(int x1, ref int x2, int nDelta)
        {
            x2 += nDelta;
            if (x2 < x1)
                x2 = x1;
        }


        /// <summary>
        /// Applies the change from ptLast to ptCurrent, not an absolute point, so each call needs
        /// the previous mouse point. A corner handle moves two edges and a side handle moves one.
        /// Delta1 and Delta2 clamp the edges, so the rectangle never flips inside out. An unknown
        /// handle asserts and returns with no change.
        /// </summary>
        public virtual void MoveHandleTo(int nHandle, Point ptLast, Point ptCurrent, DrawView view)
        {
            int x1 = m_position.Left;
            int y1 = m_position.Top;
            int x2 = m_position.Right;
            int y2 = m_position.Bottom;

            int xdelta = ptCurrent.X - ptLast.X;
            int ydelta = ptCurrent.Y - ptLast.Y;
            switch (nHandle)
            {
                default:
                    Debug.Assert(false);
                    return;

                case 1:
                    Delta1(ref x1, x2, xdelta);
                    Delta1(ref y1, y2, ydelta);
                    break;

                case 2:
                    Delta1(ref y1, y2, ydelta);
                    break;

                case 3:
                    Delta2(x1, ref x2, xdelta);
                    Delta1(ref y1, y2, ydelta);
                    break;

                case 4:
                    Delta2(x1, ref x2, xdelta);
                    break;

                case 5:
                    Delta2(x1, ref x2, xdelta);
                    Delta2(y1, ref y2, ydelta);
                    break;

                case 6:
                    Delta2(y1, ref y2, ydelta);
                    break;

                case 7:
                    Delta1(ref x1, x2, xdelta);
                    Delta2(y1, ref y2, ydelta);
                    break;

                case 8:
                    Delta1(ref x1, x2, xdelta);
                    break;
            }

            // MoveTo does the invalidation and sets Modified. If clamping left the rectangle as it
            // was, MoveTo returns early and nothing changes.
            MoveTo(new Rectangle(x1, y1, x2 - x1, y2 - y1), view);
        }

        /// <summary>
        /// The copy is built as a plain DrawObj unless a subclass overrides this method. Adding it
        /// to doc sets the copy's m_document to doc.
        /// </summary>
        public virtual DrawObj Clone(DrawDoc doc)
        {
            DrawObj drawObj = new DrawObj();

            drawObj.Set(this);

            doc.Add(drawObj);

            return drawObj;
        }

        /// <summary>
        /// Pen and brush are cloned, so recolouring the copy through 颜色 leaves the source
        /// unchanged. m_position is a struct and is copied by value, while m_document is not
        /// copied.
        /// </summary>
        protected virtual void Set(DrawObj obj)
        {
            m_position = obj.m_position;
            m_pen = (Pen)obj.m_pen.Clone();
            m_brush = (SolidBrush)obj.m_brush.Clone();
            m_color = obj.m_color;
        }
    }
}
