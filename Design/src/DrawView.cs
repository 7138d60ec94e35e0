/*
 * Hosts an editable drawing surface. It paints a dot grid and the document's objects, keeps the
 * list of selected objects, and passes focused mouse input to the shared current drawing tool.
 * Keyboard input moves, resizes or snaps the selection on a grid whose cell size GridPixels holds.
 * Selection changes invalidate each affected object's area so that its grab handles repaint. The
 * PropertyGrid setter must run before Select, Deselect or DeleteSelection, because those methods
 * write to the grid directly.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Design
{
	/// <summary>
	/// One static cell size, shared by grid drawing, arrow-key moves and snapping; changing it
	/// affects all three at once.
	/// </summary>
	public class GridPixels
	{
		static public int				width = 8, height = 8;
	}

	public class DrawView : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Each view creates its own document, and the constructor links that document back to this
		/// view.
		/// </summary>
		DrawDoc							m_Document = new DrawDoc();
		public bool						m_bGrid;
		public Color					m_gridColor;
		/// <summary>
		/// Holds DrawObj items in the order they were selected. Select does not add duplicates.
		/// </summary>
		public ArrayList				m_selection = new ArrayList(16);
		/// <summary>
		/// Set by Enter and cleared by Leave. Mouse handlers ignore input while it is false.
		/// </summary>
		bool							m_bActive;
		private PropertyGrid			m_propertyGrid;

		public DrawView()
		{
			InitializeComponent();
			m_bGrid = true;
			m_gridColor = Color.FromArgb(0, 0, 128);
			m_bActive = false;
			BackColor = Color.White;
			m_propertyGrid = null;
			m_Document.View = this;
		}

		public PropertyGrid PropertyGrid
		{
			set
			{
				m_propertyGrid = value;
			}
		}

		/// <summary>
		/// Returning true for every key keeps arrows, Tab and the like from being used for focus
		/// navigation, so they reach DrawView_KeyDown.
		/// </summary>
		protected override bool  IsInputKey(Keys keyData)
		{
			return true;
		}

		public bool HasSelectObject
		{
			get
			{
				return (m_selection.Count > 0);
			}
		}

		public bool HasRectObject
		{
			get
			{
				foreach (DrawObj obj in m_selection)
					if (obj is DrawRect)
						return true;
				return false;
			}
		}

		public DrawDoc Document
		{
			get
			{
				return m_Document;
			}
		}

		public bool IsActive
		{
			get
			{
				return m_bActive;
			}
		}

		/// <summary>
		/// The getter reads only the first DrawRect in the selection. The setter writes to every
		/// selected DrawRect and then invalidates them so they repaint.
		/// </summary>
		public DataField ObjData
		{
			get
			{
				foreach (DrawObj obj in m_selection)
					if (obj is DrawRect)
						return ((DrawRect)obj).Data;
				return null;
			}
			set
			{
				foreach (DrawObj obj in m_selection)
					if (obj is DrawRect)
						((DrawRect)obj).Data = value;
				UpdateSelection();
			}
		}

		void OnActivateView(bool bActivate)
		{
		}

		/// <summary>
		/// The invalidated area grows by GrabSize on each side when the object is selected in an
		/// active view, plus one more pixel, so handles drawn outside the object's bounds are
		/// erased or redrawn.
		/// </summary>
		public void InvalObj(DrawObj obj)
		{
			Rectangle rect = obj.m_position;

			DocToClient(rect);
			
			if (m_bActive && IsSelected(obj))
			{
				rect.X -= DrawObj.GrabSize.Width;
				rect.Y -= DrawObj.GrabSize.Height;
				rect.Width += DrawObj.GrabSize.Width * 2;
				rect.Height += DrawObj.GrabSize.Height * 2;
			}
			rect.Inflate(1, 1);
			Invalidate(rect);
		}

		void OnDraw(Graphics g)
		{
			DrawDoc document = Document;
			// The grid is painted first so the document's objects draw over it.
			DrawGrid(g);
			document.Draw(g, this);
		}

		public void DrawGrid(Graphics g)
		{
			if (m_bGrid)
				ControlPaint.DrawGrid(g, new Rectangle(0, 0, 1000, 1000), 
					new Size(GridPixels.width, GridPixels.height), Color.White);
		}
		
		public bool IsSelected(DrawObj obj)
		{
			return (m_selection.IndexOf(obj) >= 0);
		}

		public void ClientToDoc(Point point)
		{
		}

		public void ClientToDoc(Rectangle rect)
		{
		}

		public void DocToClient(Point point)
		{
		}

		public void DocToClient(Rectangle rect)
		{
		}

		/// <summary>
		/// Without bAdd, the old selection is invalidated before it is cleared, so its handles
		/// disappear on the next paint. A null obj clears the selection and the property grid, but
		/// selects nothing.
		/// </summary>
		public void Select(DrawObj obj, bool bAdd)
		{
			m_propertyGrid.SelectedObject = obj;

			if (!bAdd)
			{
				UpdateSelection();
				m_selection.Clear();
			}

			if (obj == null || IsSelected(obj))
				return;

			m_selection.Add(obj);
			InvalObj(obj);
		}

		void UpdateSelection()
		{
			foreach (DrawObj obj in m_selection)
				InvalObj(obj);
		}

		/// <summary>
		/// Adds every intersecting document object to the current selection.
		/// </summary>
		public void SelectWithinRect(Rectangle rect, bool bAdd)
		{
			ClientToDoc(rect);
			foreach(DrawObj obj in Document.m_objects)
				if (obj.Intersects(rect))
					Select(obj, true);
		}

		public void Deselect(DrawObj obj)
		{
			m_selection.Remove(obj);
			m_propertyGrid.SelectedObject = null;
		}

		public void CloneSelection()
		{
			foreach (DrawObj _obj in m_selection)
			{
				_obj.Clone(_obj.m_document);
			}
		}

		void OnLButtonDown(MouseButtons nFlags, Point point)
		{
			if (!m_bActive)
				return;

			DrawTool tool = DrawTool.CurrentTool;

			if (tool != null)
				tool.OnLButtonDown(this, nFlags, point);
		}

		void OnLButtonUp(MouseButtons nFlags, Point point)
		{
			if (!m_bActive)
				return;

			DrawTool tool = DrawTool.CurrentTool;
			if (tool != null)
				tool.OnLButtonUp(this, nFlags, point);
		}

		void OnMouseMove(MouseButtons nFlags, Point point)
		{
			if (!m_bActive)
				return;
			
			DrawTool tool = DrawTool.CurrentTool;
			if (tool != null)
				tool.OnMouseMove(this, nFlags, point);
		}

		void OnLButtonDblClk(MouseButtons nFlags, Point point)
		{
			if (!m_bActive)
				return;

			DrawTool tool = DrawTool.CurrentTool;
			if (tool != null)
				tool.OnLButtonDblClk(this, nFlags, point);
		}

		void OnDrawSelect()
		{
			DrawTool.CurrentTool = null;
		}

		/// <summary>
		/// Invalidate(true) also covers child controls, and Update paints at once instead of
		/// waiting for the next message loop pass.
		/// </summary>
		public void DeleteSelection()
		{
			foreach (DrawObj _obj in m_selection)
			{
				m_Document.Remove(_obj);
			}
			m_selection.Clear();

			m_propertyGrid.SelectedObject = null;
			Invalidate(true);
			Update();
		}

		void OnDrawRoundRect()
		{
			DrawTool.CurrentTool = new RectTool();	
		}

		void OnDrawRect()
		{
			DrawTool.CurrentTool = new RectTool();
		}

		void OnDrawLine()
		{
			DrawTool.CurrentTool = new RectTool();
		}
		private void InitializeComponent()
		{
			this.Name = "DrawView";
			this.Size = new System.Drawing.Size(408, 320);
			this.Load += new System.EventHandler(this.DrawView_Load);
			this.Enter += new System.EventHandler(this.Control_Enter);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Control_MouseUp);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Control_Paint);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DrawView_KeyDown);
			this.Leave += new System.EventHandler(this.Control_Leave);
			this.DoubleClick += new System.EventHandler(this.Control_DoubleClick);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Control_MouseMove);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);

		}

		void OnDrawEllipse()
		{
		}

		/// <summary>
		/// The pressed button is passed as the flags, so any mouse button reaches the tool's
		/// OnLButtonDown.
		/// </summary>
		private void Control_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (!m_bActive)
				return;

			DrawTool tool = DrawTool.CurrentTool;
			if (tool != null)
				tool.OnLButtonDown(this, e.Button, new Point(e.X, e.Y));
		}

		private void Control_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (!m_bActive)
				return;
			
			DrawTool tool = DrawTool.CurrentTool;
			if (tool != null)
				tool.OnMouseMove(this, e.Button, new Point(e.X, e.Y));
		}

		private void Control_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (!m_bActive)
				return;

			DrawTool tool = DrawTool.CurrentTool;
			if (tool != null)
				tool.OnLButtonUp(this, e.Button, new Point(e.X, e.Y));
		}

		private void Control_DoubleClick(object sender, System.EventArgs e)
		{
		}

		private void Control_Enter(object sender, System.EventArgs e)
		{
			m_bActive = true;
		}

		private void Control_Leave(object sender, System.EventArgs e)
		{
			m_bActive = false;
		}

		private void Control_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			OnDraw(e.Graphics);
		}

		private void DrawView_Load(object sender, System.EventArgs e)
		{
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			DrawTool.CurrentTool = new RectTool();
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			DrawTool.CurrentTool = new RectTool(Shape.ellipse);
		}

		/// <summary>
		/// Every key is marked handled. A key other than Delete or an arrow leaves px and py at
		/// zero, so the offsets and resizes below move nothing. Without modifiers the selection
		/// moves one grid cell; with Ctrl it moves one pixel; with Shift it resizes by one cell;
		/// with Ctrl and Shift it resizes by one pixel.
		/// </summary>
		private void DrawView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			int px = 0, py = 0;

			e.Handled = true;
			if (e.KeyCode == Keys.Delete)
			{
				DeleteSelection();			
				return;
			}
			
			switch(e.KeyCode)
			{
				case Keys.Up:
					px = 0; py = -1;
					break;
				case Keys.Down:
					px = 0; py = 1;
					break;
				case Keys.Left:
					px = -1; py = 0;
					break;
				case Keys.Right:
					px = 1; py = 0;
					break;
			}

			// Alt snaps first. Alt without Ctrl or Shift also moves the selection by one cell in
			// the following block.
			if (e.Alt)
			{
				foreach (DrawObj obj in m_selection)
				{
					FixGrid(obj);
				}
			}
			if (!e.Control && !e.Shift)
			{
				foreach (DrawObj obj in m_selection)
				{
					obj.Offset(px * GridPixels.width, py * GridPixels.height, this);
				}
			}
			else if (e.Control && !e.Shift)
			{
				foreach (DrawObj obj in m_selection)
					obj.Offset(px, py, this);
			}
			if (e.Shift && !e.Control)
			{
				foreach (DrawObj obj in m_selection)
					obj.Resize(px * GridPixels.width, py * GridPixels.height, this);
			}
			else if (e.Shift && e.Control)
			{
				foreach (DrawObj obj in m_selection)
					obj.Resize(px, py, this);
			}
		}

		/// <summary>
		/// Rounds position and then size to the nearest grid multiple. With a width of 8, a left of
		/// 13 gives (13+4)/8*8 = 16, so the object moves by 3. A width of 11 gives 15/8*8 = 8, so
		/// it shrinks by 3. Size is read after the offset, so both steps use current values.
		/// </summary>
		void FixGrid(DrawObj obj)
		{
			int left = (obj.m_position.Left + GridPixels.width/2)/GridPixels.width*GridPixels.width;
			int top = (obj.m_position.Top + GridPixels.height/2)/GridPixels.height*GridPixels.height;
			obj.Offset(left - obj.m_position.Left, top - obj.m_position.Top, this);

			int width = (obj.m_position.Width + GridPixels.width/2)/GridPixels.width*GridPixels.width;
			int height = (obj.m_position.Height + GridPixels.height/2)/GridPixels.height*GridPixels.height;
			obj.Resize(width - obj.m_position.Width, height - obj.m_position.Height, this);
		}
	}
}
