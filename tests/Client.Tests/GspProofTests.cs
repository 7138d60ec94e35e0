using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Common;
using XControls;
using Xunit;
using static Client.Tests.ProofDriver;

namespace Client.Tests
{
	// The records of 台帐人事其它管理记录, 设备养护质量投诉管理记录 and GSP, each
	// from its desktop node through XDirProof and the form of its template's DLL/Class to the server
	// (account set i13test).
	[Collection(Program.Collection)]
	public class GspProofTests
	{
		const string Account = "i13test";
		// FormUnitEditor's five units: 粒 (支) and 盒 of 10
		static string Units(string sSmall)
		{
			return "<单位 名称='盒' 类型='包装单位'><项 名称='" + sSmall + "' 换算率='1'/><项 名称='" + sSmall + "' 换算率='1'/><项 名称='盒' 换算率='10'/><项 名称='盒' 换算率='1'/><项 名称='盒' 换算率='1'/></单位>";
		}

		static ProofDriver s_D;
		static ProofDriver D
		{
			get
			{
				if (s_D == null)
				{
					// The goods and the customer the pickers list, saved through the server calls
					// FormArticle and FormCustomer make.
					Program.CreateAccount(Account, "管理员", Account);
					Program.LogIn(Account, "管理员", Account);
					Add("商品", "<项 子类='' 编号='G01' 名称='阿莫西林胶囊' 通用名='阿莫西林' 规格='0.25g' 剂型='胶囊剂' 生产厂商='华北制药' 有效期='24' 默认单位='盒' 批准文号='H13'>" + Units("粒") + "</项>");
					Add("商品", "<项 子类='' 编号='G02' 名称='维生素C注射液' 通用名='维生素C' 规格='2ml' 剂型='注射剂' 生产厂商='天津药业' 有效期='36' 默认单位='盒' 批准文号='H14'>" + Units("支") + "</项>");
					Add("客商", "<项 子类='客商' 编号='K01' 名称='康民医药'/>");
					s_D = new ProofDriver(Account, new[] { "01 质管员", "02 保管员" },
						new[] { "P01 张三 质管部 01", "P02 李四 储运部 02" },
						new[] { "销售记录台账", "质量投诉记录", "出库复核单", "近效期药品催销表", "问题改进和措施跟踪记录", "药品销售分公司合同档案目录",
							"退货通知单", "退货通知单总店", "培训年度计划", "库外温湿度记录", "不合格品报损审批表", "库存药品质量养护记录", "片剂类药品质量养护记录", "注射剂类药品质量养护记录",
							"药品质量验收记录", "药品质量验收报告单", "化验原始记录", "质量信息反馈单", "药品质量信息反馈单", "药品质量复查通知单", "注射剂澄明度检查记录", "中药饮片装斗复核记录", "销后退回药品验收记录" });
				}
				s_D.LogIn();
				return s_D;
			}
		}

		static readonly string s_Run = DateTime.Now.ToString("HHmmss");

		// Stock on a shelf of this run, as an audited 报溢单 posts it to the 台账 库存: 10 盒 of each goods,
		// batch B1, expiring 2027-06-30.
		static string Stock()
		{
			string sShelf = "H" + s_Run;
			if (!s_Stocked)
				D.NewAudit("<项 名称='报溢单' 编号='' 日期='" + Global.LogDateString + "'><操作员 编号='P01' 名称='张三'/><明细 名称='明细'>"
					+ "<行 编号='G01' 单位='盒' 货位='" + sShelf + "' 批号='B1' 失效期='2027-06-30' 数量='10' 单价='2' 金额='20'/>"
					+ "<行 编号='G02' 单位='盒' 货位='" + sShelf + "' 批号='B1' 失效期='2027-06-30' 数量='10' 单价='3' 金额='30'/></明细></项>");
			s_Stocked = true;
			return sShelf;
		}
		static bool s_Stocked;

