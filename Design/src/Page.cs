/*
 * Holds report page settings (size, four margins, orientation, paper name and row count), read
 * from and written to attributes of an XML element under the same names.
 */
using System.Windows.Forms;
using System.Xml ;

namespace Design
{
	/// <summary>
	/// 报表页数据设置类
	/// </summary>
	public class Page
	{
		public float Width;
		public float Height;

		public float Left;
		public float Right;
		public float Up;
		public float Down;
	
		public bool Landscape;
		public int nRows;
		public string PaperName;
        public string sOrder;

        public void Parse(XmlElement ele,string Order)
		{
			this.Width=float.Parse(ele.GetAttribute("页宽"));
			this.Height=float.Parse(ele.GetAttribute("页高"));

			this.Left=float.Parse(ele.GetAttribute("左边距"));
			this.Right=float.Parse(ele.GetAttribute("右边距"));
			this.Up=float.Parse(ele.GetAttribute("上边距"));
            this.Down = float.Parse(ele.GetAttribute("下边距"));
			this.Landscape=bool.Parse(ele.GetAttribute("横向"));
			this.PaperName=ele.GetAttribute("纸型");
			// A missing or non-numeric row count becomes 0, while the other numeric and boolean
			// attributes throw on bad input.
			try
			{
				this.nRows=int.Parse(ele.GetAttribute("行数"));
			}
			catch
			{
                nRows=0;
			}
            // The order string is only stored here; ToXml does not write it back.
            sOrder=Order;
		}
		public void ToXml(XmlElement ele)
		{
			ele.SetAttribute("左边距",this.Left.ToString());
			ele.SetAttribute("上边距",this.Up.ToString());
			ele.SetAttribute("右边距",this.Right.ToString());
			ele.SetAttribute("下边距",this.Down.ToString());
			ele.SetAttribute("页宽",this.Width.ToString());
			ele.SetAttribute("页高",this.Height.ToString());
			ele.SetAttribute("纸型",this.PaperName);
			ele.SetAttribute("横向",this.Landscape.ToString());
			ele.SetAttribute("行数",this.nRows.ToString());
		}

		public float ContentWidth
		{
			get
			{
				// In landscape the stored height is the horizontal extent, so margins come off it;
				// height 297 with margins 20 and 15 gives 262.
				if (Landscape)//横向
					return Height-Left-Right;
				else
					return Width-Left-Right;
			}
		}

	}
}
