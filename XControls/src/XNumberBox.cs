/*
 * A numeric text box that keeps a decimal value alongside its text form, m_sText. Entering the box
 * captures the text and resets the value to zero. Leaving parses m_sText, rounds it to Decimals
 * places and sends it through ChangeValue. ChangeValue sets a flag so that the Value setter raises
 * Changed once. Text that will not parse turns the box red. Decimals rebuilds the format string
 * used whenever a decimal is assigned.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using System.Runtime.CompilerServices;
using System.Xml;

namespace XControls
{
	/// <summary>
	/// Summary description for XNumberBox.
	/// </summary>
	public class XNumberBox : XTextBox
	{
		/// <summary>
		/// Stays null until Decimals is assigned; decimal.ToString with a null format uses the
		/// general format.
		/// </summary>
		private string m_sFormatString;
		private int    m_nDecimals = 2;
		private decimal   m_dValue = 0;
		private System.ComponentModel.Container components = null;

		public XNumberBox()
		{
			InitializeComponent();

			this.Enter += new System.EventHandler(TextBox_Enter);
			this.Leave += new System.EventHandler(TextBox_Leave);
		}

		//复位小数点的显示方式
		public int Decimals
		{
			get{return m_nDecimals;}
			set
			{
				m_nDecimals = value;
				// For example, Decimals 3 gives "0.000", while 0 or any negative value gives "0".
				if (m_nDecimals <= 0)
					m_sFormatString = "0";
				else
				{
					m_sFormatString = "0.";
					for(int n=0;n<m_nDecimals;n++)
						m_sFormatString += "0";
				}

				// The display is reformatted only when the current text parses, and m_dValue
				// supplies the new text.
				if (IsNumber == true)
				{
					m_sText = m_dValue.ToString(m_sFormatString);
					textBox.Text = m_sText;
					label.Text   = m_sText;
				}
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// textBox
			// 
			this.textBox.Leave += new System.EventHandler(this.TextBox_Leave);
			this.textBox.Enter += new System.EventHandler(this.TextBox_Enter);
			this.Controls.Add(this.textBox);
			this.Controls.Add(this.label);
			this.Name = "XNumberBox";
			this.Size = new System.Drawing.Size(136, 21);
			this.ResumeLayout(false);
		}
		#endregion

		#region 事件
		public override event ChangedDelegate Changed;

		private void TextBox_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// decimal.Parse throws on empty or non-numeric text. The catch then colours the
				// text red and leaves m_dValue at the zero set on Enter.
				m_dValue = Common.Global.Round(decimal.Parse(m_sText),m_nDecimals);
				ChangeValue(m_dValue);
			}
			catch
			{
				textBox.ForeColor = Color.Red;
			}
		}

		private void TextBox_Enter(object sender, System.EventArgs e)
		{
			m_sText = textBox.Text;

			textBox.ForeColor = Color.Black;

			// Value reads as zero until a later Leave parses successfully.
			m_dValue = 0;
		}

		#endregion 事件

		public override void WriteXmlData(XmlElement el)
		{
			// The attribute is named after the control's Name, and its content is the rounded
			// value.
			el.SetAttribute(Name, Value.ToString());
		}

		#region 属性
		public override object Value
		{
			get
			{
				return Common.Global.Round(m_dValue, m_nDecimals);
			}
			set
			{
				try
				{
					// A decimal is stored unrounded and only its text is formatted; the getter
					// rounds on read.
					if (value.GetType() == typeof(decimal))
					{
						m_dValue = (decimal)value;
						m_sText = m_dValue.ToString(m_sFormatString);
					}
					else
					{
						m_sText = value.ToString();
						m_dValue = Common.Global.Round(decimal.Parse(m_sText),m_nDecimals);
					}
				}
				catch
				{
					// A null value throws at GetType and lands here, so m_sText keeps its previous
					// text. An unparsable string keeps the raw string as text.
					m_dValue = 0;
				}

				textBox.Text = m_sText;
				label.Text   = m_sText;

				// A direct Value assignment updates the display silently; only ChangeValue raises
				// Changed.
				if (m_bChangedEvent == false)	return;

				if (this.Changed != null)	this.Changed(this);

				m_bChangedEvent = false;
			}
		}

		public override void ChangeValue(object newValue)
		{ 
			m_bChangedEvent = true;
			Value = newValue;
		}

		/// <summary>
		/// True when m_sText parses as a decimal; the setter discards its value.
		/// </summary>
		public bool IsNumber
		{
			get
			{
				try
				{
					decimal d = Common.Global.Round(decimal.Parse(m_sText),m_nDecimals);
					return true;
				}
				catch
				{
					return false;
				}
			}
			set{}
		}

		public override bool IsValid
		{
			get{return IsNumber;}
		}

		public string ControlType
		{
			get{return "XNumberBox";}
		}
		#endregion 属性
	}
}
