using System;
using System.Data;
using System.Xml;
using Xunit;

// 会员管理 (003) on the server: the 添加会员 and 修改会员信息 documents (Order.New, Audit) write the
// member record (单据模板 审核 → 单据表模板/会员信息), which the query 修改会员信息 reads back.
public class MemberProofTests
{
	// the test area's own account set, kept across runs with its 职员
	const string Account = "i10srv";

	static Host.Session Login()
	{
		string err;
		if (!Host.Listed(Account))
			Host.CreateAccount(Account, "管理员", "");
		Host.Session s = new Host.Session();
		Assert.NotNull(s.User.UserLogin("管理员", "", Account, out err));
		if (!s.Basic.Add("职员", "", "<单据组><项 编号=\"I10E1\" 名称=\"营业员甲\" 子类=\"\" 禁止=\"N\"/></单据组>", out err))
			Assert.Contains("已经存在", err);
		return s;
	}

	// the document as XFormProof.GetXmlDoc writes it: one attribute per data field, the 营业员 picker as an element
	static string NewAndAudit(Host.Session s, string sName, string sFields)
	{
		string err;
		string xml = "<单据组><项 名称=\"" + sName + "\" 编号=\"\" 状态=\"普\" 日期=\"" + DateTime.Today.ToString("yyyy-MM-dd")
			+ "\" 岗位编号=\"\" " + sFields + "><编号 编号=\"I10E1\" 名称=\"营业员甲\"/><操作员 编号=\"I10E1\" 名称=\"营业员甲\"/></项></单据组>";
		Assert.True(s.Order.New(xml, out err), err);
		XmlDocument doc = new XmlDocument();
		doc.LoadXml(err);
		string sNo = doc.SelectSingleNode("单据组/项/@编号").Value;
		Assert.True(s.Order.Audit("<单据组><项 名称=\"" + sName + "\" 编号=\"" + sNo + "\" 审核员=\"营业员甲\" 审核员编号=\"I10E1\"/></单据组>", out err), err);
		return sNo;
	}

	static DataRow Member(Host.Session s, string sCard)
	{
		string err;
		DataSet ds = s.Tool.LoadList("修改会员信息", new string[] { sCard }, out err);
		Assert.True(ds != null, err);
		Assert.Equal(1, ds.Tables[0].Rows.Count);
		return ds.Tables[0].Rows[0];
	}

	[Fact]
	public void 添加会员AuditWritesTheMemberAnd修改会员信息ChangesIt()
	{
		Host.Session s = Login();
		string sCard = "C" + DateTime.Now.ToString("MMddHHmmss");
		string sOld = sCard + "L";
		string sPerson = "会员名称=\"李四\" 会员状态=\"正在启用\" 性别=\"女\" 出生日期=\"1980-05-06\" 身份证号=\"110\" 职业=\"教师\" 职务=\"\" 联系电话=\"123\" 邮编=\"\" 联系地址=\"北京路1号\" 联系人=\"王五\" 联系人电话=\"\" 联系人地址=\"\" 单位名称=\"\" 单位电话=\"\" 单位邮编=\"\" 单位地址=\"\" 简要病史或消费原因=\"高血压\" 药物过敏史=\"青霉素\" 营业员=\"营业员甲\" 操作员名称=\"营业员甲\"";

		// an unknown card finds nothing: the form's duplicate check lets it through
		string err;
		Assert.Equal(0, s.Tool.LoadList("修改会员信息", new string[] { sOld }, out err).Tables[0].Rows.Count);

		Assert.StartsWith("TJHY", NewAndAudit(s, "添加会员", "会员卡编号=\"" + sOld + "\" 原卡号=\"\" 原始金额=\"0\" 推荐人=\"\" 发卡日期=\"2026-03-01\" 生效日期=\"2026-03-01\" " + sPerson));
		DataRow m = Member(s, sOld);
		Assert.Equal("李四", m["会员名称"]);
		Assert.Equal("I10E1", m["营业员编号"]);
		Assert.Equal("营业员甲", m["营业员"]);
		Assert.Equal("王五", m["主要联系人"]);
		Assert.Equal(new DateTime(1980, 5, 6), Convert.ToDateTime(m["出生日期"]));
		Assert.Equal(0m, m["金额"]);

		// F11: the lost card's data on a new card, the old number kept as 原卡号
		NewAndAudit(s, "添加会员", "会员卡编号=\"" + sCard + "\" 原卡号=\"" + sOld + "\" 原始金额=\"" + m["金额"] + "\" 推荐人=\"" + sOld + "\" 发卡日期=\"2026-03-10\" 生效日期=\"2026-03-10\" " + sPerson);
		m = Member(s, sCard);
		Assert.Equal(sOld, m["原卡号"]);
		Assert.Equal(sOld, m["推荐人"]);

		// 修改会员信息 writes the changed fields over the member of that card
		Assert.StartsWith("XGHY", NewAndAudit(s, "修改会员信息", "会员卡编号=\"" + sCard + "\" 原卡号=\"" + sOld + "\" 原始金额=\"12.5\" 本月金额=\"0\" 推荐人=\"\" 发卡日期=\"2026-03-10\" 生效日期=\"2026-03-10\" "
			+ sPerson.Replace("北京路1号", "上海路2号").Replace("正在启用", "暂时冻结")));
		m = Member(s, sCard);
		Assert.Equal("上海路2号", m["联系地址"]);
		Assert.Equal("暂时冻结", m["会员状态"]);
		Assert.Equal(12.5m, m["金额"]);
		Assert.Equal("李四", Member(s, sOld)["会员名称"]);
	}
}
