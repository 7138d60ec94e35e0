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
		/// The jobs of one proof type: the list of a day, 新开单据 with a number from 自动编号, a row
		/// added (Enter) and edited (double click) in the row form, 保存 (F3), reopened with the same
		/// header and rows, F12, F10, 审核 (F8) and 红冲 (F9) refused, 删除单据 of an unaudited one; a
		/// required field left empty is refused with the form's message (sRequired: a header field,
		/// "行." and a field of the row form).
		/// </summary>
		static void Jobs(string sTitle, string sPrefix, string[] header, string[] row, string sRequired, params string[] related)
		{
			D.Select("单据", "人员培训", sTitle);
			string sForm = "Proof" + sTitle, sRow = sForm + "行";
			string sNo = null, sRefused = null;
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
						Assert.Equal("", (string)Field(f, "m_sProofNo"));
						Fill(f, header);
					}
					EditRow(f, 0);
					Key(f, Keys.F3);
					sNo = (string)Field(f, "m_sProofNo");
					f.Close();
				}),
				On(sRow, r =>
				{
					if (bInRow)
						OK(r);
					Fill(r, row);
					OK(r);
				}),
				On("MessageBoxForm", m => { sRefused = (string)Field(m, "msgbox_text"); m.DialogResult = DialogResult.OK; }),
				On(sRow, r => { Fill(r, edited); OK(r); }));
			Assert.Matches("^" + sPrefix + Common.Global.LogDate.ToString("yyMM") + "[0-9]{4}$", sNo);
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
						Assert.Equal(s.Split('=')[1].TrimStart('@'), ((IXControl)Field(f, s.Split('=')[0])).Value.ToString());
					DataRow[] rows = Rows(f);
					Assert.Single(rows);
					Assert.Equal(edited[0].Split('=')[1], rows[0][edited[0].Split('=')[0]]);
					foreach (string s in related)
						Assert.Equal(s.Split('=')[1], rows[0][s.Split('=')[0]]);
					Key(f, Keys.F12);
					Key(f, Keys.F10);
					Key(f, Keys.F8);
					Assert.Equal("审", Field(f, "m_State").ToString());
					Assert.Equal("张三", Field(f, "m_sProofAuditName"));
					Assert.True(((XFormBase)f).Locked);
					EditRow(f, 0);
					Key(f, Keys.F9);
					f.Close();
				}),
				On<FormXmlShower>(x => { Assert.Contains("编号=\"" + sNo + "\"", Field(x, "textBox").ToString()); x.Close(); }),
				On<FormProofQuery>(q => { Assert.Equal("桌面", ((TreeView)Field(q, "treeView")).Nodes[0].Text); q.Close(); }),
				Answer(DialogResult.OK));
			Assert.Equal(new[] { "此单据不允许红冲!" }, D.Messages);
			Assert.Equal("审", D.Listed(sNo)["状态"]);
			D.RefreshList();
			Assert.Equal("张三", D.Listed(sNo)["审核员"]);

			// An audited document is not deleted; an unaudited one is.
			D.Delete(sNo);
			Assert.Equal(new[] { "此单据不能删除." }, D.Messages);
			Assert.NotNull(D.Listed(sNo));
			string sNo2 = null;
			D.New(On(sForm, f => { Fill(f, header); Row(f, 0); Key(f, Keys.F3); sNo2 = (string)Field(f, "m_sProofNo"); f.Close(); }),
				On(sRow, r => { Fill(r, row); OK(r); }));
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
	}
}
