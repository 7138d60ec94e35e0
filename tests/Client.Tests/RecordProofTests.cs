/*
 * Drives each record-keeping proof type end to end through a shared ProofDriver: it opens the type
 * from the desktop tree, fills the header and row forms, saves, lists and reopens. Field input is
 * written as name=value, and a value starting with @ enters a code whose linked name field the
 * form then fills in. Most tests call RecordJobs with the desktop path, the number prefix, header
 * fields, two rows, a field name and expected values. Two tests script the forms and dialogs
 * themselves through On handlers.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Common;
using XControls;
using Xunit;
using static Client.Tests.ProofDriver;

namespace Client.Tests
{
	// The proof types of 文件管理 and 管理职责, each from its desktop
	// node through XDirProof and the form of its template's DLL/Class to the server (account set
	// i10test, shared with 003's tests).
	[Collection(Program.Collection)]
	public class RecordProofTests
	{
		const string Account = "i10test";
		static ProofDriver s_Driver;
		/// <summary>
		/// Built only on first use and kept in a static field, so every test in the collection
		/// reuses one driver. Each later access only logs in again.
		/// </summary>
		internal static ProofDriver D
		{
			get
			{
				if (s_Driver == null)
				{
					s_Driver = new ProofDriver(Account, new[] { "01 质管员" },
						new[] { "I01 张三 质管部 01", "I02 李四 养护组 01" },
						new[] { "文件编码登记表", "文件借阅记录表", "文件发放回收记录", "信息联系处理单",
							"企业实施GSP自查评审表", "中药标本台账", "年度质量培训计划", "养护设备使用记录",
							"药品质量查询记录", "养护设备检修维护记录", "中药材饮片在库养护记录", "重点养护药品品种确定表",
							"添加会员", "修改会员信息" });
					// the articles the 009 rows pick, made by 管理员 in FormArticle
					foreach (string[] a in new[] { new[] { "01", "当归" }, new[] { "02", "黄芪" } })
					{
						// An article whose name the server already returns is skipped, so repeated
						// runs do not create it twice.
						if (Foundation.Property("商品", "G" + a[0], "名称") != "")
							continue;
						// Making articles needs the 管理员 login. The driver's own user is logged
						// back in before D returns.
						Program.LogIn(Account, "管理员", Account);
						TreeNode cls = Program.Node("基础信息", "商品");
						cls.Expand();
						// Uses the 中药材 class under 商品 if it is listed, and otherwise creates it.
						cls = cls.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == "中药材") ?? FoundationJobTests.NewClass("商品", "G", "中药材");
						XDirFoundation dir = (XDirFoundation)Program.Select(cls);
						// The handler fills and saves FormArticle, and any question that follows
						// is answered No.
						using (Dialogs d = new Dialogs().On("FormArticle", f => { FoundationJobTests.FillRecord("商品", f, a[0], a[1]); FoundationJobTests.Save(f); }).Answer(DialogResult.No))
						{
							Program.Call(dir, "NewFoundation");
							d.Done();
						}
					}
				}
				s_Driver.LogIn();
				return s_Driver;
			}
		}

		[Fact]
		public void 文件编码登记表()
		{
			D.RecordJobs(new[] { "单据", "文件管理", "文件编码登记表" }, "WJBM", new[] { "页码=1" },
				new[] { new[] { "文件名称=质量手册", "文件类别=管理制度", "文件编码=QM-01", "版别=A" },
					new[] { "文件名称=操作规程", "文件类别=操作规程", "文件编码=SOP-01" } }, null);
		}

		[Fact]
		public void 文件借阅记录表()
		{
			// Both rows point at the same employee code, and the expected values include the name
			// looked up for that code.
			D.RecordJobs(new[] { "单据", "文件管理", "文件借阅记录表" }, "WJJY", new[] { "自编号=JY-1" },
				new[] { new[] { "借阅人=@I02", "文件名称=质量手册", "编号=QM-01", "借阅日期=2026-03-01" },
					new[] { "借阅人=@I02", "文件名称=质量手册", "借阅日期=2026-03-02" } }, "行.借阅人",
				"借阅人名称=李四", "借阅日期=2026-03-01");
		}

		[Fact]
		public void 文件发放回收记录()
		{
			D.RecordJobs(new[] { "单据", "文件管理", "文件发放回收记录" }, "WJFF", new[] { "自编号=FF-1" },
				new[] { new[] { "签字人=@I02", "签字人1=@I01", "文件名称=质量手册", "部门=养护组" },
					new[] { "签字人=@I01", "签字人1=@I01", "文件名称=质量手册", "部门=质管部" } }, "行.签字人",
				"签字人名称=李四", "签字人1名称=张三");
		}

		[Fact]
		public void 企业实施GSP自查评审表()
		{
			// Here the field argument is a header field, without the 行. prefix used where the
			// field lies on the rows.
			D.RecordJobs(new[] { "单据", "管理职责", "企业实施GSP自查评审表" }, "GSPZC", new[] { "企业质量目标=合格", "检查人=@I01" },
				new[] { new[] { "检查项目=机构与人员", "检查内容=组织机构", "检查结果=符合", "整改措施=无" },
					new[] { "检查项目=机构与人员", "检查内容=人员资质", "检查结果=符合" } }, "检查人");
		}

		[Fact]
		public void 中药标本台账()
		{
			D.RecordJobs(new[] { "单据", "管理职责", "中药标本台账" }, "ZYBB", new[] { "自编号=BB-1", "库房名称=一号库" },
				new[] { new[] { "编号=@G01", "采集人=@I01", "制作人=@I02", "药用部位=根" },
					new[] { "编号=@G02", "采集人=@I02", "制作人=@I01", "药用部位=根" } }, "行.制作人",
				"名称=当归", "采集人名称=张三", "制作人名称=李四");
		}

		[Fact]
		public void 年度质量培训计划()
		{
			D.RecordJobs(new[] { "单据", "管理职责", "年度质量培训计划" }, "ZLPX", new[] { "审批人=@I01", "负责人=@I01", "负责人1=@I02" },
				new[] { new[] { "培训内容=GSP法规", "培训目的=上岗", "讲师=张三" },
					new[] { "培训内容=药品养护", "讲师=李四" } }, "负责人1");
		}

		[Fact]
		public void 养护设备使用记录()
		{
			D.RecordJobs(new[] { "单据", "管理职责", "养护设备使用记录" }, "SBSY", new[] { "自编号=SY-1" },
				new[] { new[] { "使用人=@I02", "设备名称=除湿机", "设备编号=SB-01", "使用日期=2026-03-01", "使用原因=湿度高" },
					new[] { "使用人=@I02", "设备名称=除湿机", "设备编号=SB-01", "使用日期=2026-03-02" } }, "行.使用人",
				"使用人名称=李四");
		}

		[Fact]
		public void 药品质量查询记录()
		{
			D.RecordJobs(new[] { "单据", "管理职责", "药品质量查询记录" }, "ZLCX", new[] { "自编号=CX-1" },
				new[] { new[] { "编号=@G01", "查询人=@I01", "批号=B1", "查询内容=有效期" },
					new[] { "编号=@G01", "查询人=@I01", "批号=B3", "查询内容=包装" } }, "行.查询人",
				"名称=当归", "规格=10片", "查询人名称=张三");
		}

		// The remark box on the row form is saved as the 备注 column.
		[Fact]
		public void 养护设备检修维护记录()
		{
			D.RecordJobs(new[] { "单据", "管理职责", "养护设备检修维护记录" }, "SBJX", new[] { "自编号=JX-1" },
				new[] { new[] { "维修人=@I02", "复查人=@I01", "设备名称=冷柜", "设备编号=SB-02", "维修时间=2026-03-01", "xTextBox1=已复查" },
					new[] { "维修人=@I02", "复查人=@I01", "设备名称=冷柜", "设备编号=SB-02", "维修时间=2026-03-05" } }, "行.维修人",
				"维修人名称=李四", "复查人名称=张三", "备注=已复查");
		}

		[Fact]
		public void 中药材饮片在库养护记录()
		{
			D.RecordJobs(new[] { "单据", "管理职责", "中药材饮片在库养护记录" }, "YPYH", new[] { "自编号=YH-1" },
				new[] { new[] { "编号=@G01", "批号=B2", "数量=5", "养护方法=晾晒" },
					new[] { "编号=@G01", "批号=B3", "数量=3" } }, "行.编号",
				"名称=当归");
		}

		// Printing for 文件管理 and 管理职责 (the same mechanism for every type): F4 on a saved document prints it to the
		// default printer with its template's 打印 list; the PDF holds the number, the rows and the total.
		[Fact]
		public void 中药材饮片在库养护记录的打印()
		{
			D.Select("单据", "管理职责", "中药材饮片在库养护记录");
			string sNo = null;
			DateTime since = DateTime.Now;
			D.New(On("Proof中药材饮片在库养护记录", f =>
				{
					Fill(f, new[] { "自编号=DY-1" });
					Row(f, 0);
					Row(f, 1);
					// F3 saves first. The number is read only after the save, because it is needed
					// to find the printed file.
					Key(f, Keys.F3);
					sNo = (string)Program.Field(f, "m_sProofNo");
					Key(f, Keys.F4);
					f.Close();
				}),
				On("Proof中药材饮片在库养护记录行", r => { Fill(r, new[] { "编号=@G01", "批号=B5", "数量=5" }); OK(r); }),
				On("Proof中药材饮片在库养护记录行", r => { Fill(r, new[] { "编号=@G02", "批号=B6", "数量=2.5" }); OK(r); }),
				On("FormPrintDlg", p => ((Button)Program.Field(p, "buttonOK")).PerformClick()));
			// since marks the moment the test began, so only PDFs written after it that contain
			// the saved number are searched.
			string text = Printer.PdfText(since, "编号：" + sNo);
			Assert.Contains("自编号：DY-1", text);
			// Quantities print with two decimals and are summed: 5 prints as 5.00, 2.5 as 2.50,
			// and 5 + 2.5 gives the 7.50 total.
			Assert.Matches("1 +G01 +当归 +B5 +5.00", text);
			Assert.Matches("2 +G02 +黄芪 +B6 +2.50", text);
			Assert.Contains("数量合计：7.50", text);
		}

		[Fact]
		public void 重点养护药品品种确定表()
		{
			D.RecordJobs(new[] { "单据", "管理职责", "重点养护药品品种确定表" }, "ZDYH", new[] { "自编号=ZD-1", "审批人=@I01", "养护员=@I02" },
				new[] { new[] { "编号=@G01", "确定理由=易霉变", "养护重点=防潮" },
					new[] { "编号=@G02", "确定理由=易虫蛀" } }, "养护员",
				"名称=当归", "规格=10片");
		}

		// A slip with no rows: saved (F3) once the required fields are filled, F2 and the next number,
		// listed, reopened, audited (F8), 红冲 (F9) refused; an audited slip is not deleted, an
		// unaudited one is.
		[Fact]
		public void 信息联系处理单()
		{
			D.Select("单据", "文件管理", "信息联系处理单");
			// The same header list is used to fill both slips and later to check the reopened one.
			string[] header = { "发出单位=质管部", "发出人=@I01", "接收单位=养护组", "接收人=@I02", "签字人=@I01", "签字人1=@I02", "xTextBox1=库温超标", "意见1=加强养护" };
			string sNo = null, sNo2 = null, sRefused = null;
			D.New(On("Proof信息联系处理单", f =>
				{
					Fill(f, new[] { "意见2=同意" });
					// Saving with only 意见2 filled is refused. No number is assigned, and the
					// message box text is captured as sRefused.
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
			// A number is XXLX, then the yyMM of Global.LogDate, then four digits. F2 followed by
			// a second save must yield a different number.
			Assert.Matches("^XXLX" + Global.LogDate.ToString("yyMM") + "[0-9]{4}$", sNo);
			Assert.NotEqual(sNo, sNo2);
			Assert.Equal("“接收人”中必须输入有效值。", sRefused);
			D.RefreshList();
			Assert.Equal("质管部", D.Listed(sNo)["发出单位"]);

			D.Open(sNo, On("Proof信息联系处理单", f =>
				{
					// Every header field reads back its entered value, with the leading @
					// stripped, since codes are held without it.
					foreach (string s in header)
						Assert.Equal(s.Split('=')[1].TrimStart('@'), ((IXControl)Program.Field(f, s.Split('=')[0])).Value.ToString());
					Assert.Equal("李四", ((IXControl)Program.Field(f, "接收人名称")).Value);
					Key(f, Keys.F8);
					// F8 audits the slip, leaving state 审. F9 is then refused with a message that
					// Answer dismisses.
					Assert.Equal("审", Program.Field(f, "m_State").ToString());
					Key(f, Keys.F9);
					f.Close();
				}), Answer(DialogResult.OK));
			Assert.Equal("此单据不允许红冲!", D.Messages.Last());
			Assert.Equal("审", D.Listed(sNo)["状态"]);
			// Deleting the audited slip leaves it listed, whereas the unaudited second slip
			// disappears.
			D.Delete(sNo);
			Assert.NotNull(D.Listed(sNo));
			D.Delete(sNo2);
			Assert.Null(D.Listed(sNo2));
		}
	}
}
