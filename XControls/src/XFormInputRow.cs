/*
 * Runs a modal dialog for entering or editing one detail row. It gathers its IXControl children by
 * name into a table, exposes their values as a Hashtable, and on OK checks required fields before
 * handing the values to the detail grid as an added, new or edited row. When wired through
 * SetArticleCalc, it loads unit and price data for the chosen article into the nested Unit helper,
 * fills the unit combo box, and keeps the price, quantity and amount boxes in step. Init builds
 * the name table, so GetValue, SetValue and Values depend on it; DetailGrid must be set before an
 * OK close.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;

namespace XControls
{
	public class XFormInputRow : System.Windows.Forms.Form
	{
		protected XFormBase  m_ProofForm  ;
		protected XDetailGrid    m_DetailGrid;
		/// <summary>
		/// Together with m_bIsNewRow, this chooses in CloseForm between AddRowValues, NewRowValues
		/// and EditRowValues on m_DetailGrid; OnSource takes precedence when both are set.
		/// </summary>
		private   bool       m_bOnSource  ;
		private   bool       m_bIsNewRow  ;
		private   bool       m_bIsEdit    ;
		private   int        m_nDesRowIndex;

		private System.Windows.Forms.Panel panel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private XLabel 源行号;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Maps each direct child that implements IXControl by its Name; SetColumnControls builds
		/// it once and never rebuilds it.
		/// </summary>
		protected Hashtable m_ColumnControls;
		/// <summary>
		/// Key into m_ColumnControls for the control that SelectQuantityBox focuses after a failed
		/// save.
		/// </summary>
		private String m_sQuantity;

		/// <summary>
		/// Caches the unit and price rows for one article, keyed by price type and level, and fills
		/// in missing prices from other levels of the same price type.
		/// </summary>
		private class Unit
		{
			private string    m_sName     ;
			private string    m_sType     ;
			private DataTable m_DataTable = new DataTable("价格信息");
			/// <summary>
			/// Level whose unit name SetUnit selects by default.
			/// </summary>
			private int       m_nClass = 2 ;

			public Unit()
			{
				Init();
			}

			public void Init()
			{
				DataColumn col01 = m_DataTable.Columns.Add("价目", typeof(string));
				DataColumn col02 = m_DataTable.Columns.Add("编号", typeof(int));
				// Price type plus level form the key, so a second row with the same pair would be
				// rejected by Rows.Add.
				m_DataTable.PrimaryKey = new DataColumn[] {col01, col02 };
				m_DataTable.Columns.Add("名称", typeof(string));
				m_DataTable.Columns.Add("价格", typeof(decimal));
				m_DataTable.Columns.Add("换算率", typeof(decimal));
				m_DataTable.Columns.Add("绝对换算率", typeof(decimal));
				
				// The fill-in loop in SetUnitPrice walks DefaultView and relies on this sort
				// keeping each price type contiguous and ordered by level.
				m_DataTable.DefaultView.Sort = "价目, 编号 ASC";
			}

			public void SetUnitClass(int nUnitClass)
			{
				m_nClass = nUnitClass;
			}

			/// <summary>
			/// Rebuilds the combo box and table from scratch; if no row has level m_nClass, the box
			/// is left on an empty name.
			/// </summary>
			public void SetUnit( XComboBox unitBox, string sArticleNo)
			{
				unitBox.ComboBox.Items.Clear();

				m_sName = "";
				m_DataTable.Clear();
				SetUnitPrice(unitBox, sArticleNo);

				unitBox.Value = m_sName;
				unitBox.SelectedItem = m_sName;
			}

			public void SetUnitPrice( XComboBox unitBox, string sArticleNo)
			{
				string sResponse;

				// On a null result, returns leaving the table and items cleared by SetUnit.
				DataSet dsUnit = Common.Global.Request.QueryList("商品单位价格查询", out sResponse, sArticleNo, Common.Global.LogDateString);
				if( dsUnit == null)
					return;

				int    nLastClass   = 0;
				string sLastName = "";

				for( int t=0; t<dsUnit.Tables[0].Rows.Count; t++)
				{
					DataRow rowOrg = dsUnit.Tables[0].Rows[t];
					DataRow row    = m_DataTable.NewRow();
					// A missing price type is stored as an empty string, so the ToString
					// comparisons below group such rows together.
					if( rowOrg["价目"] == DBNull.Value)
						row["价目"] = "";
					else
						row["价目"] = rowOrg["价目"];
					row["编号"]    = rowOrg["量级"];
					string sName   = rowOrg["名称"].ToString();
					row["名称"]   = sName;						
					row["换算率"] = rowOrg["相对换算率"];						
					row["绝对换算率"] = rowOrg["绝对换算率"];
					row["价格"] = rowOrg["单价"];
					m_sType = rowOrg["类型"].ToString();
					m_DataTable.Rows.Add( row);

					try
					{
						// Adds a name only when both level and name differ from the previous added
						// entry, so for rows (A,1,box),(B,1,box) only the first adds "box"; errors
						// from the cast are swallowed here.
						if( (int)rowOrg["量级"] != nLastClass && sName != sLastName)
						{
							unitBox.ComboBox.Items.Add( sName);
							nLastClass = (int)rowOrg["量级"];
							sLastName = sName;
						}
					}
					catch{}

					// If several rows sit at the default level, the last one read supplies the
					// default name.
					if( (int)rowOrg["量级"] == m_nClass)
						m_sName = sName;
				}

				// For each unpriced row in sorted order, searches first toward lower levels and
				// then toward higher ones within the same price type, and takes the first priced
				// row found; price = found price × own absolute rate ÷ found absolute rate, e.g.
				// found price 3 at rate 1 and own rate 12 give 36. If nothing is found, the price
				// is 0.
				for( int t=0; t<m_DataTable.Rows.Count; t++)
				{
					DataRow row=m_DataTable.DefaultView[t].Row;
					if( row["价格"] == DBNull.Value)
					{
						decimal dPrice = 0;
						decimal dRate = (decimal)row["绝对换算率"];
						
						int nSearch = t;

						int nMove = -1; //搜索方向
						while( true)
						{
							// On reaching the top of the view, the downward search is done (row 0
							// was already checked), so it restarts upward from t.
							if( nSearch == 0)
							{
								nSearch = t;
								nMove = 1;
								dRate = (decimal)row["绝对换算率"];
							}

							// The end of the view ends the upward search.
							if( nSearch == m_DataTable.Rows.Count - 1 && nMove == 1)
								break;

							nSearch += nMove;
							DataRow searchRow=m_DataTable.DefaultView[nSearch].Row;
							// Crossing into another price type turns a downward search upward, and
							// ends an upward one.
							if( searchRow["价目"].ToString() != row["价目"].ToString())
							{
								if( nMove == 1)
									break;

								nMove = 1;
								nSearch = t;
								dRate = (decimal)row["绝对换算率"];
								continue;
							}

							if( searchRow["价格"] != DBNull.Value)
							{
								dRate = dRate / (decimal)searchRow["绝对换算率"];
								dPrice = (decimal)searchRow["价格"] * dRate;
								break;
							}
						}
						row["价格"] = dPrice;
					}
				}

				// After the fill-in, no price is DBNull, which the casts in GetUnitPrice depend
				// on.
				m_DataTable.AcceptChanges();
			}

			/// <summary>
			/// Linear scan by price type and unit name; blank input or no match gives 0.
			/// </summary>
			public decimal GetUnitPrice(string sPriceType, string sUnit)
			{
				if( sUnit == "") return 0;
				if( sPriceType == "") return 0;

				for( int t=0; t<m_DataTable.Rows.Count; t++)
				{
					DataRow row=m_DataTable.Rows[t];
					if( row["价目"].ToString() == sPriceType
						&& row["名称"].ToString() == sUnit)
						return (decimal)row["价格"];
				}
				return 0;
			}

			/// <summary>
			/// Returns the absolute rate of the first row with that name, or 1 when none matches.
			/// </summary>
			public decimal GetUnitRate(string sUnit)
			{
				for( int t=0; t<m_DataTable.Rows.Count; t++)
				{
					DataRow row=m_DataTable.Rows[t];
					if( row["名称"].ToString() == sUnit)
						return (decimal)row["绝对换算率"];
				}
				return 1;
			}

			/// <summary>
			/// Taken from the last row read and not cleared by SetUnit, so it keeps the previous
			/// article's value when the query returns nothing.
			/// </summary>
			public string Type
			{
				get{ return m_sType; }
			}
		}


		private Unit         m_Unit;
		private XFoundation  m_Article;
		private XComboBox    m_UnitComboBox;
		private XNumberBox   m_PriceBox;
		private XNumberBox   m_QuantityBox;
		private XNumberBox   m_AmountBox;
		/// <summary>
		/// Set while AmountChanged writes the price, so that PriceChanged and QuantityChanged do
		/// not recompute the amount from it.
		/// </summary>
		private bool         m_KillChangedEvent = false;

		public XFormInputRow()
		{
			//
			// Windows 窗体设计器支持所必需的
			InitializeComponent();
		}

		/// <summary>
		/// SetColumnControls builds its table only once, so this label must be added before Init
		/// for it to be found by name.
		/// </summary>
		public void AddOrgProofNo()
		{
			XLabel orgLabel = new XLabel();
			orgLabel.Name = "源单编号";
			orgLabel.Visible = false;
			Controls.Add( orgLabel);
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

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.btnOK = new System.Windows.Forms.Button();
			this.panel = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.源行号 = new XControls.XLabel();
			this.panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(88, 8);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(64, 24);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "确认";
			// 
			// panel
			// 
			this.panel.Controls.Add(this.btnCancel);
			this.panel.Controls.Add(this.btnOK);
			this.panel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel.Location = new System.Drawing.Point(0, 243);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(302, 40);
			this.panel.TabIndex = 10000;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(160, 8);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(64, 24);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "取消";
			// 
			// 源行号
			// 
			this.源行号.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.源行号.IsDataField = true;
			this.源行号.Location = new System.Drawing.Point(8, -24);
			this.源行号.Modified = false;
			this.源行号.MustFill = false;
			this.源行号.Name = "源行号";
			this.源行号.Size = new System.Drawing.Size(104, 24);
			this.源行号.SourceUri = "";
			this.源行号.TabIndex = 10001;
			this.源行号.Value = "";
			this.源行号.Visible = false;
			// 
			// XFormInputRow
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(302, 283);
			this.Controls.Add(this.panel);
			this.Controls.Add(this.源行号);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "XFormInputRow";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "明细输入";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.XFormInputRow_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);
			this.Load += new System.EventHandler(this.XFormInputRow_Load);
			this.panel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public void Init()
		{
			SetColumnControls();
		}

		/// <summary>
		/// Only direct children are scanned, so controls nested in panels are left out; two
		/// controls with the same Name would make Hashtable.Add throw.
		/// </summary>
		private void SetColumnControls()
		{
			if( m_ColumnControls != null) return;
			m_ColumnControls = new Hashtable(20);
			foreach( Control ctrl in Controls)
			{
				if( ctrl.GetType().GetInterface("IXControl") == null)
					continue;
				m_ColumnControls.Add( ctrl.Name, ctrl);
			}
		}

		private void XFormInputRow_Load(object sender, System.EventArgs e)
		{
			FirstTabStop();
			this.Text = "明细输入";
		}

		/// <summary>
		/// Returns null for an unknown name.
		/// </summary>
		public object GetValue( string sName)
		{
			IXControl xControl = (IXControl)m_ColumnControls[sName];
			if (xControl == null)
				return null;
			return xControl.Value;
		}

		public void SetValue( string sName, object objValue)
		{
			IXControl xControl = (IXControl)m_ColumnControls[sName];
			if (xControl == null)
				return;
			xControl.Value = objValue;
		}

		/// <summary>
		/// m_Unit exists only after SetArticleCalc; until then this returns 0.
		/// </summary>
		public decimal GetUnitPrice(string sPriceType, string sUnit)
		{
			if( m_Unit == null) return 0;
			return m_Unit.GetUnitPrice(sPriceType, sUnit);
		}
		
		public decimal GetUnitRate( string sUnit)
		{
			// Returns 0 without a Unit, whereas Unit.GetUnitRate returns 1 for an unknown name.
			if( m_Unit == null) return 0;
			return m_Unit.GetUnitRate(sUnit);
		}

		/// <summary>
		/// Scales a per-unit value from the old unit to the new one by newRate ÷ oldRate, with zero
		/// rates treated as 1; e.g. 3 per piece (rate 1) becomes 36 per box (rate 12). Needs
		/// m_Unit.
		/// </summary>
		public decimal GetChangeUnit( decimal dChangeUnit, string sOldUnit, string sNewUnit)
		{
			decimal dBasicUnit = m_Unit.GetUnitRate(sOldUnit);
			if( dBasicUnit == 0)
				dBasicUnit = 1;
			decimal dChangeTime = m_Unit.GetUnitRate(sNewUnit);
			if( dChangeTime == 0)
				dChangeTime = 1;

			dChangeUnit *= dChangeTime / dBasicUnit;
			return dChangeUnit;
		}

		private void SetUnit( XComboBox unitBox, string sArticleNo)
		{
			if( sArticleNo.Trim() == "")
				return;

			m_Unit.SetUnit( unitBox, sArticleNo);

			if( m_QuantityBox == null)
				return;
			// Packaging units force whole quantities; otherwise the global decimal count applies.
			m_QuantityBox.Decimals = Common.Global.QuantityDecimals;
			if( m_Unit.Type == "包装单位")
				m_QuantityBox.Decimals = 0;
		}

		public void SetUnitClass( int nUnitClass)
		{
			if( m_Unit == null)
				return;
			m_Unit.SetUnitClass(nUnitClass);
		}

		/// <summary>
		/// m_Unit is created first, even if article or unit is null; the three number boxes are
		/// wired only when all of them are given.
		/// </summary>
		protected void SetArticleCalc( XFoundation article, XComboBox unit, XNumberBox priceBox,
			XNumberBox quantityBox, XNumberBox amountBox)
		{
			m_Unit = new Unit();

			SetArticleUnit(article, unit);

			if( priceBox == null) return;
			if( quantityBox == null) return;
			if( amountBox == null) return;

			m_PriceBox = priceBox;
			m_PriceBox.Decimals = Common.Global.PriceDecimals;
			m_PriceBox.Changed += new ChangedDelegate(PriceChanged);
			m_PriceBox.Value = "";

			m_QuantityBox = quantityBox;
			m_QuantityBox.Decimals = Common.Global.QuantityDecimals;
			m_QuantityBox.Changed +=  new ChangedDelegate(QuantityChanged);
			m_QuantityBox.Value = "";

			m_AmountBox = amountBox;
			m_AmountBox.Decimals = Common.Global.AmountDecimals;
			m_AmountBox.Changed +=  new ChangedDelegate(AmountChanged);
			m_AmountBox.Value = "";
		}

		protected void SetArticleUnit( XFoundation article, XComboBox unit)
		{
			if( article == null) return;
			if( unit == null) return;

			m_Article = article;
			m_Article.Changed += new ChangedDelegate(ArticleChanged);
			m_UnitComboBox = unit;
		}

		/// <summary>
		/// Amount = price × quantity, written only when both boxes hold numbers.
		/// </summary>
		protected virtual void PriceChanged(IXControl ctrl)
		{
			if(m_KillChangedEvent)
				return;
			
			decimal dPrice    =  (decimal)m_PriceBox.Value;
			if( !m_PriceBox.IsNumber) return;
			decimal dQuantity =  (decimal)m_QuantityBox.Value;
			if( !m_QuantityBox.IsNumber) return;
			m_AmountBox.Value = dPrice * dQuantity;
		}

		protected virtual void QuantityChanged(IXControl ctrl)
		{
			if(m_KillChangedEvent)
				return;

			decimal dPrice    =  (decimal)m_PriceBox.Value;
			if( !m_PriceBox.IsNumber) return;
			decimal dQuantity =  (decimal)m_QuantityBox.Value;
			if( !m_QuantityBox.IsNumber) return;
			m_AmountBox.Value = dPrice * dQuantity;
		}

		/// <summary>
		/// Derives price = amount ÷ quantity, e.g. 100 ÷ 8 gives 12.5, with the guard flag raised
		/// so the write does not trigger a recomputation of the amount.
		/// </summary>
		protected virtual void AmountChanged(IXControl ctrl)
		{
			if(m_KillChangedEvent)
				return;
			m_KillChangedEvent = true;

			decimal dQuantity =  (decimal)m_QuantityBox.Value;
			if( dQuantity != 0 && m_QuantityBox.IsNumber)
				m_PriceBox.Value = (decimal)m_AmountBox.Value / dQuantity;

			m_KillChangedEvent = false;
		}
	
		/// <summary>
		/// Focuses the direct child with the lowest TabIndex that is a tab stop, ignoring the
		/// button panel.
		/// </summary>
		private void FirstTabStop()
		{
			Control ctrlFirst = null;
			int nTabIndex = Int32.MaxValue;
			foreach( Control ctrl in Controls)
			{
				if( ctrl == panel) continue;
				if(!ctrl.TabStop)
					continue;
				if ( ctrl.TabIndex < nTabIndex)
				{
					nTabIndex = ctrl.TabIndex;
					ctrlFirst = ctrl;
				}
			}

			if( ctrlFirst != null)
				ctrlFirst.Select();
		}

		/// <summary>
		/// Reloads units and prices for the new article value, then refreshes price and quantity.
		/// </summary>
		protected virtual void ArticleChanged(IXControl ctrl)
		{
			if( m_Article == null)
				return;
			SetUnit(m_UnitComboBox, m_Article.Value.ToString());
			SetPQA();
		}

		/// <summary>
		/// Writes GetPrice then GetQuantity into their boxes through ChangeValue; subclasses change
		/// what is written by overriding those two methods.
		/// </summary>
		private void SetPQA()
		{
			if( m_QuantityBox == null || m_PriceBox == null || m_AmountBox == null)
				return;

			m_PriceBox.ChangeValue(GetPrice());
		
			decimal dQuantity = (decimal)m_QuantityBox.Value;
			decimal dAmount = (decimal)m_AmountBox.Value;
			decimal dPrice  = (decimal)m_PriceBox.Value;
			
			m_QuantityBox.ChangeValue(GetQuantity());
						
			if( !m_AmountBox.IsNumber)
				return;
		}

		/// <summary>
		/// Defaults to the current price, or 0 when the box holds no number.
		/// </summary>
		virtual protected decimal GetPrice()
		{
			if( !m_PriceBox.IsNumber)
				return 0;
			return (decimal)m_PriceBox.Value;
		}

		/// <summary>
		/// Defaults to the current quantity, or 1 when the box holds no number.
		/// </summary>
		virtual protected decimal GetQuantity()
		{
			if( !m_QuantityBox.IsNumber)
				return 1;
			return (decimal)m_QuantityBox.Value;
		}

		#region 料件属性
		public bool OnSource
		{
			get{ return m_bOnSource;}
			set{ m_bOnSource = value;}
		}

		public bool IsNewRow
		{
			get{ return m_bIsNewRow;}
			set{ m_bIsNewRow = value;}
		}

		public bool IsEdit
		{
			get{ return m_bIsEdit;}
			set{ m_bIsEdit = value;}
		}

		public int DesRowIndex
		{
			get{ return m_nDesRowIndex;}
			set{ m_nDesRowIndex = value;}
		}

		/// <summary>
		/// Resets every direct IXControl child, not only those in the table, then refocuses the
		/// first field.
		/// </summary>
		private void ClearAll()
		{
			foreach( Control ctrl in Controls)
			{
				if( ctrl.GetType().GetInterface("IXControl") == null)
					continue;
				((IXControl)ctrl).Reset();
			}
			FirstTabStop();
		}

		/// <summary>
		/// Snapshot of name to value for every table control; null before Init.
		/// </summary>
		public Hashtable Values
		{
			get
			{
				if( m_ColumnControls == null) return null;
				Hashtable hashValues = new Hashtable(16);

				IXControl ctrl;
				foreach( String sName in m_ColumnControls.Keys)
				{
					ctrl = (IXControl)m_ColumnControls[sName];
					hashValues[sName] = ctrl.Value;
				}

				return hashValues;
			}
			set
			{
				if( m_ColumnControls == null) return;

				// Controls are cleared even when value is null, so assigning null blanks the form.
				ClearAll();
				if( value == null) return;

				// The article is written before and apart from the other fields and is skipped in
				// the loop; keys missing from the table read as null and leave their control at
				// its reset value.
				if( m_Article != null)
					m_Article.ChangeValue( value[((Control)m_Article).Name]);

				IXControl xControl;
				object objValue;
				foreach( string sName in m_ColumnControls.Keys)
				{
					xControl = (IXControl)m_ColumnControls[sName];
					if( xControl == m_Article) continue;
					objValue= value[sName];
					if( objValue == null)
						continue;
					xControl.Value = objValue;
				}

				MakeInputRowUserControl();
			}
		}

		/// <summary>
		/// Called after Values is loaded so a subclass can add its own controls.
		/// </summary>
		virtual public void MakeInputRowUserControl()
		{
			//在这里由子类添加用户控件
		}

		/// <summary>
		/// Returns the first data field that must be filled but is invalid; Hashtable order is not
		/// defined, so which of several invalid fields is reported can vary.
		/// </summary>
		private IXControl CheckInvalid()
		{
			if( m_ColumnControls == null) return null;
			
			IXControl xControl;
			foreach( string sName in m_ColumnControls.Keys)
			{
				xControl = (IXControl)m_ColumnControls[sName];
				if( xControl==null) continue;
				if( !xControl.IsDataField) continue;
				if( !xControl.MustFill) continue;
				if( xControl.IsValid) continue;
				return xControl;
			}
			return null;
		}

		private bool CheckAllXControls()
		{
			IXControl invalidControl = CheckInvalid();
			if( invalidControl != null)
			{
				MessageBox.Show( this, "“"+invalidControl.Name+"”中必须输入有效值。");
				invalidControl.Control.Select();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Only an OK close is checked and saved; Cancel or the window's close button leave without
		/// validation.
		/// </summary>
		private void Form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// 检查是否所有必需填写的控件都合法
			if( DialogResult != DialogResult.OK) return;

			CloseForm(sender, e);
		}

		/// <summary>
		/// Setting e.Cancel keeps the dialog open. A grid failure with an empty response keeps it
		/// open silently; otherwise the message is shown and the quantity box focused.
		/// </summary>
		public virtual void CloseForm(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if( !CheckAllXControls())
			{
				e.Cancel = true;
				return;
			}

			string sResponse;
			// 存储输入行的内容
			if( m_bOnSource)
				e.Cancel = !m_DetailGrid.AddRowValues( Values, out sResponse);
			else if( m_bIsNewRow)
				e.Cancel = !m_DetailGrid.NewRowValues( Values, out sResponse);
			else
				e.Cancel = !m_DetailGrid.EditRowValues( m_nDesRowIndex, Values, out sResponse);

			if( e.Cancel)
			{
				if( sResponse == null || sResponse == "")
					return;
				MessageBox.Show( this, sResponse, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				SelectQuantityBox();
			}
		}

		public string QuantityName
		{
			set{ m_sQuantity = value;}
		}

		/// <summary>
		/// Does nothing when the configured name is not in the table or does not name a Control.
		/// </summary>
		private void SelectQuantityBox()
		{
			Object o = m_ColumnControls[m_sQuantity];
			if( o == null) return;
			if( o.GetType().IsSubclassOf(typeof(Control)))
				((Control)o).Select();
		}

		/// <summary>
		/// KeyPreview lets the form see Enter first. Enter on an unmodified selector opens its
		/// selection form; otherwise focus moves on, backwards when Alt, Ctrl or Shift is held,
		/// e.g. Shift+Enter goes to the previous field.
		/// </summary>
		private void XFormInputRow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if( e.KeyCode != Keys.Enter) return;
			
			Type type = ActiveControl.GetType();
			if( type == typeof(XSelectorBase) || type.IsSubclassOf(typeof(XSelectorBase)) )
			{
				XSelectorBase ctrlSelector = (XSelectorBase)ActiveControl;
				if( !ctrlSelector.Modified)
				{
					ctrlSelector.FormSelect(false);
					return;
				}
			}
			
			this.SelectNextControl( ActiveControl, !e.Alt && !e.Control && !e.Shift, true, true, true);
		}

		/// <summary>
		/// Reads a field of the owning form; ProofForm must be set.
		/// </summary>
		public object GetMainValue(string sName)
		{
			return m_ProofForm.GetXControlValue( sName);
		}

		public IXControl GetMainXControl( string sName)
		{
			return m_ProofForm.GetXControl( sName);
		}

		#region Properties
		public XFormBase ProofForm
		{
			get{ return m_ProofForm; }
			set{ m_ProofForm = value; }
		}
		public XDetailGrid DetailGrid
		{
			get{ return m_DetailGrid; }
			set{ m_DetailGrid = value; }
		}
		#endregion
		#endregion

		/// <summary>
		/// Names not in the table are skipped.
		/// </summary>
		public void LockXControls( ArrayList arrControlNames)
		{
			IXControl xControl;
			foreach( string sName in arrControlNames)
			{
				xControl = (IXControl)m_ColumnControls[sName];
				if( xControl==null)
					continue;
				xControl.Locked = true;
			}
		}
	}
}