		// 2 盒 of G01 (batch B2, 24 months' shelf life) on shelf F<run> by a 报溢单, sold to K01 by a
		// 销售库房单 and issued by the 销售出库单 made after it; returns the latter's number.
		static string Issue()
		{
			string sRow = "<明细><行 行号='0' 编号='G01' 单位='盒' 货位='F" + s_Run + "' 批号='B2' 失效期='2027-03-31' ";
			D.NewAudit("<项 名称='报溢单' 编号='' 日期='" + Global.LogDateString + "'><操作员 编号='P01' 名称='张三'/>" + sRow + "数量='2' 单价='2' 金额='4'/></明细></项>");
			string sSale = "<项 名称='销售库房单' 编号='' 日期='" + Global.LogDateString + "' 价税合计='6'><商户 编号='K01' 名称=''/><业务员 编号='P02' 名称='李四'/>"
				+ "<操作员 编号='P01' 名称='张三'/>" + sRow + "税率='13' 单价='3' 折扣率='100' 含税单价='3' 数量='2' 金额='6' 货款='0' 税额='0'/></明细></项>";
			return D.Issue(sSale);
		}

		static bool Waiting(string sSourceNo)
		{
			D.RefreshList();
			return D.Waiting(sSourceNo);
		}

		/// <summary>
		/// A record made from its source: 新开单据 on the waiting source brings its rows; a double click
		/// on the one source row opens the row form on it (filled with row, its related columns checked);
		/// saved (F3) and audited (F8), the source no longer waits.
		/// </summary>
		static void FromSource(string[] path, string sSourceNo, string[] row, params string[] related)
		{
			D.Select(path);
			Assert.True(Waiting(sSourceNo));
			string sNo = null;
			D.NewFrom(sSourceNo,
				On(D.Form.GetType().Name, f =>
				{
					Assert.Single(Grid(f).SrcTable.Rows);
					SourceRow(f, 0);
					foreach (string s in related)
					{
						object value = Rows(f).Single()[s.Split('=')[0]];
						Assert.Equal(s.Split('=')[1], value is decimal ? ((decimal)value).ToString("0.##") : value.ToString());
					}
					Key(f, Keys.F3);
					Key(f, Keys.F8);
					sNo = (string)Program.Field(f, "m_sProofNo");
					f.Close();
				}),
				On(D.Form.GetType().Name + "行", r => { Fill(r, row); OK(r); }));
			Assert.Empty(D.Messages);
			Assert.Equal("审", D.Listed(sNo)["状态"]);
			Assert.Equal(sSourceNo, D.Listed(sNo)["源单编号"]);
			Assert.False(Waiting(sSourceNo));
			// reopened with its row (the source row number keys the rows)
			D.Open(sNo, On(D.Form.GetType().Name, f => { Assert.Single(Rows(f)); f.Close(); }));
		}

		static readonly string[] P004 = { "单据", "台帐人事其它管理记录" }, P011 = { "单据", "设备养护质量投诉管理记录" }, P021 = { "单据", "GSP" };
		static string[] Path(string[] folder, string sTitle) { return folder.Concat(new[] { sTitle }).ToArray(); }

		/// <summary>
		/// The jobs of a one-page record (no rows): 新开单据, 保存 (F3) refused while the required field
		/// sRequired is left empty, saved with a number from 自动编号 once it is filled, F2 and the next
		/// one; reopened with the same fields, 审核 (F8), 红冲 (F9) refused; 删除单据 refused for the
		/// audited one and done for the unaudited one.
		/// </summary>
		static void PageJobs(string[] path, string sPrefix, string[] header, string sRequired)
		{
			D.Select(path);
			string sForm = D.Form.GetType().Name, sNo = null, sNo2 = null, sRefused = null;
			D.New(
				On(sForm, f =>
				{
					Fill(f, header.Where(s => !s.StartsWith(sRequired + "=")).ToArray());
					Key(f, Keys.F3);
					Assert.Equal("", (string)Program.Field(f, "m_sProofNo"));
					Fill(f, header);
					Key(f, Keys.F3);
					sNo = (string)Program.Field(f, "m_sProofNo");
					Key(f, Keys.F2);
					Fill(f, header);
					Key(f, Keys.F3);
					sNo2 = (string)Program.Field(f, "m_sProofNo");
					f.Close();
				}),
				On("MessageBoxForm", m => { sRefused = (string)Program.Field(m, "msgbox_text"); m.DialogResult = DialogResult.OK; }));
			Assert.Matches("^" + sPrefix + Global.LogDate.ToString("yyMM") + "[0-9]{4}$", sNo);
			Assert.NotEqual(sNo, sNo2);
			Assert.Equal("“" + sRequired + "”中必须输入有效值。", sRefused);
			D.ListDate(Global.LogDate.AddDays(-1));
			Assert.Null(D.Listed(sNo));
			D.ListDate(Global.LogDate);
			Assert.Equal("普", D.Listed(sNo)["状态"]);

			D.Open(sNo,
				On(sForm, f =>
				{
					foreach (string s in header)
					{
						string sValue = ((IXControl)Program.Field(f, s.Split('=')[0])).Value.ToString();
						decimal d;
						Assert.Equal(s.Split('=')[1].TrimStart('@'), decimal.TryParse(sValue, out d) ? d.ToString("0.##") : sValue);
					}
					Key(f, Keys.F8);
					Assert.Equal("审", Program.Field(f, "m_State").ToString());
					Assert.True(((XFormBase)f).Locked);
					Key(f, Keys.F9);
					f.Close();
				}),
				Answer(DialogResult.OK));
			Assert.Equal("此单据不允许红冲!", D.Messages.Last());
			Assert.Equal("审", D.Listed(sNo)["状态"]);
			D.Delete(sNo);
			Assert.Equal(new[] { "此单据不能删除." }, D.Messages);
			D.Delete(sNo2);
			Assert.Null(D.Listed(sNo2));
		}

