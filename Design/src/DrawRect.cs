/*
 * A rectangular drawing object shows text in one of several shapes; the text is either literal or
 * taken from a bound data field. Draw measures the text, places it inside m_position by the two
 * alignments, draws the shape and clips the text to the bounds. Handles come mostly from the base,
 * with shape-specific counts and remappings. Helpers map font sizes to and from a seven-step
 * numbered scale.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Design
{
	public partial class DrawRect : DrawObj
	{
		public Shape m_nShape;
		protected Point m_roundness;
		private DataField m_data;
		private SolidBrush m_fillBrush;
		private string m_text;
		private Font m_font;
		private bool m_bFrame;
		private HorizontalAlign m_horizontal;
		private VerticalAlign m_vertical;

		/// <summary>
		/// Larger sizes give smaller numbers, and the thresholds are the EnumToSize values, so each
		/// table size maps back to itself: 14 gives "4", which gives 14. A size between steps goes
		/// to the step below: 13 gives "5", which gives 12.
		/// </summary>
		public string SizeToEnum(float size)
		{
			if (size < 10)
				return "7";
			else if (size < 12)
				return "6";
			else if (size < 14)
				return "5";
			else if (size < 18)
				return "4";
			else if (size < 22)
				return "3";
			else if (size < 28)
				return "2";
			else
				return "1";
		}

		public float EnumToSize(string size)
		{
			switch (size)
			{
				case "1":
					return 28;
				case "2":
					return 22;
				case "3":
					return 18;
				case "4":
					return 14;
				case "5":
					return 12;
				case "6":
					return 10;
				case "7":
					return 8;
				default:
					// Any unknown string gives 12, the same as "5".
					return 12;
			}
		}

		/// <summary>
		/// Snaps a size down to the nearest step of the EnumToSize table, so 13 becomes 12 and 30
		/// becomes 28. Exactly 28 gives 28.
		/// </summary>
		public float AjustSize(float size)
		{
			// Anything below 10, including negative sizes, gives 8. The final else is reached only
			// by NaN, which fails every comparison, so NaN gives 12.
			if (size < 10)
				return 8;
			else if (size < 12)
				return 10;
			else if (size < 14)
				return 12;
			else if (size < 18)
				return 14;
			else if (size < 22)
				return 18;
			else if (size < 28)
				return 22;
			else if (size >= 28)
				return 28;
			else
				return 12;
		}
		public DrawRect(Rectangle position, Shape shape)
			: this(position)
		{
			m_nShape = shape;
		}
		public HorizontalAlign 对齐
		{
			get{return m_horizontal;}
			set{m_horizontal = value;}
		}

		public VerticalAlign 竖对齐
		{
			get{return m_vertical;}
			set{m_vertical = value;}
		}

		public string 文本
		{
			get { return m_text; }
			// Text and data binding exclude each other: setting text resets m_data, and setting
			// Data clears m_text. Draw shows m_text when it is not empty, otherwise the data
			// field's text.
			set
			{
				m_text = value;
				m_data.Reset();
			}
		}
		public Font 字体
		{
			get{return m_font;}
			set{m_font = value;}
		}
		public DataField Data
		{
			get { return m_data; }
			// The value is copied into the existing m_data rather than replacing the reference, so
			// the getter keeps returning the same object.
			set
			{

				m_data.Copy(value);
				m_text = "";
			}
		}

		public override string XmlNodeName
		{
			get { return "文"; }
		}

		/// <summary>
		/// Bounds are written in print units; the font is written as its family name and size, and
		/// the data field adds its own attributes to the same element.
		/// </summary>
		public override void ToXml(XmlElement el)
		{
			el.SetAttribute("左", DrawObj.ToPrintX(m_position.Left).ToString());
			el.SetAttribute("上", DrawObj.ToPrintY(m_position.Top).ToString());
			el.SetAttribute("宽", DrawObj.ToPrintX(m_position.Width).ToString());
			el.SetAttribute("高", DrawObj.ToPrintY(m_position.Height).ToString());
			el.InnerText = m_text;
			el.SetAttribute("字体", m_font.FontFamily.Name);
			el.SetAttribute("大小", m_font.Size.ToString());
			el.SetAttribute("对齐", m_horizontal.ToString());
			el.SetAttribute("竖对齐", m_vertical.ToString());
			el.SetAttribute("颜色", m_color.Name);
			m_data.ToXml(el);
		}
		public override bool Intersects(Rectangle rect)
		{
			Rectangle rectObj = m_position;
			// The bounds are grown by GrabSize on every side, so a hit on a handle at the edge
			// still counts.
			rectObj.Inflate(GrabSize);
			return rect.IntersectsWith(rectObj);
		}

		public override void Draw(Graphics g)
		{
			float textpositionX, textpositionY;

            // Literal text wins; an empty m_text falls back to the data field's text.
            string text = m_text == ""? m_data.Text:m_text;

			SizeF sizeGraphics = g.MeasureString(text, m_font);

			textpositionX = m_position.Left;
			textpositionY = m_position.Top;
			// Each prefixed alignment places text like its plain counterpart. Centring adds half
			// the spare width: a box 100 wide with text 40 wide moves the text right by 30. Text
			// wider than the box gives a negative offset.
			switch (m_horizontal)
			{
				case HorizontalAlign.左:
					break;
				case HorizontalAlign.中:
					textpositionX += (m_position.Width - sizeGraphics.Width) / 2;
					break;
				case HorizontalAlign.右:
					textpositionX += m_position.Width - sizeGraphics.Width;
					break;
				case HorizontalAlign.区左:
					break;
				case HorizontalAlign.区中:
					textpositionX += (m_position.Width - sizeGraphics.Width) / 2;
					break;
				case HorizontalAlign.区右:
					textpositionX += m_position.Width - sizeGraphics.Width;
					break;
			}
			switch (m_vertical)
			{
				case VerticalAlign.上:
					break;
				case VerticalAlign.中:
					textpositionY += (m_position.Height - sizeGraphics.Height) / 2;
					break;
				case VerticalAlign.下:
					textpositionY += m_position.Height - sizeGraphics.Height;
					break;
				case VerticalAlign.区上:
					break;
				case VerticalAlign.区中:
					textpositionY += (m_position.Height - sizeGraphics.Height) / 2;
					break;
				case VerticalAlign.区下:
					textpositionY += m_position.Height - sizeGraphics.Height;
					break;
			}
			// Rectangle fills the box without an outline, roundRectangle outlines it as a plain
			// rectangle, and ellipse outlines an ellipse. Line draws the top-left to bottom-right
			// diagonal and no text. Intersecting with m_position clips text that overflows the
			// box.
			switch (m_nShape)
			{
				case Shape.rectangle:

					g.FillRectangle(m_fillBrush, m_position);

					g.DrawString(text, m_font, m_brush,
					    RectangleF.Intersect(m_position, new RectangleF(textpositionX, textpositionY, sizeGraphics.Width, sizeGraphics.Height)));
					break;
				case Shape.roundRectangle:
					g.DrawRectangle(m_pen, m_position);
					
					g.DrawString(text, m_font, m_brush,
                        RectangleF.Intersect(m_position, new RectangleF(textpositionX, textpositionY, sizeGraphics.Width, sizeGraphics.Height)));
					break;
				case Shape.ellipse:
					g.DrawEllipse(m_pen, m_position);
					g.DrawString(text, m_font, m_brush,
					    RectangleF.Intersect(m_position, new RectangleF(textpositionX, textpositionY, sizeGraphics.Width, sizeGraphics.Height)));
					break;
				case Shape.line:
					g.DrawLine(m_pen, m_position.Left, m_position.Top,
					    m_position.Right, m_position.Bottom);
					break;
			}
			// The frame is drawn on top for any shape.
			if (m_bFrame)
				g.DrawRectangle(m_pen, m_position);
		}

		public override int GetHandleCount()
		{
			switch (m_nShape)
			{
				case Shape.roundRectangle:
					// Rounded rectangles get one extra handle beyond the base count; lines get
					// two.
					return base.GetHandleCount() + 1;
				case Shape.line:
					return 2;
				case Shape.ellipse:
				default:
					return base.GetHandleCount();
			}
		}

		public override Point GetHandle(int nHandle)
		{
			// A line's second handle is mapped to base handle 5. Handle 9 of a rounded rectangle
			// sits inset from the bottom-right corner by half the roundness: corner (200,100) with
			// roundness (16,16) gives (192,92).
			if (m_nShape == Shape.line && nHandle == 2)
				nHandle = 5;
			else if (m_nShape == Shape.roundRectangle && nHandle == 9)
			{
				Rectangle pos = m_position;
				Point p = new Point(pos.Right, pos.Bottom);
				p.X -= m_roundness.X / 2;
				p.Y -= m_roundness.Y / 2;
				return p;
			}
			return base.GetHandle(nHandle);
		}

		public override Cursor GetHandleCursor(int nHandle)
		{
			// The handle numbers are remapped the same way as in GetHandle, so the cursor matches
			// the handle's position.
			if (m_nShape == Shape.line && nHandle == 2)
				nHandle = 5;
			else if (m_nShape == Shape.roundRectangle && nHandle == 9)
				return Cursors.SizeAll;
			return base.GetHandleCursor(nHandle);
		}

		public override DrawObj Clone(DrawDoc doc)
		{
			DrawRect o = new DrawRect();
			o.Set(this);
			doc.Add(o);
			return o;
		}

		protected override void Set(DrawObj obj)
		{
			// Brush and font references are copied, so the clone shares those objects, while the
			// data field is copied into the clone's own m_data. The cast throws
			// InvalidCastException if obj is not a DrawRect.
			base.Set(obj);
			m_nShape = ((DrawRect)obj).m_nShape;
			m_fillBrush = ((DrawRect)obj).m_fillBrush;
			m_text = ((DrawRect)obj).m_text;
			m_font = ((DrawRect)obj).m_font;
			m_horizontal = ((DrawRect)obj).m_horizontal;
			m_vertical = ((DrawRect)obj).m_vertical;
			m_bFrame = ((DrawRect)obj).m_bFrame;
			m_roundness = ((DrawRect)obj).m_roundness;
			m_data.Copy(((DrawRect)obj).m_data);
		}
	}
}
