/*
 * Base selector control: a borderless text box with a small button painted at the right edge. A
 * click on the button or a double-click in the text calls the virtual FormSelect, which subclasses
 * fill in. The committed value lives in m_sText, and the Value setter mirrors it into the text box
 * and label, marks it modified and pushes looked-up attributes into the controls held in
 * RelatedItems. Changed is raised only when the value arrives through ChangeValue. ReadOnly or
 * Locked swap the text box for a sunken label showing the same text.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace XControls
{
	/// <summary>
	/// Summary description for Selector.
	/// </summary>
	public partial class XSelectorBase : System.Windows.Forms.UserControl, IXControl
	{
		#region  成员数据及构造函数


		/// <summary>
		/// Client-area rectangle of the painted button, or Rectangle.Empty when the control is too
		/// small to hold it.
		/// </summary>
		private Rectangle m_ButtonRect;

		protected string m_sText;
		protected System.Windows.Forms.TextBox textBox;
		private System.Windows.Forms.Label labelText;
		/// <summary>
		/// Keys are property names passed to Property; values are the controls that show those
		/// properties.
		/// </summary>
		private Hashtable m_RelatedItems = new Hashtable();
		protected bool m_bModified = false;
		protected bool m_bReadOnly = false;
		protected bool m_bLocked = false;
		protected bool m_bCanEdit = true;
		/// <summary>
		/// One-shot flag set by ChangeValue so that the next actual change of Value raises Changed.
		/// </summary>
		protected bool m_bChangedEvent = false;
		protected bool m_bMustSelect = false;

		/// <summary>
		/// 必要的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// True between a mouse press inside the button and the following release.
		/// </summary>
		private bool m_bPressed = false;

		public XSelectorBase()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();

			labelText.Visible = false;

			// 计算选择按钮的位置
			CalcButtonRect();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.textBox = new System.Windows.Forms.TextBox();
			this.labelText = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// textBox
			// 
			this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.textBox.AutoSize = false;
			this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox.Location = new System.Drawing.Point(3, 3);
			this.textBox.Name = "textBox";
			this.textBox.Size = new System.Drawing.Size(113, 18);
			this.textBox.TabIndex = 1;
			this.textBox.Text = "";
			this.textBox.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_Validating);
			this.textBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.textBox.DoubleClick += new System.EventHandler(this.textBox_DoubleClick);
			// 
			// labelText
			// 
			this.labelText.BackColor = System.Drawing.SystemColors.Control;
			this.labelText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelText.Name = "labelText";
			this.labelText.Size = new System.Drawing.Size(136, 24);
			this.labelText.TabIndex = 2;
			this.labelText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// XSelectorBase
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.textBox,
																		  this.labelText});
			this.Name = "XSelectorBase";
			this.Size = new System.Drawing.Size(136, 24);
			this.Resize += new System.EventHandler(this.Control_Resize);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Control_MouseUp);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Control_Paint);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Control_MouseMove);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
		
		public string ControlType { get{  return "XSelectorBase"; } } 

		// 只读
		public bool ReadOnly 
		{
			set
			{
				if (m_bReadOnly == value) return;
				m_bReadOnly = value;
				SetReadOnly(m_bReadOnly);
			}

			get {return m_bReadOnly; }
		}

		// 设置
		private void  SetReadOnly(bool bReadOnly)
		{
			if (bReadOnly)
			{
				textBox.Visible = false;
				labelText.BackColor = SystemColors.Control;
				labelText.Visible = true;
				labelText.Text = textBox.Text;
				this.TabStop = false;
			}
			else
			{
				textBox.Visible = true;
				labelText.Visible = false;
				textBox.Text = labelText.Text;
				this.TabStop = true;
			}
		}

		// 画按钮
		private void DrawButton(Graphics g, ButtonState state)
		{
			if (m_ButtonRect.IsEmpty) 
				return;
			ControlPaint.DrawButton(g, m_ButtonRect, state);

			Rectangle[] cuttRect = new Rectangle[3];
			// Example with the rectangle (117, 2, 17, 20): the three 1-by-2 dots sit at y 14 and x
			// 121, 124 and 127. The Flat state moves them one pixel right and down to look
			// pressed.
			int nButtonHeight = m_ButtonRect.Top + m_ButtonRect.Height*3/5;
			int nW = 3;
			int nButtonLeft = m_ButtonRect.Left + m_ButtonRect.Width/2 - nW - 1;
			if (state == ButtonState.Flat)
			{
				nButtonLeft += 1;
				nButtonHeight += 1;
			}
			for (int i = 0; i < 3; i++)
			{
				cuttRect[i].X       = nButtonLeft;
				nButtonLeft        += nW;
				cuttRect[i].Y       = nButtonHeight;
				cuttRect[i].Width   = 1;
				cuttRect[i].Height  = 2;
			}

			g.FillRectangles(new SolidBrush(Color.FromKnownColor(KnownColor.ControlText)), cuttRect);
		}

		private void Control_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (!m_ButtonRect.Contains(e.X, e.Y)) 
				return;
			m_bPressed = true;
			// Drawn straight onto the window handle so the pressed look appears before the next
			// Paint.
			this.DrawButton(Graphics.FromHwnd(Handle), ButtonState.Flat);
		}

		private void Control_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			DrawButton(Graphics.FromHwnd(Handle), ButtonState.Normal);
			m_bPressed = false;
			// The button is always redrawn raised, and selection runs only if the release is still
			// inside it, so dragging off cancels.
			if (m_ButtonRect.Contains(e.X, e.Y)) FormSelect(true);		 
		}

		private void Control_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (!m_bPressed) return;

			this.DrawButton(Graphics.FromHwnd(Handle), m_ButtonRect.Contains(e.X, e.Y) ? ButtonState.Flat : ButtonState.Normal);
		}

		private void Control_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (m_bReadOnly) return;
			ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Sunken);
			// A line in the control colour at the text box's right edge separates the text from
			// the button.
			e.Graphics.DrawLine(new Pen(Color.FromKnownColor(KnownColor.Control)), this.textBox.Right, this.textBox.Top - 1,
				this.textBox.Right, this.textBox.Bottom + 1);
			this.DrawButton(e.Graphics, ButtonState.Normal);
		}

		private void Control_Resize(object sender, System.EventArgs e)
		{
			// 计算按钮框的位置
			CalcButtonRect();
		}

		// 选择按钮占据边框内的右端, 文本框右侧留出的位置
		private void CalcButtonRect()
		{
			int nWidth = SystemInformation.VerticalScrollBarWidth;
			// Example: a 136-by-24 client with a 17-pixel scrollbar width gives (117, 2, 17, 20),
			// two pixels inside the border. A client height of 4 or less, or too small a width,
			// empties the rectangle.
			m_ButtonRect = new Rectangle(ClientSize.Width - 2 - nWidth, 2, nWidth, ClientSize.Height - 4);
			if (m_ButtonRect.Width <= 0 || m_ButtonRect.Height <= 0 || m_ButtonRect.Left < 0)
				m_ButtonRect = Rectangle.Empty;
			Invalidate();
		}

		public virtual void Reset()
		{
			// Modified is cleared after Value because the setter marks it true whenever the text
			// actually changes.
			Value = "";
			Locked = false;
			m_bModified = false;
		}

		// 锁定
		public bool Locked 
		{
			set 
			{	
				if (m_bLocked == value) return;
				m_bLocked = value;
				// Locking clears Modified. When ReadOnly is already set, the display stays
				// read-only whatever the lock state.
				if (value) m_bModified = false;
				if (ReadOnly) return; 
				SetReadOnly(value);
			}
			get {return m_bLocked;} 
		}


		public virtual event ChangedDelegate Changed;
		
		// 是否已被修改
		public bool Modified
		{
			get 
			{
				return m_bModified; 
			}
			set
			{
				m_bModified = value;

			}
		}

		// 是否允许输入
		public bool CanEdit
		{
			get 
			{
				return m_bCanEdit; 
			}
			set
			{
				m_bCanEdit = value;
				// Only the text box is disabled; the painted button still opens the selector.
				if (!m_bCanEdit) this.textBox.Enabled = false;
				else this.textBox.Enabled = true;
			}
		}

		// 表格选择
		virtual public void FormSelect(bool bSelectFlag)
		{
		}

		///在textBox上双击时发生, 写入代码, 使双击时也调用选择窗体
		private void textBox_DoubleClick(object sender, System.EventArgs e)
		{
			FormSelect(true);
		} 

		// 存储的值
		public object Value 
		{
			get 
			{
				return m_sText;
			} 

			set 
			{
				// 当传入null时将其变为空串
				if (value == null) value = "";
				// 相同值时不再赋值
					if (m_sText == value.ToString())
						return; 

				m_sText = value.ToString();
				textBox.Text = m_sText;
				textBox.SelectAll();
				labelText.Text = m_sText;	
				// Set after the text box assignment, because its TextChanged handler clears the
				// flag.
				m_bModified = true;
				// 显示相关信息
				ModifyAllRelatedItems();  
				// Changed fires only when ChangeValue armed the flag, which is then cleared.
				if (!m_bChangedEvent) return;
				if (Changed != null) Changed(this);
				m_bChangedEvent = false;
			}
		} 

		/// <summary>
		/// 引发Changed事件
		/// </summary>
		public void MakeChanged()
		{
			if (Changed != null) Changed(this);
		}
		// 公共控件
		public override string Text // Control base
		{
			// Works on the text box directly, so it can differ from Value while typing; setting it
			// does not change Value.
			get {return textBox.Text;} 
			set {textBox.Text = value;}
		}

		/// 强行改变字段的值
		public void ChangeValue(object newValue)
		{
			m_bChangedEvent = true;
			Value = newValue;
		} 

		// 所有和它关联的控件
		public Hashtable RelatedItems 
		{
			get {return m_RelatedItems;}
		}  

		// 所有的和它相关的控件都改变
		protected void ModifyAllRelatedItems()
		{
			object obj;
			IXControl ctrl;
			Control ctl;
			foreach(object sName in m_RelatedItems.Keys)
			{
				obj = m_RelatedItems[sName];
				// 如果是XControl类型
				if (obj.GetType().GetInterface("IXControl") != null) 
				{
					ctrl = (IXControl)obj;
					ctrl.Value = Property(sName.ToString());
				}
				else	// 如果是一般控件
					if (obj.GetType().IsSubclassOf(typeof(System.Windows.Forms.Control))) 
				{
					ctl = (Control)obj;
					// Clearing first makes the later assignment change the text even when the new
					// string equals the old one, so TextChanged handlers still run.
					ctl.Text = "";
					ctl.Text = PropertyString(sName.ToString());
				} 
			}
		}   

		// 返回指定(方法)的属性值
		public virtual object Property(string sName)
		{
			return null;
		}	

		// 返回指定(方法)的属性值, 字符串
		public virtual string PropertyString(string sName)
		{
			object obj = Property(sName);
			if (obj == null) return "";
			return obj.ToString();
		}  

		// 读取Xml格式数据
		public virtual void ReadXmlData(XmlElement el)
		{

		}

		/// 读取XML格式数据源
		public virtual void ReadXmlSrcData(XmlElement el)
		{
		}

		/// 链接数据源
		private bool m_bIsDataField = true;
		private string m_sSourceUri = "";
		public string SourceUri
		{
			get{return m_sSourceUri;}
			set{m_sSourceUri = value;}
		}
		// 写成Xml格式数据
		public virtual void WriteXmlData(XmlElement el)
		{

		}     
		
		// 返回控件
		public Control Control
		{
			get {return this;}
		}

		/// 链接数据源
		public bool IsDataField
		{
			get{return m_bIsDataField;}
			set{m_bIsDataField = value;}
		}

		/// <summary>
		/// Valid means a non-empty committed value; whitespace alone counts as valid.
		/// </summary>
		public bool IsValid { get {if (m_sText == null) return false;return !(m_sText.Length == 0);}} 
		
		// 检查数据有效性
		protected virtual void TextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Restores the committed value, so text typed without a selection is dropped when
			// focus leaves. Subclasses may override this.
			textBox.Text = m_sText;
		}

		private void textBox_TextChanged(object sender, System.EventArgs e)
		{
			// Typing clears Modified; only changes made through Value mark the control modified.
			m_bModified = false;
		}  

		/// 必须有输入 
		private bool m_bMustFill = false;
		public bool MustFill
		{
			get
			{
				return m_bMustFill;
			}
			set
			{
				m_bMustFill = value;
			}
		}  

		/// <summary>
		/// 必须选择
		/// </summary>
		public bool MustSelect
		{
			get
			{
				return m_bMustSelect;
			}
			set
			{
				m_bMustSelect = value;
			}
		}
		#region IXControl 成员

		string IXControl.Name
		{
			get
			{
				// Returns the control's own Name, which the subclasses use as the XML element
				// name.
				return base.Name;
			}
		}

		#endregion
	}
}
