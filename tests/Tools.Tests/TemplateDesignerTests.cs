/*
 * Tests the template designer by opening its main form on a temporary template file named in the
 * config file beside the test binary. The test edits a ledger item through FormEdit, lets the form
 * save on close, and reads back the XML. The static Check methods are also called directly on
 * hand-made and shipped templates. Application.DoEvents after Show and Close lets the load and
 * close handlers run before the assertions.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using 模板设计器;

// T1: 模板设计器 opens a business template, edits and checks an item, saves, and reopens the last file.
public class TemplateDesignerTests
{
	/// <summary>
	/// Unlike the account test's flags this set has no Static, so only instance members are found.
	/// </summary>
	const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

	static object Field(object o, string name) { return o.GetType().GetField(name, Any).GetValue(o); }
	/// <summary>
	/// GetMethod by name alone throws AmbiguousMatchException if the name is overloaded.
	/// </summary>
	static void Call(object o, string name, params object[] args) { o.GetType().GetMethod(name, Any).Invoke(o, args); }

	[Fact]
	public void OpensEditsChecksSavesAndReopensTheLastFile()
	{
		// Unique per run, so parallel or repeated runs do not collide.
		string file = Path.Combine(Path.GetTempPath(), "t1-" + Guid.NewGuid().ToString("N") + ".xml");
		string config = AppDomain.CurrentDomain.BaseDirectory + "模板设计器.Config";
		File.WriteAllText(file, "<?xml version='1.0' encoding='utf-8'?><模板><台账模板><库存台账><流水表 表名='库存流水'><字段 名称='数量'/></流水表></库存台账></台账模板></模板>");
		// The config names this file, which is why the main form opens it and shows it in its
		// title.
		File.WriteAllText(config, "<?xml version='1.0' encoding='utf-8'?><设置><文件 名称='" + file + "'/><位置/></设置>");
		try
		{
			FormMain main = new FormMain();
			main.Show();
			Application.DoEvents();
			ListView lv = (ListView)Field(main, "listViewAccount");
			Assert.Equal("库存台账", lv.Items[0].Text);
			Assert.Contains(file, main.Text);

			lv.Items[0].Selected = true;
			// Opening the selected item adds a FormEdit to m_formEditList; the test takes the
			// first one.
			Call(main, "DoViewClick", lv);
			FormEdit fe = (FormEdit)((ArrayList)Field(main, "m_formEditList"))[0];
			Assert.Contains("库存流水", fe.EditText);
			// The state table gets a unit and a constraint because Check refuses either one
			// missing (see the next test).
			fe.EditText = "<库存台账><流水表 表名='库存流水'><字段 名称='数量'/><字段 名称='金额'/></流水表><状态表 表名='库存状态' 计量='数量金额'><约束><字段 名称='商品编号'/></约束></状态表></库存台账>";
			Call(fe, "menuItemCheck_Click", fe, EventArgs.Empty);
			// Closing the main form writes the file; the assertions read it back and also find a
			// 单据模板 element that the input lacked.
			main.Close();
			Application.DoEvents();

			XmlDocument saved = new XmlDocument();
			saved.Load(file);
			Assert.NotNull(saved.SelectSingleNode("/模板/台账模板/库存台账/流水表/字段[@名称='金额']"));
			Assert.NotNull(saved.SelectSingleNode("/模板/单据模板"));

			FormMain again = new FormMain();
			again.Show();
			Application.DoEvents();
			Assert.Contains(file, again.Text);
			// The reopened file still has its single ledger.
			Assert.Single(((ListView)Field(again, "listViewAccount")).Items);
			again.Close();
		}
		finally
		{
			File.Delete(file);
			File.Delete(config);
		}
	}

	[Fact]
	public void LedgerCheckRefusesWhatTheServerCannotPost()
	{
		XmlDocument doc = new XmlDocument();
		doc.LoadXml("<模板><台账模板><库存台账/></台账模板></模板>");
		XmlElement root = doc.DocumentElement;
		// Each fragment is parsed in its own document, separate from root's.
		Func<string, XmlElement> item = s => { XmlDocument d = new XmlDocument(); d.LoadXml(s); return d.DocumentElement; };

		Exception ex = Assert.Throws<Exception>(() => Check.CheckAccountTemplate(item("<甲/>"), root));
		Assert.Contains("内容为空", ex.Message);
		ex = Assert.Throws<Exception>(() => Check.CheckAccountTemplate(item("<甲><流水表 表名='x'><字段 名称='借贷'/></流水表></甲>"), root));
		Assert.Contains("默认字段", ex.Message);
		ex = Assert.Throws<Exception>(() => Check.CheckAccountTemplate(item("<甲><状态表 表名='x' 计量='件'/></甲>"), root));
		Assert.Contains("计量", ex.Message);
		ex = Assert.Throws<Exception>(() => Check.CheckAccountTemplate(item("<甲><状态表 表名='x' 计量='数量'/></甲>"), root));
		Assert.Contains("约束", ex.Message);
		ex = Assert.Throws<Exception>(() => Check.CheckAccountTemplate(item("<甲 类型='成本' 引用='乙台账'/>"), root));
		Assert.Contains("没有定义", ex.Message);
		// A reference to an existing ledger passes without throwing.
		Check.CheckAccountTemplate(item("<甲 类型='成本' 引用='库存台账'/>"), root);
	}

	// The shipped business template passes 检查 (the whole 单据模板) and each item's 校验, except 会员积分: the
	// server's 模块 ledger (GlobalFunc.GetAccountBook loads IntegralRefresh.dll), a 类型 that Check refuses.
	[Fact]
	public void ShippedTemplatePassesItsChecks()
	{
		XmlDocument doc = new XmlDocument();
		doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../ERPWebService/Template/Cyclostyle.xml"));
		XmlElement root = doc.DocumentElement;
		ArrayList messages = new ArrayList();
		// CheckProofTemplate shows message boxes. The timer ticks in their modal loop, records
		// each text and closes the box.
		Timer timer = new Timer();
		timer.Interval = 100;
		timer.Tick += delegate
		{
			foreach (Form f in new ArrayList(Application.OpenForms))
				if (f.GetType().Name == "MessageBoxForm" && f.Visible) { messages.Add(Field(f, "msgbox_text")); f.DialogResult = DialogResult.OK; }
		};
		timer.Start();
		Check.CheckProofTemplate((XmlElement)root.SelectSingleNode("单据模板"), root);
		timer.Dispose();
		// Errors are collected rather than thrown, so one run reports every failing item.
		foreach (XmlElement e in root.SelectNodes("台账模板/*[not(@类型='模块')]"))
			try { Check.CheckAccountTemplate(e, root); } catch (Exception ex) { messages.Add(ex.Message); }
		foreach (XmlElement e in root.SelectNodes("单据表模板/*"))
			try { Check.CheckTableTemplate(e, root); } catch (Exception ex) { messages.Add(ex.Message); }
		foreach (XmlElement e in root.SelectNodes("单据模板/*"))
			try { Check.CheckOneProofTemplate(e, root); } catch (Exception ex) { messages.Add(ex.Message); }
		// Joined, so a failure prints all the messages at once.
		Assert.Equal("", string.Join("\n", messages.ToArray()));
	}
}