		#region 004 台帐人事其它管理记录
		[Fact]
		public void 销售记录台账()
		{
			D.RecordJobs(Path(P004, "销售记录台账"), "XSTZ", new[] { "品名=@G01", "生产厂商=华北制药" },
				new[] { "购货单位=@K01", "批号=B2401", "单位=盒", "数量=5", "销售员=@P02" }, "行.购货单位",
				"购货单位名称=康民医药", "销售员名称=李四");
		}

		[Fact]
		public void 质量投诉记录()
		{
			PageJobs(Path(P004, "质量投诉记录"), "ZLTS", new[] { "投诉者=王五", "地址=北京路1号", "电话号码=12345", "名称=@G01", "数量=2盒", "涉及的数量=2",
				"投诉内容=破损", "调查情况=属实", "质管科意见=退换", "质管部意见=同意", "处理结果=已换", "登记人=@P01", "调查人=@P01", "部门负责人=@P02",
				"部门负责人1=@P02", "处理人=@P01" }, "地址");
		}

		[Fact]
		public void 近效期药品催销表()
		{
			D.RecordJobs(Path(P004, "近效期药品催销表"), "JXCX", new[] { "自编号=CX-1", "业务员=@P02", "仓库负责人=@P01" },
				new[] { "编号=@G01", "批号=B2301", "数量=10", "存放地点=A区", "催销措施=优先销售" }, "仓库负责人",
				"名称=阿莫西林胶囊", "规格=0.25g", "生产厂商=华北制药");
		}

		// From an issue slip waiting in the list: F5 brings all its rows, the production date being the
		// expiry less the goods' shelf life; saved and audited, the slip no longer waits.
		[Fact]
		public void 出库复核单()
		{
			string sIssue = Issue(), sNo = null;
			D.Select(Path(P004, "出库复核单"));
			Assert.True(Waiting(sIssue));
			D.NewFrom(sIssue,
				On("Proof出库复核单", f =>
				{
					Assert.Equal("K01", ((IXControl)Program.Field(f, "商户")).Value);
					Pick(f, "复核人", "P01");
					Key(f, Keys.F5);
					DataRow row = Rows(f).Single();
					Assert.Equal("G01", row["编号"]);
					Assert.Equal("B2", row["批号"]);
					Assert.Equal(new DateTime(2025, 3, 31), Convert.ToDateTime(row["生产日期"]));
					Assert.Equal("合格", row["质量状况"]);
					Key(f, Keys.F3);
					Key(f, Keys.F8);
					sNo = (string)Program.Field(f, "m_sProofNo");
					f.Close();
				}));
			Assert.Empty(D.Messages);
			Assert.Equal("审", D.Listed(sNo)["状态"]);
			Assert.Equal(sIssue, D.Listed(sNo)["源单编号"]);
			Assert.False(Waiting(sIssue));
		}

