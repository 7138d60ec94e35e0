using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using XControls;
using Xunit;
using static Client.Tests.ProofDriver;

namespace Client.Tests
{
	// Job C3 for the six proof types of 001_part 人员培训, each from its desktop node through XDirProof
	// and the form of its template's DLL/Class to the server (account set proof001).
	public class TrainingProofTests
	{
		static ProofDriver s_Driver;
		static ProofDriver D
		{
			get
			{
				if (s_Driver == null)
					s_Driver = new ProofDriver("proof001", new[] { "01 质管员", "02 营业员" },
						new[] { "P01 张三 质管部 01", "P02 李四 营业部 02" },
						new[] { "员工健康档案", "员工培训考核表", "员工个人培训教育档案", "员工个人培训教育档案附本", "年度企业员工健康检查汇总表", "员工培训记录表" });
				s_Driver.LogIn();
				return s_Driver;
			}
		}

		// Fields "名=值"; a value "@编号" is picked (typed code and Enter).
		static void Fill(Form f, string[] fields)
		{
			foreach (string s in fields)
			{
				string[] v = s.Split('=');
				if (v[1].StartsWith("@"))
					Pick(f, v[0], v[1].Substring(1));
				else
					Text(f, v[0], v[1]);
			}
		}

		/// <summary>
		/// The jobs of one proof type: 新开单据, a row added (Enter) and edited (double click) in the
		/// row form, 保存 (F3) with a number from 自动编号, F2 and the next number; the list of a day;
		/// reopened with the same header and rows, F12, F10, 审核 (F8), 红冲 (F9) refused; 删除单据 of
		/// an unaudited one. A required field left empty is refused with the form's message
		/// (sRequired: a header field, or "行." and a field of the row form).
		/// </summary>
		static void Jobs(string sTitle, string sPrefix, string[] header, string[] row, string sRequired, params string[] related)
		{
			D.Select("单据", "人员培训", sTitle);
			string sForm = "Proof" + sTitle, sRow = sForm + "行";
			string sNo = null, sNo2 = null, sRefused = null;
			string[] edited = { row.First(s => !s.Contains("@")) + "改" };
			bool bInRow = sRequired.StartsWith("行.");
			D.New(
				On(sForm, f =>
				{
					if (bInRow)
						Fill(f, header);
					Row(f, 0);
					if (!bInRow)
					{
						Key(f, Keys.F3);
						Assert.Equal("", (string)Program.Field(f, "m_sProofNo"));
						Fill(f, header);
					}
					EditRow(f, 0);
					Key(f, Keys.F3);
					sNo = (string)Program.Field(f, "m_sProofNo");
					// F2: the next document in the same window.
					Key(f, Keys.F2);
					Assert.Empty(Rows(f));
					Fill(f, header);
					Row(f, 0);
					Key(f, Keys.F3);
					sNo2 = (string)Program.Field(f, "m_sProofNo");
					f.Close();
				}),
				On(sRow, r =>
				{
					if (bInRow)
						OK(r);
					Fill(r, row);
					OK(r);
				}),
				On("MessageBoxForm", m => { sRefused = (string)Program.Field(m, "msgbox_text"); m.DialogResult = DialogResult.OK; }),
				On(sRow, r => { Fill(r, edited); OK(r); }),
				On(sRow, r => { Fill(r, row); OK(r); }));
			Assert.Matches("^" + sPrefix + Common.Global.LogDate.ToString("yyMM") + "[0-9]{4}$", sNo);
			Assert.Equal(long.Parse(sNo.Substring(4)) + 1, long.Parse(sNo2.Substring(4)));
			Assert.Equal("“" + sRequired.Replace("行.", "") + "”中必须输入有效值。", sRefused);

			// The list of another day does not show it, today's does.
			D.ListDate(Common.Global.LogDate.AddDays(-1));
			Assert.Null(D.Listed(sNo));
			D.ListDate(Common.Global.LogDate);
			Assert.Equal("普", D.Listed(sNo)["状态"]);
			Assert.Equal("张三", D.Listed(sNo)["操作员"]);

			D.Open(sNo,
				On(sForm, f =>
				{
					foreach (string s in header)
						Assert.Equal(s.Split('=')[1].TrimStart('@'), ((IXControl)Program.Field(f, s.Split('=')[0])).Value.ToString());
					DataRow[] rows = Rows(f);
					Assert.Single(rows);
					Assert.Equal(edited[0].Split('=')[1], rows[0][edited[0].Split('=')[0]]);
					foreach (string s in related)
						Assert.Equal(s.Split('=')[1], rows[0][s.Split('=')[0]]);
					Key(f, Keys.F12);
					Key(f, Keys.F10);
					Key(f, Keys.F8);
					Assert.Equal("审", Program.Field(f, "m_State").ToString());
					Assert.Equal("张三", Program.Field(f, "m_sProofAuditName"));
					Assert.True(((XFormBase)f).Locked);
					EditRow(f, 0);
					Key(f, Keys.F9);
					f.Close();
				}),
				On<FormXmlShower>(x => { Assert.Contains("编号=\"" + sNo + "\"", Program.Field(x, "textBox").ToString()); x.Close(); }),
				On<FormProofQuery>(q => { Assert.Equal("桌面", ((TreeView)Program.Field(q, "treeView")).Nodes[0].Text); q.Close(); }),
				Answer(DialogResult.OK));
			Assert.Equal("此单据不允许红冲!", D.Messages.Last());
			Assert.Equal("审", D.Listed(sNo)["状态"]);
			D.RefreshList();
			Assert.Equal("张三", D.Listed(sNo)["审核员"]);

			// An audited document is not deleted; an unaudited one is.
			D.Delete(sNo);
			Assert.Equal(new[] { "此单据不能删除." }, D.Messages);
			Assert.NotNull(D.Listed(sNo));
			Assert.NotNull(D.Listed(sNo2));
			D.Delete(sNo2);
			Assert.Null(D.Listed(sNo2));
		}

