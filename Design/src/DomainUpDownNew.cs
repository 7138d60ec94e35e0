/*
 * Steps the text as an integer: down subtracts one, floored at zero; up adds one; text that won't
 * convert stays unchanged.
 */
using System;
using System.Windows.Forms;

namespace Design
{
	public class DomainUpDownNew :System.Windows.Forms.DomainUpDown
	{
	
		public override void DownButton()
		{
			try
			{
				int iText=Convert.ToInt32(this.Text);
				iText-=1;
				if(iText<0)
					iText=0;
				this.Text=iText.ToString();
			}
			catch
			{
			}
		}

		public override void UpButton()
		{
			try
			{
				int iText=Convert.ToInt32(this.Text);
				iText+=1;
				this.Text=iText.ToString();
			}
			catch
			{
			}
		}
	}
}
