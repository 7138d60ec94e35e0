/*
 * A read-only DataGrid bound to a DataTable. Setting DataTable builds one table style, with a
 * check-box column for each bool column and a label-style column for every other column, and then
 * binds the table's default view with delete, edit and add switched off. DataView reads that
 * binding back.
 */
namespace XControls
{
	using System.Data;
	using System.Windows.Forms;
	public class DataViewGrid : DataGrid
	{
		DataTable m_DataTable;
		private System.ComponentModel.Container components = null;
		public DataViewGrid()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.BackgroundColor = System.Drawing.SystemColors.Window;
			this.CaptionVisible = false;
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}

		public DataTable DataTable
		{
			get{return m_DataTable;}
			set
			{
				// A null value is ignored, so the previous table, style and binding stay in place.
				if(value == null) return;
				m_DataTable = value;
				DataGridTableStyle gts = new DataGridTableStyle();
				DataGridColumnStyle cs;
				
				foreach(DataColumn col in m_DataTable.Columns)
				{
					if(col.DataType == typeof(bool))
						cs = new DataGridBoolColumn();
					else
						cs = new Common.DataGridColumnLabelStyle();
					cs.MappingName = col.ColumnName;
					cs.HeaderText = col.ColumnName;
					gts.GridColumnStyles.Add(cs);
				}
				gts.MappingName = m_DataTable.TableName;
				
				// Clearing first leaves only the style for the new table in use.
				this.TableStyles.Clear();
				this.TableStyles.Add(gts);
				
				DataView source = m_DataTable.DefaultView;
				// These flags change the table's shared DefaultView, so any other binding to that
				// same view becomes read-only too.
				source.AllowDelete = false;
				source.AllowEdit = false;
				source.AllowNew = false;
				
				this.SetDataBinding(source, null);
			}
		}
		public DataView DataView
		{
			get
			{
				// The type check is exact, so a binding to a DataView subclass returns null.
				if(this.DataSource != null && this.DataSource.GetType() == typeof(DataView))
					return (DataView)this.DataSource;
				return null;
			}
		}
	}
}
