/*
 * Records each 人员培训 proof type on account set proof001 through ProofDriver.RecordJobs, then checks
 * the server's rules for save, audit and red reversal with direct requests. D builds the driver on
 * its first access with two roles, two staff and the six types, and it logs the driver's operator
 * in on every access. Each RecordJobs call passes the node path, a short code, header values, two
 * rows of values, a field name and further names with values.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using XControls;
using Xunit;
using static Client.Tests.ProofDriver;

namespace Client.Tests
{
	// The six proof types of 人员培训, each from its desktop node through XDirProof
	// and the form of its template's DLL/Class to the server (account set proof001).
	[Collection(Program.Collection)]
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

		[Fact]
		public void 员工健康档案()
		{
			D.RecordJobs(new[] { "单据", "人员培训", "员工健康档案" }, "JKDA", new[] { "档案编号=JK-1" },
				new[] { new[] { "职员=@P02", "检查项目=胸透", "检查机构=市医院", "检查日期=2024-03-05" },
					new[] { "职员=@P01", "检查项目=血常规", "检查机构=市医院" } }, "行.岗位名称",
				"职员名称=李四", "部门=营业部", "岗位编号=02", "岗位名称=营业员");
		}

		[Fact]
		public void 员工培训考核表()
		{
			D.RecordJobs(new[] { "单据", "人员培训", "员工培训考核表" }, "PXKH", new[] { "自编号=KH-1", "填表人=@P01", "负责人=@P01", "负责人1=@P02", "负责人2=@P02" },
				new[] { new[] { "职员=@P02", "评定人=@P01", "培训内容=GSP法规", "考核项目=笔试" },
					new[] { "职员=@P02", "评定人=@P01", "培训内容=药品分类", "考核项目=笔试" } }, "填表人",
				"职员名称=李四", "评定人名称=张三");
		}

		[Fact]
		public void 员工个人培训教育档案()
		{
			D.RecordJobs(new[] { "单据", "人员培训", "员工个人培训教育档案" }, "PXDA", new[] { "档案编号=PX-1" },
				new[] { new[] { "职员=@P02", "培训编号=T01", "考核主题=GSP", "工号=0002", "课时=4", "授课方式=面授" },
					new[] { "职员=@P02", "培训编号=T02", "考核主题=养护", "工号=0002", "课时=2" } }, "行.培训编号",
				"职员名称=李四", "部门=营业部", "职务=组长", "职称=药师");
		}

		[Fact]
		public void 员工个人培训教育档案附本()
		{
			D.RecordJobs(new[] { "单据", "人员培训", "员工个人培训教育档案附本" }, "PXFB", new[] { "档案编号=FB-1", "职员=@P02" },
				new[] { new[] { "工作部门=营业部", "任职岗位=营业员", "任职时间=2020-01-01", "岗位调整原因=新进" },
					new[] { "工作部门=质管部", "任职岗位=质管员", "任职时间=2022-01-01" } }, "职员");
		}

		[Fact]
		public void 年度企业员工健康检查汇总表()
		{
			D.RecordJobs(new[] { "单据", "人员培训", "年度企业员工健康检查汇总表" }, "JKHZ", new[] { "档案编号=HZ-1" },
				new[] { new[] { "职员=@P02", "检查项目=体检", "检查机构=市医院" },
					new[] { "职员=@P02", "检查项目=胸透", "检查机构=市医院" } }, "行.岗位名称",
				"职员名称=李四", "岗位编号=02", "岗位名称=营业员");
		}

		[Fact]
		public void 员工培训记录表()
		{
			D.RecordJobs(new[] { "单据", "人员培训", "员工培训记录表" }, "PXJL", new[] { "培训主题=GSP培训", "记录人=@P01", "负责人=@P01", "负责人1=@P02" },
				new[] { new[] { "职员=@P02", "培训中表现=积极", "考核结果=合格" },
					new[] { "职员=@P01", "培训中表现=认真", "考核结果=合格" } }, "负责人1",
				"职员名称=李四", "部门=营业部", "职务=组长");
		}

		// The server's rules under the forms (Order: New, LoadHeader, Save, Audit, Red, Dir), for a
		// template with an 审核 and no 红冲 postings: an audited document is not changed again; 红冲
		// takes only an audited one, marks it 冲 and adds its 红 counterpart with a new number.
		[Fact]
		public void 单据的保存审核红冲规则()
		{
			// Reading D sets up the account set and logs in before the direct requests.
			Assert.NotNull(D);
			Common.Request r = Common.Global.Request;
			string sError, sXml;
			string sDate = Common.Global.LogDateString;
			// A document with one row, saved but not audited; the reply XML carries the number it
			// was given.
			Assert.True(r.ProofNew("<单据组><项 名称='员工健康档案' 编号='' 日期='" + sDate + "' 档案编号='R-1'><操作员 编号='P01' 名称='张三'/>"
				+ "<明细 名称='明细'><行 行号='0' 职员='P02'/></明细></项></单据组>", out sXml), sXml);
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.LoadXml(sXml);
			// The first child of the reply's root is the saved 项 with its new 编号.
			System.Xml.XmlElement el = (System.Xml.XmlElement)doc.DocumentElement.FirstChild;
			string sNo = el.GetAttribute("编号");
			Assert.True(r.ProofGetHeader(sNo, out sXml, out sError), sError);
			Assert.Contains("R-1", sXml);
			// The header comes back without its 明细 rows.
			Assert.DoesNotContain("明细", sXml);

			string sAudit = "<单据组><项 名称='员工健康档案' 编号='" + sNo + "' 审核员='张三' 审核员编号='P01'/></单据组>";
			// Red before the audit fails: only an audited document can be reversed.
			Assert.False(r.Red(sAudit, out sError));
			Assert.Equal("单据不能红冲", sError);
			Assert.True(r.ProofAudit(sAudit, out sError), sError);
			// Saving the same document again after the audit is refused.
			Assert.False(r.ProofSave(doc.OuterXml, out sError));
			Assert.Equal("单据不能修改", sError);
			// A second audit of the same document fails as well.
			Assert.False(r.ProofAudit(sAudit, out sError));
			Assert.True(r.Red(sAudit, out sError), sError);

			int nCount;
			// From the log date to the next day, at most 5000 rows.
			DataSet ds = r.ProofDir("<单据查询条件><单据类型 名称='员工健康档案'/><日期 开始='" + sDate + "' 结束='"
				+ Common.Global.LogDate.AddDays(1).ToString("yyyy-MM-dd") + "'/></单据查询条件>", 5000, out nCount, out sError);
			// Earlier runs' R-1 documents also match the filter, so the two rows are found by
			// number and by 红冲原单.
			DataRow[] rows = ds.Tables[0].Select("目录 like '%档案编号=\"R-1\"%'", "编号");
			DataRow old = rows.First(x => (string)x["编号"] == sNo);
			DataRow red = rows.First(x => ((string)x["目录"]).Contains("红冲原单=\"" + sNo + "\""));
			Assert.Equal("冲", old["状态"]);
			Assert.Equal("红", red["状态"]);
			Assert.NotEqual(sNo, red["编号"]);
		}
	}
}
