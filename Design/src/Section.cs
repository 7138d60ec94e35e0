/*
 * Combines a title bar, a ruler and a drawing view in one control and lays them out on each
 * resize. The title bar runs across the top, the ruler runs down the left below it, and the view
 * fills the rest. Focus entering or leaving the view recolors the title. IsShowRuler and
 * ViewHeight change state and then call OnResize to recompute the layout. The other properties
 * pass their values to the view or the title bar.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Design
{
	/// <summary>
	/// Section 的摘要说明。
	/// </summary>
	public class Section : System.Windows.Forms.UserControl
	{
		private ruler ruler1;
		private DrawView drawView1;
		private TitleBar titleBar1;

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Section_Resize reads this layout flag instead of ruler1.Visible, because Visible also
		/// reads false while the control itself is hidden.
		/// </summary>
		private bool m_bShowRuler = true;

		public Section()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		private void InitializeComponent()
		{
			this.titleBar1 = new TitleBar();
			this.ruler1 = new ruler();
			this.drawView1 = new DrawView();

			this.SuspendLayout();
			// 
			// titleBar1
			// 
			this.titleBar1.IsShowHead = true;
			this.titleBar1.Location = new System.Drawing.Point(8, 8);
			this.titleBar1.Name = "titleBar1";
			this.titleBar1.Size = new System.Drawing.Size(376, 20);
			this.titleBar1.TabIndex = 0;
			this.titleBar1.TabStop = false;
			this.titleBar1.Title = "报表";
			this.titleBar1.TitleForeColor = System.Drawing.SystemColors.ControlText;
			// 
			// ruler1
			// 
			this.ruler1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ruler1.Direction = RulerDirection.Vertical;
			this.ruler1.Location = new System.Drawing.Point(8, 40);
			this.ruler1.Name = "ruler1";
			this.ruler1.Size = new System.Drawing.Size(20, 104);
			this.ruler1.TabIndex = 1;
			this.ruler1.TabStop = false;
			// 
			// drawView1
			// 
			this.drawView1.BackColor = System.Drawing.Color.White;
			this.drawView1.Location = new System.Drawing.Point(48, 40);
			this.drawView1.Name = "drawView1";
			this.drawView1.ObjData = null;
			this.drawView1.Size = new System.Drawing.Size(328, 104);
			this.drawView1.TabIndex = 2;
			this.drawView1.Enter += new System.EventHandler(this.drawView1_Enter);
			this.drawView1.Leave += new System.EventHandler(this.drawView1_Leave);
			// 
			// Section
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.drawView1,
                                                                          this.ruler1,
                                                                          this.titleBar1});
			this.Name = "Section";
			this.Size = new System.Drawing.Size(392, 160);
			this.Resize += new System.EventHandler(this.Section_Resize);
			this.ResumeLayout(false);

		}
		#endregion

		private void Section_Resize(object sender, System.EventArgs e)
		{		
			titleBar1.Top = 0;
			titleBar1.Left = 0;
			titleBar1.Width =this.Width;

			ruler1.Left = 0 ;
			ruler1.Top = titleBar1.Bottom ;
			// The subtraction binds tighter than the comparison, so the result is clamped at zero.
			// With a Height of 10 and a ruler Top of 20, the ruler gets 0.
			ruler1.Height = this.Height - ruler1.Top>0?this.Height - ruler1.Top:0;
	
			// Reads the requested ruler state, so IsShowRuler must store it before it raises the
			// resize.
			if(m_bShowRuler)
			{
				drawView1.Left = ruler1.Right ;
				drawView1.Width = this.Width - ruler1.Width ;
			}
			else
			{
				drawView1.Left = 0;
				drawView1.Width = this.Width ;
			}
			drawView1.Top = titleBar1.Bottom ;
			// ruler1.Top equals titleBar1.Bottom at this point, so the view's height matches the
			// ruler's and is also clamped at zero.
			drawView1.Height = this.Height - ruler1.Top>0?this.Height - ruler1.Top:0 ;
			
		}

		private void drawView1_Enter(object sender, System.EventArgs e)
		{
			titleBar1.TitleForeColor =SystemColors.ActiveCaptionText;
			titleBar1.TitleBackColor =SystemColors.ActiveCaption;
		}

		private void drawView1_Leave(object sender, System.EventArgs e)
		{
			titleBar1.TitleForeColor = SystemColors.ControlText ;
			titleBar1.TitleBackColor =SystemColors.Control;
		}
		public bool IsShowRuler
		{
			get
			{
				return ruler1.Visible;
			}
			set
			{
				m_bShowRuler = value;
				ruler1.Visible = value;
				titleBar1.IsShowHead= value;
				this.OnResize(new EventArgs());
			}
		}
		public string Caption
		{
			get
			{
				return titleBar1.Title;
			}
			set
			{
				titleBar1.Title = value;
			}
		}
		public PropertyGrid PropertyGrid
		{
			set
			{
				drawView1.PropertyGrid= value;
			}
		}
		public DrawDoc Document
		{
			get
			{
				return this.drawView1.Document;
			}
		}
		public bool IsShowGrid
		{
			get
			{
				return this.drawView1.m_bGrid;
			}
			set
			{
				this.drawView1.m_bGrid = value;
				// Invalidate(true) marks the child controls for repainting too, and Update paints
				// them immediately.
				this.Invalidate(true);
				this.Update();
			}
		}
		public ContextMenu DrawViewContexMenu
		{
			set
			{
				drawView1.ContextMenu = value ;
			}
		}
		public int ViewHeight
		{
			get
			{
				return this.drawView1.Height;
			}
			set
			{
				// The added 20 matches the title bar's fixed height. A value of 100 gives a Height
				// of 120, and after the resize the view is 120 - 20 = 100 tall.
				this.Height  = 20  + value ;
				this.OnResize(new EventArgs());
			}
		}
	}
}