		[Fact]
		public void 问题改进和措施跟踪记录()
		{
			PageJobs(Path(P004, "问题改进和措施跟踪记录"), "WTGJ", new[] { "自编号=GJ-1", "存在问题及原因=温度超标", "预防与纠正措施=加装空调",
				"文件下达部门=质管部", "收件部门=储运部", "实施人=@P02", "收件人=@P02", "考核人=@P01" }, "自编号");
		}

		[Fact]
		public void 药品销售分公司合同档案目录()
		{
			D.RecordJobs(Path(P004, "药品销售分公司合同档案目录"), "HTML", new string[0],
				new[] { "合同编号=HT-01", "客商=@K01", "合同内容=年度供货", "经办人=@P02", "存档位置=档案柜1" }, "行.客商",
				"客商名称=康民医药", "经办人名称=李四");
		}
		#endregion

		#region 011 设备养护质量投诉管理记录
		[Fact]
		public void 退货通知单()
		{
			PageJobs(Path(P011, "退货通知单"), "THTZ", new[] { "退货单位=@K01", "品名=@G01", "生产批号=B2401", "经手人=@P02", "答复意见=同意退货" }, "生产批号");
		}

		[Fact]
		public void 退货通知单总店()
		{
			PageJobs(Path(P011, "退货通知单总店"), "THZD", new[] { "品名=@G01", "生产批号=B2401", "答复意见=同意退货" }, "品名");
		}

		[Fact]
		public void 培训年度计划()
		{
			D.RecordJobs(Path(P011, "培训年度计划"), "PXJH", new string[0],
				new[] { "培训内容=药品养护", "授课者=@P01", "培训者=@P02" }, "行.授课者",
				"授课者名称=张三", "培训者名称=李四");
		}

		[Fact]
		public void 库外温湿度记录()
		{
			D.RecordJobs(Path(P011, "库外温湿度记录"), "WSDJ", new string[0],
				new[] { "上午温度=18", "上午相对湿度=60", "下午温度=25", "下午相对湿度=55", "最高温度=26", "最低温度=15" }, "行.上午温度");
		}

		// A row of the write-off: the goods picked, quantity and price entered as the user leaves each box.
		static void Loss(Form r, string sGoods, decimal dQuantity, decimal dPrice)
		{
			Pick(r, "编号", sGoods);
			Text(r, "批号", "B" + sGoods);
			Set(r, "数量", dQuantity);
			Set(r, "单价", dPrice);
		}

		[Fact]
		public void 不合格品报损审批表()
		{
			string[] header = { "自编号=BS-1", "报损原因=霉变", "业务员=@P01", "仓库主任=@P01", "保管员=@P02" };
			D.RecordJobs(Path(P011, "不合格品报损审批表"), "BSSP", header,
				new[] { "编号=@G01", "批号=B2301", "数量=4", "单价=2.5", "质量状况=霉变" }, "保管员",
				"名称=阿莫西林胶囊", "规格=0.25g", "生产企业=华北制药");
			// The rows' 金额 (单价 × 数量) and 数量 add up to 报损总金额 and 报损品种总数 (明细/属性 金额合计, 数量合计).
			D.New(
				On("Proof不合格品报损审批表", f =>
				{
					Row(f, 0);
					Row(f, 1);
					Assert.Equal(16m, (decimal)((IXControl)Program.Field(f, "报损总金额")).Value);
					Assert.Equal(6m, (decimal)((IXControl)Program.Field(f, "报损品种总数")).Value);
					f.Close();
				}),
				On("Proof报损药品台账行", r => { Loss(r, "G01", 4, 2.5m); Assert.Equal(10m, ((IXControl)Program.Field(r, "金额")).Value); OK(r); }),
				On("Proof报损药品台账行", r => { Loss(r, "G02", 2, 3m); OK(r); }),
				Answer(DialogResult.No));
		}

		[Fact]
		public void 库存药品质量养护记录()
		{
			string sShelf = Stock();
			D.RecordJobs(Path(P011, "库存药品质量养护记录"), "KCYH", new[] { "自编号=YH-1", "养护员=@P02" },
				new[] { "编号=@G01", "质量情况=正常", "数量=2", "货位=@" + sShelf, "养护措施=通风" }, "养护员",
				"商品名称=阿莫西林胶囊", "通用名=阿莫西林", "生产企业=华北制药", "批号=B1", "失效期=2027-06-30");
		}

