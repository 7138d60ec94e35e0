using System;
using System.Drawing;
using System.Xml;

namespace Design
{
	// 构造函数和读入模板(Parse): 读入ToXml写出的属性, 位置和尺寸由打印单位换回屏幕单位。
	public partial class DrawRect
	{
		public DrawRect()
			: this(Rectangle.Empty)
		{
		}

		public DrawRect(Rectangle position)
			: base(position)
		{
			m_nShape = Shape.rectangle;
			m_roundness = new Point(16, 16);
			m_data = new DataField();
			m_fillBrush = new SolidBrush(Color.White);
			m_text = "";
			m_font = new Font("宋体", 9);
			m_bFrame = false;
		}

		public override void Parse(XmlElement el)
		{
			m_position = new Rectangle(ToScreenX(float.Parse(el.GetAttribute("左"))), ToScreenY(float.Parse(el.GetAttribute("上"))),
				ToScreenX(float.Parse(el.GetAttribute("宽"))), ToScreenY(float.Parse(el.GetAttribute("高"))));
			m_text = el.InnerText;
			m_font = new Font(el.GetAttribute("字体"), float.Parse(el.GetAttribute("大小")));
			m_horizontal = (HorizontalAlign)Enum.Parse(typeof(HorizontalAlign), el.GetAttribute("对齐"));
			m_vertical = (VerticalAlign)Enum.Parse(typeof(VerticalAlign), el.GetAttribute("竖对齐"));
			颜色 = Color.FromName(el.GetAttribute("颜色"));
			m_data.Parse(el);
		}
	}

	public partial class DrawLine
	{
		public DrawLine()
		{
		}

		/// <summary>
		/// Shift+arrow moves the end handle.
		/// </summary>
		public override void Resize(int dx, int dy, DrawView view)
		{
			MoveHandleTo(3, Point.Empty, new Point(dx, dy), view);
		}
	}

	public partial class DrawVerticalLine
	{
		/// <summary>
		/// Start is kept above end; the bounds span one grid cell on each side of the line, as in
		/// MoveHandleTo.
		/// </summary>
		public DrawVerticalLine(Point start, Point end)
			: base(start.Y > end.Y ? end : start, start.Y > end.Y ? start : end)
		{
			m_position = new Rectangle(m_start.X - GridPixels.width, m_start.Y, 2 * GridPixels.width, m_end.Y - m_start.Y);
		}

		public override void Parse(XmlElement el)
		{
			base.Parse(el);
			m_end = new Point(m_start.X, m_start.Y + ToScreenY(float.Parse(el.GetAttribute("长"))));
			m_position = new Rectangle(m_start.X - GridPixels.width, m_start.Y, 2 * GridPixels.width, m_end.Y - m_start.Y);
		}
	}

	public partial class DrawHorizontalLine
	{
		/// <summary>
		/// Start is kept left of end; the bounds span one grid cell above and below, as in
		/// MoveHandleTo.
		/// </summary>
		public DrawHorizontalLine(Point start, Point end)
			: base(start.X > end.X ? end : start, start.X > end.X ? start : end)
		{
			m_position = new Rectangle(m_start.X, m_start.Y - GridPixels.height, m_end.X - m_start.X, 2 * GridPixels.height);
		}

		public override void Parse(XmlElement el)
		{
			base.Parse(el);
			m_end = new Point(m_start.X + ToScreenX(float.Parse(el.GetAttribute("长"))), m_start.Y);
			m_position = new Rectangle(m_start.X, m_start.Y - GridPixels.height, m_end.X - m_start.X, 2 * GridPixels.height);
		}
	}
}
