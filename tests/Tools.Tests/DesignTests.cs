using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Common;
using Design;
using Xunit;

// D1: Design.exe logs in as the client does, opens the shipped print template, adds a text box bound to
// a field, a horizontal and a vertical line, moves and resizes them by mouse and keys, sets the page and
// the grid, saves, reopens, and previews through Common.Print (printed to the default printer).
public class DesignTests
{
	const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
	static readonly string Url = Environment.GetEnvironmentVariable("ERP_SERVER_URL") ?? "http://127.0.0.1:8080/ERPWebService/";
	// the account set of the printing tests (tests/Client.Tests/PrintTests.cs): 管理员's password is its name
	const string Account = "print";
	const string Password = "print";

	static FieldInfo FieldOf(Type t, string name) { return t == null ? null : t.GetField(name, Any) ?? FieldOf(t.BaseType, name); }
	static object Field(object o, string name) { return FieldOf(o.GetType(), name).GetValue(o); }
	static void Call(object o, string name, params object[] args) { o.GetType().GetMethod(name, Any, null, Array.ConvertAll(args, a => a.GetType()), null).Invoke(o, args); }
	static void Raise(Control c, string name, EventArgs e) { typeof(Control).GetMethod(name, Any).Invoke(c, new object[] { e }); }
	static void Mouse(Control c, string name, int x, int y) { Raise(c, name, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }
	static void Drag(Control c, int x1, int y1, int x2, int y2)
	{
		Mouse(c, "OnMouseDown", x1, y1);
		Mouse(c, "OnMouseMove", x2, y2);
		Mouse(c, "OnMouseUp", x2, y2);
	}

	// Modal dialogs are handled, in order, by a timer as they come up.
	static readonly Queue<Func<Form, bool>> Steps = new Queue<Func<Form, bool>>();
	static readonly Timer StepTimer = new Timer();
	static Exception Failure;
	static DesignTests()
	{
		StepTimer.Interval = 200;
		StepTimer.Tick += delegate
		{
			// Mono's finalizer of an undisposed dialog lays out its disposed owner and kills the test host
			foreach (Form f in Application.OpenForms)
				GC.SuppressFinalize(f);
			if (Steps.Count == 0) return;
			foreach (Form f in Application.OpenForms)
				try { if (f.Visible && Steps.Peek()(f)) { Steps.Dequeue(); return; } }
				catch (Exception ex) { Failure = ex; Steps.Clear(); f.Close(); return; }
		};
		StepTimer.Start();
	}
	static void When<T>(Action<T> act) where T : class
	{
		Steps.Enqueue(f =>
		{
			// a CommonDialog runs in a DialogForm whose owner is the dialog
			FieldInfo owner = FieldOf(f.GetType(), "owner");
			object o = typeof(CommonDialog).IsAssignableFrom(owner.FieldType) ? owner.GetValue(f) : f;
			T t = o as T;
			if (t == null) return false;
			act(t);
			return true;
		});
	}
	// runs a menu handler that shows dialogs; each queued step must have run
	static void Modal(Form2 form, string handler)
	{
		Call(form, handler, form, EventArgs.Empty);
		Assert.Null(Failure);
		Assert.Empty(Steps);
	}
	static void Click(object form, string button) { ((Button)Field(form, button)).PerformClick(); }
	static void Open(Form2 form, string file)
	{
		When<OpenFileDialog>(d => { ((ComboBox)Field(d, "fileNameComboBox")).Text = file; Click(d, "openSaveButton"); });
		Modal(form, "menuItem20_Click");
	}
	static DrawView View(Form2 form, string caption)
	{
		foreach (Section s in (Section[])Field(form, "sections"))
			if (s.Caption == caption) return (DrawView)Field(s, "drawView1");
		return null;
	}

	[Fact]
	public void 打开模板_加文本框和线_移动改大小_页面与网格_保存重开_预览打印()
	{
		string sError;
		Request request = new Request(Url);
		if (!request.CreateAccount(Account, "医药总店", Account, 25, 12, DateTime.Today, "管理员", Password, out sError))
			Assert.Equal("账套已经存在", sError);
		Assert.True(Global.Login(Url, Account, "管理员", Password, out sError), sError);
		Global.Init();

		string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "d1-" + Guid.NewGuid().ToString("N") + ".xml");
		File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data/ProofPrint/print员工培训记录表.xml"), file);
		Form2 form = new Form2();
		try
		{
			form.Show();
			Application.DoEvents();
			Open(form, file);
			Assert.Contains(file, form.Text);
			DrawView view = View(form, "报表尾");
			Assert.Equal(3, view.Document.m_objects.Count);
			Raise(view, "OnEnter", EventArgs.Empty);

			// 表格→文本框, drawn by mouse right of the band's items (pressing on one would move it), bound by
			// 设置数据… (DataSetter) to a system field
			Call(form, "menuItem14_Click", form, EventArgs.Empty);
			Drag(view, 496, 0, 616, 20);
			DrawRect box = (DrawRect)view.Document.m_objects[3];
			Assert.Equal(new Rectangle(496, 0, 120, 24), box.m_position);
			// as a right click on the view sets it before 设置数据… is chosen
			FieldOf(typeof(ContextMenu), "src_control").SetValue(Field(form, "contextMenuDrawView"), view);
			When<DataSetter>(d =>
			{
				ListBox list = (ListBox)Field(d, "listBoxData");
				foreach (object item in list.Items)
					if (item.ToString() == "#账套名称") list.SelectedItem = item;
				Click(d, "buttonOK");
			});
			Modal(form, "menuItemData_Click");
			Assert.Equal("#账套名称", box.Data.uri);

			// 表格→横线 and 表格→竖线, drawn by mouse
			Call(form, "menuItem15_Click", form, EventArgs.Empty);
			Drag(view, 496, 40, 680, 44);
			Call(form, "menuItem22_Click", form, EventArgs.Empty);
			Drag(view, 696, 2, 700, 40);
			Assert.Equal(6, view.Document.m_objects.Count);

			// move the box by mouse (whole grid cells), resize it by its bottom-right handle
			Drag(view, 506, 12, 522, 12);
			Assert.Equal(new Rectangle(512, 0, 120, 24), box.m_position);
			Drag(view, 635, 27, 651, 27);
			Assert.Equal(new Rectangle(512, 0, 136, 24), box.m_position);
			// arrows move by a grid cell, Shift+arrows resize
			Raise(view, "OnKeyDown", new KeyEventArgs(Keys.Right));
			Raise(view, "OnKeyDown", new KeyEventArgs(Keys.Up | Keys.Shift));
			Assert.Equal(new Rectangle(520, 0, 136, 16), box.m_position);
			// the horizontal line: selected by a click, made a cell longer
			Mouse(view, "OnMouseDown", 600, 40);
			Mouse(view, "OnMouseUp", 600, 40);
			Raise(view, "OnKeyDown", new KeyEventArgs(Keys.Right | Keys.Shift));

			// 页面设置 (PageSetter) and 设置网格 (GridSetter)
			When<PageSetter>(d => { ((NumericUpDown)Field(d, "numericUp")).Value = 20; Click(d, "buttonOK"); });
			Modal(form, "menuItem7_Click");
			When<GridSetter>(d => { ((NumericUpDown)Field(d, "numericWidth")).Value = 10; Click(d, "buttonOK"); });
			Modal(form, "menuItem23_Click");
			Assert.Equal(10, GridPixels.width);
			GridPixels.width = 8;

			Call(form, "menuItem3_Click", form, EventArgs.Empty);
			Assert.False(view.Document.Modified);
		}
		finally
		{
			form.Dispose();
		}

		XmlDocument saved = new XmlDocument();
		saved.Load(file);
		Assert.Equal("20", saved.DocumentElement.GetAttribute("上边距"));
		XmlElement el = (XmlElement)saved.SelectSingleNode("/报表/报表尾/文[@uri='#账套名称']");
		Assert.Equal(new[] { "130", "0", "34", "4" }, new[] { el.GetAttribute("左"), el.GetAttribute("上"), el.GetAttribute("宽"), el.GetAttribute("高") });
		el = (XmlElement)saved.SelectSingleNode("/报表/报表尾/横线");
		Assert.Equal(new[] { "124", "10", "48" }, new[] { el.GetAttribute("左"), el.GetAttribute("上"), el.GetAttribute("长") });
		el = (XmlElement)saved.SelectSingleNode("/报表/报表尾/竖线");
		Assert.Equal(new[] { "174", "0", "10" }, new[] { el.GetAttribute("左"), el.GetAttribute("上"), el.GetAttribute("长") });

		// reopened: everything in place; 打印预览 (Common.Print) and print from the preview
		form = new Form2();
		try
		{
			form.Show();
			Application.DoEvents();
			Open(form, file);
			DrawView view = View(form, "报表尾");
			Assert.Equal(6, view.Document.m_objects.Count);
			Assert.Equal(new Rectangle(520, 0, 136, 16), ((DrawObj)view.Document.m_objects[3]).m_position);
			Assert.Equal("#账套名称", ((DrawRect)view.Document.m_objects[3]).Data.uri);

			DateTime since = DateTime.Now;
			string text = null;
			When<PrintDialog>(d => Click(d, "accept_button"));
			// under Mono, OK in the printer dialog sends the pages to the printer as the preview draws
			// them: it is closed once they are printed
			When<PrintPreviewDialog>(d => { text = Printer.PdfText(since, "员工培训记录表"); d.Close(); });
			Modal(form, "menuItem2_Click");
			Assert.Contains("培训主题：培训主题", text);
			Assert.Equal(2, text.Split(new[] { Account }, StringSplitOptions.None).Length - 1);
		}
		finally
		{
			form.Dispose();
			File.Delete(file);
		}
	}
}