		[Fact]
		public void 片剂类药品质量养护记录()
		{
			Conservation("片剂类药品质量养护记录", "PJYH", "G01", new DateTime(2025, 6, 30), "G02");
		}

		[Fact]
		public void 注射剂类药品质量养护记录()
		{
			Conservation("注射剂类药品质量养护记录", "ZSYH", "G02", new DateTime(2024, 6, 30), "G01");
		}

		/// <summary>
		/// F7 loads the stock of the form's dosage forms as of 养护日期 (按条件养护): none of this run's
		/// shelf the day before it was stocked, its goods of those forms that day, with the production
		/// date from expiry less shelf life. A row edited, the record saved, audited, 红冲 refused.
		/// </summary>
		static void Conservation(string sTitle, string sPrefix, string sGoods, DateTime made, string sOther)
		{
			string sShelf = Stock(), sNo = null;
			D.Select(Path(P011, sTitle));
			string sForm = D.Form.GetType().Name;
			Func<Form, DataRow[]> onShelf = f => Rows(f).Where(r => r["货位"].ToString() == sShelf).ToArray();
			// The date goes to the server as the form writes it, in the Chinese culture the client runs in.
			System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-CN");
			try
			{
				D.New(
					On(sForm, f =>
					{
						Set(f, "养护日期", Global.LogDate.AddDays(-1));
						Key(f, Keys.F7);
						Assert.Empty(onShelf(f));
						Set(f, "养护日期", Global.LogDate);
						Key(f, Keys.F7);
						DataRow row = onShelf(f).Single();
						Assert.Equal(sGoods, row["编号"]);
						Assert.Equal("B1", row["批号"]);
						Assert.Equal(made, row["生产日期"]);
						Assert.Equal(10m, row["数量"]);
						EditRow(f, Array.IndexOf(Rows(f), row));
						Key(f, Keys.F3);
						sNo = (string)Program.Field(f, "m_sProofNo");
						Key(f, Keys.F8);
						f.Close();
					}),
					On(sForm + "行", r => { Text(r, "质量情况", "外观正常"); OK(r); }));
			}
			finally
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = culture;
			}
			Assert.Matches("^" + sPrefix + Global.LogDate.ToString("yyMM") + "[0-9]{4}$", sNo);
			D.ListDate(Global.LogDate.AddDays(-1));
			D.ListDate(Global.LogDate);
			Assert.Equal("审", D.Listed(sNo)["状态"]);
			D.Open(sNo,
				On(sForm, f =>
				{
					Assert.Equal("外观正常", onShelf(f).Single()["质量情况"]);
					Assert.DoesNotContain(onShelf(f), r => r["编号"].ToString() == sOther);
					Key(f, Keys.F9);
					f.Close();
				}),
				Answer(DialogResult.OK));
			Assert.Equal("此单据不允许红冲!", D.Messages.Last());
		}
		#endregion

		#region 021 GSP
		// From an audited 采购订单 of K01: the row of G01 received, its goods' data from the goods picked.
		[Fact]
		public void 药品质量验收记录()
		{
			string sOrder = D.NewAudit("<项 名称='采购订单' 编号='' 日期='" + Global.LogDateString + "' 价税合计='20' 货款合计='17.7' 税额合计='2.3'><商户 编号='K01' 名称=''/>"
				+ "<业务员 编号='P02' 名称='李四'/><操作员 编号='P01' 名称='张三'/><明细 名称='明细'><行 行号='0' 编号='G01' 名称='阿莫西林胶囊' 规格='0.25g' 单位='盒' "
				+ "含税单价='2' 数量='10' 金额='20' 单价='1.77' 货款='17.7' 税额='2.3' 税率='13'/></明细></项>");
			FromSource(Path(P021, "药品质量验收记录"), sOrder, new[] { "批号=B2403", "包装质量=完好", "处理意见=入库", "验收人=张三", "说明=抽检" },
				"品名=G01", "通用名=阿莫西林", "生产厂商=华北制药", "供货单位=康民医药", "数量=10", "批号=B2403");
		}

