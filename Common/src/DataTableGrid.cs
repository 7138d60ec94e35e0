using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Common
{
	/// <summary> 
	/// DataTableGrid 绑定控件
	/// </summary>
	public class DataTableGrid : System.Windows.Forms.DataGrid
	{
		private System.Data.DataView m_DataView;
		private System.Windows.Forms.DataGridTableStyle m_TableStyle;
		private int m_nLastRow=-1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DataTableGrid()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            // 
            // DataTableGrid
            // 
            this.Name = "DataTableGrid";
            this.Size = new System.Drawing.Size(232, 208);

		}
		#endregion

		public void OnEnter()
		{
			OnEnter(null);
		}

		public void OnLeave()
		{
			OnLeave(null);
		}

		protected override void OnEnter(EventArgs e)
		{
			Tag = true;
			// Tag records whether the grid holds focus: true on enter, false on leave.
			// The current row can be past the end after the list lost rows (Mono does not move it back).
			if(CurrentRowIndex>=0 && m_DataView!=null && CurrentRowIndex<m_DataView.Count)
			{
				Select(CurrentRowIndex);
				Rectangle rc=GetCurrentCellBounds();
				// Widen the current cell's bounds to span the whole row so the full row repaints
				// with the highlight.
				rc.X=0;rc.Width=10000;
				Invalidate(rc,true);
			}
		}

		protected override void OnLeave(EventArgs e)
		{
			Tag = false;
			if(CurrentRowIndex>=0 && m_DataView!=null && CurrentRowIndex<m_DataView.Count)
			{
				// Clear the row highlight on leave so it only shows while the grid has focus.
				UnSelect(CurrentRowIndex);
				Rectangle rc=GetCurrentCellBounds();
				rc.X=0;rc.Width=10000;
				Invalidate(rc,true);
			}
		}
		protected override void OnCurrentCellChanged(EventArgs e)
		{
			base.OnCurrentCellChanged(e);
			try
			{
				// Check against the view's count because rows may have been removed since the last
				// selection.
				if(m_nLastRow>=0 && m_nLastRow<m_DataView.Count)
					UnSelect(m_nLastRow);
				m_nLastRow=CurrentRowIndex;
				Select(CurrentRowIndex);
			}
			catch {}// CurrentRowIndex may = -1
		}

		public int LastRow
		{
			get {return m_nLastRow;}
			set {m_nLastRow=value;}
		}

		public new System.Data.DataView DataSource
		{
			get 
			{
				return m_DataView;
			}
			set 
			{ 
				// Before the binding, so that it runs before the grid's own handler (see below).
				if(value!=m_DataView && value!=null)
				{
					if(m_DataView!=null)
						m_DataView.ListChanged-=new ListChangedEventHandler(DataView_ListChanged);
					value.ListChanged+=new ListChangedEventHandler(DataView_ListChanged);
				}
				m_DataView=value;
				// A null view is stored but not bound, so the previous binding stays on the base
				// grid.
				if(value==null)
					return;
				// A table style is built only once; later views reuse the first style, which maps
				// by table name.
				if(TableStyle==null)
					TableStyle=CreateDataGridTableStyle(m_DataView.Table);
				
				//*disable the edit
				m_DataView.AllowEdit=false;
				m_DataView.AllowNew=false;
				// Bind only after editing and new rows are disabled so the grid never shows an add
				// row.
				base.DataSource=m_DataView;
			}
		}

		private static System.Windows.Forms.DataGridTableStyle CreateDataGridTableStyle(System.Data.DataTable dt)
		{
			System.Windows.Forms.DataGridTableStyle TableStyle = new System.Windows.Forms.DataGridTableStyle();
			TableStyle.MappingName=dt.TableName;
			//*generate columns by DataColumn
			foreach(System.Data.DataColumn dc in dt.Columns)
			{
				System.Windows.Forms.DataGridColumnStyle cst;
				if(dc.DataType==typeof(Boolean))
					cst=new System.Windows.Forms.DataGridBoolColumn();
				else if (dc.DataType == typeof(DateTime))
				{
					cst = new DataGridColumnLabelStyle();
					((DataGridColumnLabelStyle)cst).FormatString = "yyyy-MM-dd";
				}
				else
					cst=new DataGridColumnLabelStyle();
				
				cst.MappingName=dc.ColumnName;
				// A width of -1 leaves the column at the grid's default width.
				cst.Width=-1;
				cst.NullText="";
				cst.HeaderText=dc.ColumnName;
				
				// Only Decimal and Int32 are right-aligned; other numeric types stay left.
				if(dc.DataType==typeof(System.Decimal) || dc.DataType==typeof(System.Int32))
					cst.Alignment=System.Windows.Forms.HorizontalAlignment.Right;
				TableStyle.GridColumnStyles.Add(cst);
			}
			return TableStyle;
		}

		public System.Windows.Forms.DataGridTableStyle TableStyle
		{
			get 
			{
				return m_TableStyle;
			}
			set
			{
				m_TableStyle=value;
				if(value==null)
					return;
				// Clear first so the grid never holds more than one table style.
				this.TableStyles.Clear();
				this.TableStyles.Add(m_TableStyle);
			}
		}

		// Mono's DataGrid does not take in the rows its list got before the grid had a handle
		// (a form filled before it is shown): the list is bound again when the handle is made.
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			if(m_DataView==null)
				return;
			base.DataSource=null;
			base.DataSource=m_DataView;
		}

		// Mono's DataGrid moves to the first row of an empty list before it takes the row in: that
		// fails half way, and from then on the grid refuses every current row. The list is bound
		// again first, with the row in it.
		private void DataView_ListChanged(object sender, ListChangedEventArgs e)
		{
			if(sender==m_DataView && e.ListChangedType==ListChangedType.ItemAdded && m_DataView.Count==1 && IsHandleCreated)
			{
				base.DataSource=null;
				base.DataSource=m_DataView;
			}
		}
		protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
		{
			// Enter is the forms' own (their KeyDown handlers open the row): Mono's DataGrid would
			// take it as a move to the next row.
			if(keyData==System.Windows.Forms.Keys.Enter)
				return false;
			try
			{
				return base.ProcessDialogKey(keyData);
			}
			catch
			{
				// Exceptions thrown while handling navigation keys are swallowed and the key is
				// reported as handled.
				return true;
			}
		}
	}
}