		[Fact]
		public void 员工健康档案()
		{
			Jobs("员工健康档案", "JKDA", new[] { "档案编号=JK-1" },
				new[] { "职员=@P02", "检查项目=胸透", "检查机构=市医院", "检查日期=2024-03-05" }, "行.岗位名称",
				"职员名称=李四", "部门=营业部", "岗位编号=02", "岗位名称=营业员");
		}
		[Fact]
		public void 员工培训考核表()
		{
			Jobs("员工培训考核表", "PXKH", new[] { "自编号=KH-1", "填表人=@P01", "负责人=@P01", "负责人1=@P02", "负责人2=@P02" },
				new[] { "职员=@P02", "评定人=@P01", "培训内容=GSP法规", "考核项目=笔试" }, "填表人",
				"职员名称=李四", "评定人名称=张三");
		}

		[Fact]
		public void 员工个人培训教育档案()
		{
			Jobs("员工个人培训教育档案", "PXDA", new[] { "档案编号=PX-1" },
				new[] { "职员=@P02", "培训编号=T01", "考核主题=GSP", "工号=0002", "课时=4", "授课方式=面授" }, "行.培训编号",
				"职员名称=李四", "部门=营业部", "职务=组长", "职称=药师");
		}

		[Fact]
		public void 员工个人培训教育档案附本()
		{
			Jobs("员工个人培训教育档案附本", "PXFB", new[] { "档案编号=FB-1", "职员=@P02" },
				new[] { "工作部门=营业部", "任职岗位=营业员", "任职时间=2020-01-01", "岗位调整原因=新进" }, "职员");
		}

		[Fact]
		public void 年度企业员工健康检查汇总表()
		{
			Jobs("年度企业员工健康检查汇总表", "JKHZ", new[] { "档案编号=HZ-1" },
				new[] { "职员=@P02", "检查项目=体检", "检查机构=市医院" }, "行.岗位名称",
				"职员名称=李四", "岗位编号=02", "岗位名称=营业员");
		}

		[Fact]
		public void 员工培训记录表()
		{
			Jobs("员工培训记录表", "PXJL", new[] { "培训主题=GSP培训", "记录人=@P01", "负责人=@P01", "负责人1=@P02" },
				new[] { "职员=@P02", "培训中表现=积极", "考核结果=合格" }, "负责人1",
				"职员名称=李四", "部门=营业部", "职务=组长");
		}

		// The server's rules under the forms (Order: New, LoadHeader, Save, Audit, Red, Dir), for a
		// template with an 审核 and no 红冲 postings: an audited document is not changed again; 红冲
		// takes only an audited one, marks it 冲 and adds its 红 counterpart with a new number.
		[Fact]
		public void 单据的保存审核红冲规则()
		{
			Assert.NotNull(D);
			Common.Request r = Common.Global.Request;
			string sError, sXml;
			string sDate = Common.Global.LogDateString;
			Assert.True(r.ProofNew("<单据组><项 名称='员工健康档案' 编号='' 日期='" + sDate + "' 档案编号='R-1'><操作员 编号='P01' 名称='张三'/>"
				+ "<明细 名称='明细'><行 行号='0' 职员='P02'/></明细></项></单据组>", out sXml), sXml);
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.LoadXml(sXml);
			System.Xml.XmlElement el = (System.Xml.XmlElement)doc.DocumentElement.FirstChild;
			string sNo = el.GetAttribute("编号");
			Assert.True(r.ProofGetHeader(sNo, out sXml, out sError), sError);
			Assert.Contains("R-1", sXml);
			Assert.DoesNotContain("明细", sXml);

			string sAudit = "<单据组><项 名称='员工健康档案' 编号='" + sNo + "' 审核员='张三' 审核员编号='P01'/></单据组>";
			Assert.False(r.Red(sAudit, out sError));
			Assert.Equal("单据不能红冲", sError);
			Assert.True(r.ProofAudit(sAudit, out sError), sError);
			Assert.False(r.ProofSave(doc.OuterXml, out sError));
			Assert.Equal("单据不能修改", sError);
			Assert.False(r.ProofAudit(sAudit, out sError));
			Assert.True(r.Red(sAudit, out sError), sError);

			int nCount;
			DataSet ds = r.ProofDir("<单据查询条件><单据类型 名称='员工健康档案'/><日期 开始='" + sDate + "' 结束='"
				+ Common.Global.LogDate.AddDays(1).ToString("yyyy-MM-dd") + "'/></单据查询条件>", 5000, out nCount, out sError);
			DataRow[] rows = ds.Tables[0].Select("目录 like '%档案编号=\"R-1\"%'", "编号");
			DataRow old = rows.First(x => (string)x["编号"] == sNo);
			DataRow red = rows.First(x => ((string)x["目录"]).Contains("红冲原单=\"" + sNo + "\""));
			Assert.Equal("冲", old["状态"]);
			Assert.Equal("红", red["状态"]);
			Assert.NotEqual(sNo, red["编号"]);
		}
	}
}