		[Fact]
		public void 药品质量验收报告单()
		{
			PageJobs(Path(P021, "药品质量验收报告单"), "YSBG", new[] { "供货单位=@K01", "品名=@G01", "批号=B2401", "数量=100", "验收结论=合格",
				"负责人=@P01", "验收员=@P02" }, "供货单位");
		}

		[Fact]
		public void 化验原始记录()
		{
			PageJobs(Path(P021, "化验原始记录"), "HYJL", new[] { "品名=@G01", "送检单位=质管部", "生产批号=B2401", "验品数量=3", "检验目的=抽检",
				"检验情况=符合规定", "结论=合格", "检验人=@P01", "复核人=@P02" }, "复核人");
		}

		[Fact]
		public void 质量信息反馈单()
		{
			PageJobs(Path(P021, "质量信息反馈单"), "XXFK", new[] { "品名规格=@G01", "来货单位=@K01", "反馈部门=营业部", "反馈人=@P02",
				"质量情况及班组意见=外包装破损", "所在部门意见=退货", "质管科意见=同意", "有关部门意见=同意", "处理结果=已退", "经办人=@P02", "经办人1=@P01",
				"经办人2=@P01", "质管科=@P01" }, "质量情况及班组意见");
		}

		[Fact]
		public void 药品质量信息反馈单()
		{
			PageJobs(Path(P021, "药品质量信息反馈单"), "YPFK", new[] { "自编号=FK-1", "编号=@G01", "供货单位=@K01", "反馈部门=营业部", "反馈人=@P02",
				"质量情况=变色", "反馈部门意见=停售", "质量管理部门意见=复查", "主管领导意见=同意", "处理结果追踪=已退", "负责人=@P01", "经办人=@P02",
				"主管=@P01", "质管部=@P01" }, "质量情况");
		}

		[Fact]
		public void 药品质量复查通知单()
		{
			PageJobs(Path(P021, "药品质量复查通知单"), "FCTZ", new[] { "品名=@G01", "生产批号=B2401", "数量=20", "存放地点=A区", "质量问题=受潮",
				"复查结果=合格", "质管部门=质管部", "养护员=@P02" }, "品名");
		}

		[Fact]
		public void 注射剂澄明度检查记录()
		{
			D.RecordJobs(Path(P021, "注射剂澄明度检查记录"), "CMDJ", new string[0],
				new[] { "商品编号=@G02", "批号=B2402", "数量=200", "不合格数=1", "检查结果=合格", "检查人=@P01" }, "行.检查人",
				"名称=维生素C注射液", "通用名=维生素C", "生产企业=天津药业", "单位=盒", "检查人名称=张三");
		}

		[Fact]
		public void 中药饮片装斗复核记录()
		{
			D.RecordJobs(Path(P021, "中药饮片装斗复核记录"), "ZDFH", new string[0],
				new[] { "商品编号=@G01", "质量情况=合格", "数量=3", "经手人=@P02", "复核人=@P01" }, "行.经手人",
				"名称=阿莫西林胶囊", "规格等级=0.25g", "经手人名称=李四", "复核人名称=张三");
		}

		// From the 销售直接退货单 of an issue slip: the returned row checked by a picked inspector.
		[Fact]
		public void 销后退回药品验收记录()
		{
			string sIssue = Issue();
			string sReturn = D.NewAudit("<项 名称='销售直接退货单' 编号='' 日期='" + Global.LogDateString + "' 原单退货编号='" + sIssue + "' 价税合计='6'><商户 编号='K01' 名称=''/>"
				+ "<业务员 编号='P02' 名称='李四'/><操作员 编号='P01' 名称='张三'/><明细><行 行号='0' 编号='G01' 单位='盒' 货位='F" + s_Run + "' 批号='B2' "
				+ "失效期='2027-03-31' 含税单价='3' 数量='2' 金额='6' 入库单价='2' 入库金额='4'/></明细></项>");
			FromSource(Path(P021, "销后退回药品验收记录"), sReturn, new[] { "退回原因=破损", "质量状况=外包装破损", "验收结论=不合格", "验收人=@P01" },
				"编号=G01", "批号=B2", "数量=2", "退回单位名称=康民医药", "通用名=阿莫西林", "验收人名称=张三");
		}
		#endregion
	}
}
