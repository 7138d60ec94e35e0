/*
 * Builds a stock upper/lower limit document. The user first enters a warehouse and a count of
 * week, month or year periods, then picks a product class, and the grid gets one row for each
 * product directly in that class. For each product, ShowSourceForm reads the product's smallest
 * unit. It then derives suggested limits from past sales through PropTopLower and reads the
 * current limits for the entered warehouse through GetTopLower. PropTopLower walks back period by
 * period through CalcAverQuantity, which depends on the 统计基数 text set up in InitForm, and then
 * scales the result by purchase parameters from GetBuyParameter.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using XControls;
using Common;

namespace 库存单据
{
	public class Proof商品库存上下限单 : XControls.XFormProof
	{
		private XControls.XDetailGrid 明细;
		private XControls.XLabel 业务员名称;
		private System.Windows.Forms.Label label3;
		private XControls.XFoundation 业务员;
		private System.Windows.Forms.Label label2;
		private XControls.XComboBox 统计基数;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Number of consecutive periods, counted back from Global.LogDate, that the sales average
		/// covers.
		/// </summary>
		private XControls.XNumberBox 统计时间段;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label11;
		/// <summary>
		/// Its text is the warehouse passed to the current-limit query, and it must be non-empty
		/// before products can be picked.
		/// </summary>
		private XControls.XTextBox 货位;
		private System.ComponentModel.Container components = null;

		public Proof商品库存上下限单()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			this.明细.RowForm = new 库存单据.Proof商品库存上下限单行();
			this.业务员.RelatedItems.Add("名称",this.业务员名称);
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

		/// <summary>
		/// 不予许红冲
		/// </summary>
		protected override void RedBack()
		{
			// The base red-reversal is not called, so this override only shows a notice and
			// nothing is reversed.
			MessageBox.Show(this,"此单据不允许红冲!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);        
		}

		protected override void InitForm()
		{
			base.InitForm ();
			// Clearing first keeps the three choices from being added twice if the form is
			// initialized again; index 0 makes 周 the default, and GetBeginDate and
			// CalcTempAverQuantity switch on exactly these texts.
			this.统计基数.Items.Clear();
			this.统计基数.Items.Add("周");
			this.统计基数.Items.Add("月");
			this.统计基数.Items.Add("年");
			this.统计基数.SelectedIndex = 0;
		}

		/// <summary>
		/// Guards product selection: a zero period count would make the sales loop run no passes,
		/// and an empty warehouse would leave the current-limit lookup without a location.
		/// </summary>
		private bool JudgeConditions()
		{
			//统计时间段不能为0
			if((decimal)this.统计时间段.Value==0)
			{
				MessageBox.Show("请在统计时间段输入数字","提示");
				return false;
			}
			if(this.货位.Text=="")
			{
				MessageBox.Show("请输入仓库名称","提示");
				return false;
			}
			return true;
		}


        protected override void SelectMultiArticles()
        {
			if (!this.JudgeConditions()) return;
            this.ShowSourceForm();
        }

		private void ShowSourceForm()
		{

			FormFoundationClass fmClass = new FormFoundationClass("商品");
			if (fmClass.ShowDialog(this) != DialogResult.OK) return;
			// A dialog confirmed without a chosen class also ends here and leaves the grid
			// unchanged.
			if (fmClass.ClassNo == string.Empty || fmClass.ClassNo == null) return;

			DataView view = Foundation.GetView("商品",fmClass.ClassNo);
			DataTable resultTable = new DataTable();
			DataColumnCollection columns = resultTable.Columns;
			decimal curLower;
			decimal nCurTop;
			decimal nCurLower;
			string nArticleNo; 
			string nUnit;
			columns.AddRange(new DataColumn[] {
												  new DataColumn("编号",typeof(object))
												  ,new DataColumn("名称",typeof(object))
												  ,new DataColumn("规格",typeof(object))
												  ,new DataColumn("产地",typeof(object))
												  ,new DataColumn("单位",typeof(object))
												  ,new DataColumn("现上限",typeof(decimal))
												  ,new DataColumn("建议上限",typeof(decimal))
												  ,new DataColumn("现下限",typeof(decimal))
												  ,new DataColumn("建议下限",typeof(decimal))
												  ,new DataColumn("说明",typeof(object))
											  });
			foreach (DataRow row in view.Table.Rows)
			{
				// Only products whose 级别编号 equals the chosen class number are listed, not those of
				// its subclasses.
				if(row["级别编号"].ToString()!=fmClass.ClassNo)
				{
					continue;
				}
				nArticleNo=row["编号"].ToString();
				nUnit=GetArticleUnit(nArticleNo);
				this.PropTopLower(nArticleNo,nUnit,this.统计基数.Text,(decimal)this.统计时间段.Value,out nCurTop,out nCurLower);
				// The array is built left to right, so GetTopLower has already set curLower when
				// it is read two slots later; the values line up with the ten columns above, with
				// 说明 left blank.
				resultTable.Rows.Add(new object[] { 
													  row["编号"]
													  ,row["名称"]
													  ,row["规格"]
													  ,row["产地"]
													  ,nUnit
													  ,this.GetTopLower(row["编号"],nUnit,out curLower)
													  ,nCurTop
													  ,curLower
													  ,nCurLower
													  ,""});
			}
			this.明细.SetDataTableToDetails(resultTable);
		}

		//计算相应商品的建议库存上下限
		//输入  商品编号  单位  统计基数(七天,30天,365天)   统计时间段
		//输出 上下限
		private void PropTopLower(string sNo,string sUnit,string sType,decimal nCount,out decimal curTop,out decimal curLower)
		{
			curTop=0;
			curLower=0;

			decimal curAverQuantity=0;							//存放结果 平均每天的销售量之和;
			decimal curChangeRange = 0;						//存放结果 日均销量波动.
			decimal curNormalCg1 = 0;						//采购提前期.
			decimal curNormalCg2 = 0;						//采购周期.
			decimal curPeakCg3 = 0;							//旺季调整系数.
			decimal curOffPeakCg4 = 0;						//淡季调整系数.
			DateTime peakBeginData = Global.LogDate;		//旺季开始时间.
			DateTime peakEndData =Global.LogDate; 			//旺季结束时间.


			curAverQuantity=this.CalcAverQuantity(sNo,nCount,out curChangeRange);	//调用 计算平均值的函数
			this.GetBuyParameter(sNo,out curNormalCg1,out curNormalCg2,out curPeakCg3,out curOffPeakCg4,out peakBeginData,out peakEndData);		//查询该商品属性表中的参数
			// Example: a daily average of 10, an accumulated swing of 5 and a lead time of 2 give
			// a lower limit of (10+5)*2 = 30; with a cycle of 4 and a peak factor of 1.5, the
			// upper limit is 15*4*1.5 = 90.
			curLower = (curAverQuantity + curChangeRange) * curNormalCg1;
			// Both bounds are inclusive; when the parameter query yields nothing, both dates stay
			// Global.LogDate, so the peak branch runs, but every factor is then 0 and both limits
			// come out 0.
			if(Global.LogDate >= peakBeginData && Global.LogDate <= peakEndData)
			{
				curTop  = (curAverQuantity + curChangeRange)  * curNormalCg2 * curPeakCg3;
			}
			else
			{
				curTop  = (curAverQuantity + curChangeRange)  * curNormalCg2 * curOffPeakCg4;
			}
		}

		//查询商品属性表中的参数
		private void GetBuyParameter(string sNo,out decimal curCg1,out decimal curCg2,out decimal curCg3,out decimal curCg4,out DateTime Wj1,out DateTime Wj2)
		{
			curCg1 = 0;
			curCg2 = 0;
			curCg3 = 0;
			curCg4 = 0;
			Wj1 = Global.LogDate;
			Wj2 = Global.LogDate;
			
			string ERR;
			DataSet Table;
			Table=Global.Request.QueryList("商品采购参数查询",out ERR,sNo);
			if (Table==null)
			{
				return;
			}
			DataTable dt=Table.Tables[0];
			if(dt.Rows.Count<=0)
			{
				return;
			}
			DataRow rParameter=dt.Rows[0];

			// A DBNull or non-numeric field leaves it and the fields after it at their defaults;
			// only the first row is read.
			try
			{
				curCg1 = decimal.Parse(rParameter["采购提前期"].ToString());
				curCg2 = decimal.Parse(rParameter["采购周期"].ToString());
				curCg3 = decimal.Parse(rParameter["旺季调整系数"].ToString());
				curCg4 = decimal.Parse(rParameter["淡季调整系数"].ToString());
				Wj1 = DateTime.Parse(rParameter["旺季开始时间"].ToString());
				Wj2 = DateTime.Parse(rParameter["旺季结束时间"].ToString());
			}
			catch
			{
			}
		}

		//计算平均值的函数
		//入口 商品编号 统计时间段 统计基数
		//出口 相应时间段的 平均每天的销售量之和; 返回每(周 月 年)的日均销量波动
		private decimal CalcAverQuantity(string sNo,decimal nCount,out decimal curChangeRange)													
		{
			// Each pass moves one period back, queries sales between the new start and the
			// previous start, and turns them into a daily average. The return value is the mean of
			// these daily averages, while curChangeRange is the sum, not the mean, of absolute
			// differences between neighbouring periods.
			string ERR;
			decimal curNormalQuantity = 0;			//本次循环中的日均销量
			decimal curLastQuantity = 0;			//上次循环中的日均销量
			decimal curAverTotalQuantity = 0;		//平均每天的销售量之和;
			DateTime beginDate=Global.LogDate;
			DateTime dateBegin=Global.LogDate;		//这两个变量是 统计的时间段 统计的开始时间,日均销量的 日期
			curChangeRange = 0;						//表示每隔(周 月 年)的日均销量波动

			int i=1;
			for(;i<=nCount;i++)
			{
				dateBegin=this.GetBeginDate(beginDate);
				DataSet stockTable=Global.Request.QueryList("库存上下限日均销量查询",out ERR,sNo,dateBegin.ToString("yyyy-MM-dd"),beginDate.ToString("yyyy-MM-dd"));
				if (stockTable==null)
				{
					// Stops early on a missing or empty result and averages only the i-1 periods
					// already added.
					return this.CalcReturnQuantity(curAverTotalQuantity,i);
				}
				DataTable dt=stockTable.Tables[0];
				if(dt.Rows.Count<=0)
				{
					return this.CalcReturnQuantity(curAverTotalQuantity,i);
				}
				curNormalQuantity = this.CalcBaseAverQuantity(dt);								//调用 每(周 月 年)日均销量的计算函数
				//判断 if(循环次数大于等于2,将差值赋给curChangeRange,并计算累计的差值)
				curChangeRange = curChangeRange + this.CalcChangeRange(curLastQuantity, curNormalQuantity, i);
				beginDate = dateBegin;
				curLastQuantity = curNormalQuantity;

				//赋值回来的值的最后完成.
				curAverTotalQuantity=curAverTotalQuantity+curNormalQuantity;
			}
			// Example: 周 with a count of 3 and daily averages 10, 12 and 9 gives a total of 31,
			// returned as 31/3 ≈ 10.33, with curChangeRange = |10-12| + |12-9| = 5.
			return this.CalcReturnQuantity(curAverTotalQuantity,i);
		}

		/// <summary>
		/// i-1 is the number of completed periods; if the first pass already stopped, i is 1, the
		/// decimal division by zero throws and is swallowed, and the untouched total of 0 is
		/// returned.
		/// </summary>
		private decimal CalcReturnQuantity(decimal averTotalQuantity,int i)
		{
			try
			{
				averTotalQuantity=averTotalQuantity/(i-1);
			}
			catch
			{
			}
			return averTotalQuantity;
		}



		//求每(周月年)的日均销量的函数
		//入口 DataTable 
		//出口 每(周 月 年)日均销量
		private decimal CalcBaseAverQuantity(DataTable dt)
		{
			// Sums 零售数量 over every row after multiplying it by the rate the 商品绝对换算率 query returns
			// for that row's 商品ID and 单位, then divides by the period length in days.
			decimal curBaseAverQuantity = 0;		//存放每(周月年)日均销量
			decimal curArticleNumber = 0;
			string curUnit="";
			string curArticleID="";
			
			foreach (DataRow row in dt.Rows)
			{
				curArticleNumber = decimal.Parse(row["零售数量"].ToString());
				curUnit = row["单位"].ToString();
				curArticleID = row["商品ID"].ToString();
				curArticleNumber=curArticleNumber * this.GetUnitRate(curArticleID,curUnit);
				curBaseAverQuantity += curArticleNumber;
			}
			return this.CalcTempAverQuantity(curBaseAverQuantity);
		}

		//求平均值的变化幅度 
		//入口 相邻值
		//出口 平均值的变化幅度
		private decimal CalcChangeRange(decimal curQn, decimal curQnl, int i)
		{
			// Returns 0 for the first period, which has no predecessor; the caller passes the
			// previous and current daily averages.
			if(i<2)
			{
				return 0;
			}
			else
			{
				return Math.Abs(curQn - curQnl);
			}
		}
		//求绝对换算率
		//入口 商品编号  商品单位
		//出口 相对换算率的绝对值
		private decimal GetUnitRate(string sID,string sUnit)
		{
			string ERR;
			return Global.Request.QueryDecimal("商品绝对换算率",sID,sUnit,out ERR);
		}

		//按照统计基数求得相应的倍数
		//入口 统计得出的每天的平均值 
		//出口 按照统计基数求得相应的倍数
		private decimal CalcTempAverQuantity(decimal curQuantity)
		{
			// The divisors 7, 30 and 365 turn a period total into a daily figure; unrecognised
			// text falls back to a week.
			decimal curTimeBase=7;
			switch(this.统计基数.Text.ToString())
			{
					//从窗口上的统计基数按钮中取出来
				case "周":
					curTimeBase=7;
					break;

				case "月":
					curTimeBase=30;
					break;

				case "年":
					curTimeBase=365;
					break;

				default:
					curTimeBase=7;
					break;
			}
			return (curQuantity/curTimeBase);
		}

		//根据统计基数求日期
		//入口 开始日期
		//出口 开始日期
		private DateTime GetBeginDate(DateTime BeginDate)
		{
			// Steps back one week, one calendar month or one year; any other text is treated as a
			// week, matching CalcTempAverQuantity.
			switch(this.统计基数.Text.ToString())
			{
				case "周":
					return BeginDate.AddDays(-7);

				case "月":
					return BeginDate.AddMonths(-1);

				case "年":
					return BeginDate.AddYears(-1);

				default:
					return BeginDate.AddDays(-7);
			}
		}

		//编号-〉最小单位编号
		private string GetArticleUnit(object ArtilceNo)
		{
			// The returned unit is used both for the suggested limits and as the unit in the
			// current-limit query.
			string ERR;
			return Global.Request.QueryString("商品最小单位",ArtilceNo.ToString(),out ERR);
		}

		//上下限
		private decimal GetTopLower(object sNo,object sUnit,out decimal lower)
		{	
			// Only the first row is read; a missing DataSet, no rows or an unparseable field
			// yields 0 for that bound, and the two bounds are parsed separately so one bad value
			// does not zero the other.
			string ERR;
			DataSet stockTable=Global.Request.QueryList("商品库存上下限",out ERR,sNo.ToString(),sUnit.ToString(),this.货位.Text.ToString());
			if(stockTable==null)
			{
				lower=0;
				return 0;
			}			
			DataTable dt=stockTable.Tables[0];
			if(dt.Rows.Count<=0)
			{
				lower=0;
				return 0;
			}
			DataRow row=dt.Rows[0];
			try
			{
				lower=decimal.Parse(row["下限"].ToString());
			}
			catch
			{
				lower=0;
			}
			try
			{
				return decimal.Parse(row["上限"].ToString());
			}
			catch
			{
				return 0;
			}			
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Proof商品库存上下限单));
			this.明细 = new XControls.XDetailGrid();
			this.业务员名称 = new XControls.XLabel();
			this.label3 = new System.Windows.Forms.Label();
			this.业务员 = new XControls.XFoundation();
			this.label2 = new System.Windows.Forms.Label();
			this.统计基数 = new XControls.XComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.统计时间段 = new XControls.XNumberBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.货位 = new XControls.XTextBox();
			this.SuspendLayout();
			// 
			// 明细
			// 
			this.明细.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.明细.CanDelete = true;
			this.明细.CaseLeft = false;
			this.明细.IsCouple = false;
			this.明细.IsDataField = true;
			this.明细.Location = new System.Drawing.Point(0, 98);
			this.明细.Modified = false;
			this.明细.MustFill = true;
			this.明细.Name = "明细";
			this.明细.RedBack = false;
			this.明细.RelatedItems = ((System.Collections.Hashtable)(resources.GetObject("明细.RelatedItems")));
			this.明细.RowForm = null;
			this.明细.Size = new System.Drawing.Size(702, 268);
			this.明细.SourceUri = null;
			this.明细.SplitterPos = 41;
			this.明细.TabIndex = 10;
			this.明细.Value = null;
			// 
			// 业务员名称
			// 
			this.业务员名称.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.业务员名称.IsDataField = true;
			this.业务员名称.Location = new System.Drawing.Point(152, 72);
			this.业务员名称.Modified = false;
			this.业务员名称.MustFill = false;
			this.业务员名称.Name = "业务员名称";
			this.业务员名称.Size = new System.Drawing.Size(100, 21);
			this.业务员名称.SourceUri = "";
			this.业务员名称.TabIndex = 2;
			this.业务员名称.Value = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(15, 74);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(42, 14);
			this.label3.TabIndex = 0;
			this.label3.Text = "业务员";
			// 
			// 业务员
			// 
			this.业务员.BackColor = System.Drawing.SystemColors.Control;
			this.业务员.CanEdit = true;
			this.业务员.FoundationType = "职员";
			this.业务员.IsDataField = true;
			this.业务员.Location = new System.Drawing.Point(64, 72);
			this.业务员.Modified = true;
			this.业务员.MustFill = true;
			this.业务员.MustSelect = false;
			this.业务员.Name = "业务员";
			this.业务员.ReadOnly = false;
			this.业务员.SelectFilter = " 禁止 = \'N\'";
			this.业务员.Size = new System.Drawing.Size(88, 21);
			this.业务员.SourceUri = "";
			this.业务员.TabIndex = 1;
			this.业务员.Value = "";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(378, 74);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 14);
			this.label2.TabIndex = 5;
			this.label2.Text = "统计基数";
			// 
			// 统计基数
			// 
			this.统计基数.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.统计基数.IsDataField = true;
			this.统计基数.Location = new System.Drawing.Point(435, 72);
			this.统计基数.Modified = false;
			this.统计基数.MustFill = false;
			this.统计基数.Name = "统计基数";
			this.统计基数.ReadOnly = false;
			this.统计基数.SelectedIndex = -1;
			this.统计基数.SelectedItem = null;
			this.统计基数.Size = new System.Drawing.Size(74, 21);
			this.统计基数.SourceUri = "";
			this.统计基数.TabIndex = 6;
			this.统计基数.Value = "";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(513, 74);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(66, 14);
			this.label4.TabIndex = 7;
			this.label4.Text = "统计时间段";
			// 
			// 统计时间段
			// 
			this.统计时间段.Decimals = 0;
			this.统计时间段.IsDataField = true;
			this.统计时间段.IsNumber = true;
			this.统计时间段.Location = new System.Drawing.Point(581, 72);
			this.统计时间段.MaxLength = 32767;
			this.统计时间段.Modified = true;
			this.统计时间段.Multiline = false;
			this.统计时间段.MustFill = false;
			this.统计时间段.Name = "统计时间段";
			this.统计时间段.ReadOnly = false;
			this.统计时间段.Size = new System.Drawing.Size(53, 21);
			this.统计时间段.SourceUri = "";
			this.统计时间段.TabIndex = 8;
			this.统计时间段.Value = new decimal(new int[] {
															0,
															0,
															0,
															0});
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(637, 74);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(66, 14);
			this.label5.TabIndex = 9;
			this.label5.Text = "个统计基数";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(257, 74);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(29, 14);
			this.label11.TabIndex = 3;
			this.label11.Text = "仓库";
			// 
			// 货位
			// 
			this.货位.IsDataField = true;
			this.货位.Location = new System.Drawing.Point(291, 72);
			this.货位.MaxLength = 32767;
			this.货位.Modified = false;
			this.货位.Multiline = false;
			this.货位.MustFill = true;
			this.货位.Name = "货位";
			this.货位.ReadOnly = false;
			this.货位.Size = new System.Drawing.Size(88, 21);
			this.货位.SourceUri = "";
			this.货位.TabIndex = 4;
			this.货位.TabStop = false;
			this.货位.Value = "";
			// 
			// Proof商品库存上下限单
			// 
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ClientSize = new System.Drawing.Size(702, 397);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.货位,
																		  this.label11,
																		  this.label5,
																		  this.label4,
																		  this.label2,
																		  this.label3,
																		  this.统计时间段,
																		  this.统计基数,
																		  this.业务员名称,
																		  this.业务员,
																		  this.明细});
			this.MinimumSize = new System.Drawing.Size(680, 424);
			this.Name = "Proof商品库存上下限单";
			this.Text = "";
			this.ResumeLayout(false);

		}

		#endregion


	}
}
