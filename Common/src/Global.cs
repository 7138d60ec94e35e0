/*
 * Static client-wide state that the rest of the program reads: the server connection, the
 * logged-in user, the date and decimal settings, the desktop, company and permission data, and the
 * local settings file. Login replaces the connection and user fields only after the server accepts
 * the credentials. Init must run after a successful Login because it reads through m_Request and
 * uses the client directory Login stored. BranchLogin reuses the GUID from the last Login. The
 * local settings document is loaded lazily and shared by the login dialog and by window position
 * saving, and every change to it is written back through SaveXmlTempSettings.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Common
{
	/// <summary>
	/// 客户端全局状态: 服务器访问、登录信息、桌面、权限表和本地设置。
	/// </summary>
	public class Global
	{
		/// <summary>
		/// Caption used for message boxes raised from this class.
		/// </summary>
		public static string ProductName = "医药连锁管理系统";

		#region 服务器访问
		/// <summary>
		/// Null until InitRequest or a successful Login assigns it; ReLogin checks for null, but
		/// Init and CredenceTable dereference it directly.
		/// </summary>
		private static Request m_Request = null;
		private static BranchRequest m_BranchRequest = null;

		public static Request Request
		{
			get { return m_Request; }
		}

		public static BranchRequest BranchRequest
		{
			get { return m_BranchRequest; }
		}

		/// <summary>
		/// Creates a connection without logging in, so Url is set while user and operator fields
		/// keep their previous values.
		/// </summary>
		public static void InitRequest(string sURL)
		{
			m_sUrl = sURL;
			m_Request = new Request(ServiceUrl(sURL));
		}

		// 地址以/结尾, 后面直接接服务文件名
		private static string ServiceUrl(string sURL)
		{
			if (sURL != "" && !sURL.EndsWith("/"))
				sURL += "/";
			return sURL;
		}
		#endregion

		#region 窗口
		private static Form m_MainForm = null;
		public static Form MainForm
		{
			get { return m_MainForm; }
			set { m_MainForm = value; }
		}

		private static StatusBar m_StatusBar = null;
		public static StatusBar StatusBar
		{
			set { m_StatusBar = value; }
		}

		/// <summary>
		/// Set to true as the last step of Init, so it is true only after Init has finished without
		/// throwing.
		/// </summary>
		private static bool m_bSystemFlag = false;
		public static bool SystemFlag
		{
			get { return m_bSystemFlag; }
			set { m_bSystemFlag = value; }
		}

		public static void SysHelp()
		{
			// The help file is opened through Process.Start, which uses the program associated
			// with the file, and a failure is shown to the user instead of being thrown.
			string sFile = Path.Html + "index.htm";
			try
			{
				System.Diagnostics.Process.Start(sFile);
			}
			catch (Exception e)
			{
				MessageBox.Show("不能打开帮助文件" + sFile + ": " + e.Message, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
		#endregion

		#region 登录信息
		/// <summary>
		/// These fields are written together only by a successful Login; ChangePassword is the only
		/// other writer, and it touches only the password.
		/// </summary>
		private static string m_sUrl = "";
		private static string m_sAccountName = "";
		private static string m_sUserName = "";
		private static string m_sPassword = "";
		private static string m_sGUID = "";
		private static string m_sClientDir = "";

		public static string Url { get { return m_sUrl; } }
		public static string AccountName { get { return m_sAccountName; } }
		public static string UserName { get { return m_sUserName; } }
		public static string Password { get { return m_sPassword; } }
		// 修改口令后重新登录要用新口令
		internal static void ChangePassword(string sPassword) { m_sPassword = sPassword; }
		// 服务器上客户端文件的目录(Template/Clients/<版本标识>/)
		public static string ClientDir { get { return m_sClientDir; } }

		/// <summary>
		/// Login sets OperatorNo from the server reply, and Init later derives the operator name,
		/// post and post class from it.
		/// </summary>
		public static string OperatorNo = "";
		public static string OperatorName = "";
		public static string OperatorPostNo = "";
		public static string OperatorPostClassNo = "";
		/// <summary>
		/// Set by Login from 版本标识: 3 for the probation marker, the parsed number when it is an
		/// integer, otherwise 1.
		/// </summary>
		public static int SystemTypeID = 0;
		public static string TestUseFlag = "N";
		public static string BranchNo = "";
		public static string BranchName = "";

		private static DateTime m_LogDate = DateTime.Today;
		public static DateTime LogDate
		{
			get { return m_LogDate; }
			set { m_LogDate = value; }
		}

		public static string LogDateString
		{
			// Four-digit year, then two-digit month and day, separated by dashes, independent of
			// the machine's date format.
			get { return m_LogDate.ToString("yyyy-MM-dd"); }
		}

		public static int DateBetween = 0;
		public static int QuantityDecimals = 2;
		public static int PriceDecimals = 4;
		public static int AmountDecimals = 2;
		public static bool EditRowAddFlag = false;

		/// <summary>
		/// decimal.Round without a mode rounds halves to even, so Round(2.345m, 2) gives 2.34 and
		/// Round(2.355m, 2) gives 2.36.
		/// </summary>
		public static decimal Round(decimal d, int nDecimals)
		{
			return decimal.Round(d, nDecimals);
		}
		#endregion

		#region 登录
		public static bool Login()
		{
			return Login(false);
		}

		/// <summary>
		/// 显示登录对话框并登录; bChange为true时是切换用户, 失败时保留原来的登录。
		/// </summary>
		public static bool Login(bool bChange)
		{
			// The dialog is prefilled from the 登录 element of the local settings, so the last
			// successful server, account set and user are offered again.
			FormLogin form = new FormLogin();
			XmlElement el = TempSettingsElement("登录");
			form.ServerURL = el.GetAttribute("地址");
			form.AccountName = el.GetAttribute("账套");
			form.UserName = el.GetAttribute("用户");
			if (form.ShowDialog(MainForm) != DialogResult.OK)
				return false;
			string sError;
			// On failure the error is shown and the saved settings are left unchanged, and because
			// the overload below assigns globals only on success, the previous login stays active.
			if (!Login(form.ServerURL, form.AccountName, form.UserName, form.Password, out sError))
			{
				MessageBox.Show(MainForm, sError, "登录", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			// The address, account set and user are written and saved only after a successful
			// login, and the password is never put into the settings file.
			el.SetAttribute("地址", form.ServerURL);
			el.SetAttribute("账套", form.AccountName);
			el.SetAttribute("用户", form.UserName);
			SaveXmlTempSettings();
			return true;
		}

		/// <summary>
		/// 用UserManager.UserLogin登录, 成功后由返回的登录信息设置操作员等数据。
		/// </summary>
		public static bool Login(string sURL, string sAccount, string sUser, string sPassword, out string sError)
		{
			// A new Request is used so that a failed attempt leaves m_Request and its cookie
			// session untouched.
			Request request = new Request(ServiceUrl(sURL));
			string sXml = request.Login(sUser, sPassword, sAccount, out sError);
			if (sXml == null)
				return false;
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(sXml);
			XmlElement el = doc.DocumentElement;

			// The reply XML is parsed before any global is assigned, so a null reply or a
			// malformed reply leaves all login state as it was.
			m_Request = request;
			m_sUrl = sURL;
			m_sAccountName = sAccount;
			m_sUserName = sUser;
			m_sPassword = sPassword;
			m_sGUID = el.GetAttribute("GUID");
			OperatorNo = el.GetAttribute("职员编号");
			m_LogDate = DateTime.Parse(el.GetAttribute("登录日期"));
			m_sClientDir = el.GetAttribute("版本标识");
			// 试用版(加密狗不在)要检查使用期限
			if (m_sClientDir == "__Probation__")
				SystemTypeID = 3;
			else
			{
				// For example, 版本标识 "2" gives SystemTypeID 2, and "abc" fails to parse and falls
				// back to 1.
				try { SystemTypeID = int.Parse(m_sClientDir); }
				catch { SystemTypeID = 1; }
			}
			return true;
		}

		/// <summary>
		/// 会话丢失后用保存的用户和口令重新登录。
		/// </summary>
		public static bool ReLogin(out string sError)
		{
			// Without a previous connection there are no stored credentials to resend.
			if (m_Request == null)
			{
				sError = "没有登录";
				return false;
			}
			// The existing Request and its cookie container are reused with the stored
			// credentials, and only the login date is refreshed from the reply.
			string sXml = m_Request.Login(m_sUserName, m_sPassword, m_sAccountName, out sError);
			if (sXml == null)
				return false;
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(sXml);
			m_LogDate = DateTime.Parse(doc.DocumentElement.GetAttribute("登录日期"));
			return true;
		}

		/// <summary>
		/// 登录总店: 地址、账套、门店编号和口令在本地设置的"本店登录"中。
		/// </summary>
		public static bool BranchLogin()
		{
			// BranchNo and BranchName are taken from the settings before the request, so they keep
			// these values even when the branch login fails.
			XmlElement el = TempSettingsElement("本店登录");
			BranchNo = el.GetAttribute("编号");
			BranchName = el.GetAttribute("名称");
			BranchRequest request = new BranchRequest(ServiceUrl(el.GetAttribute("地址")));
			string sError;
			// m_sGUID comes from the last Login, so this must run after Login, and m_BranchRequest
			// is replaced only on success.
			if (request.BranchLogin(BranchNo, m_sGUID, el.GetAttribute("口令"), el.GetAttribute("账套"), out sError) == null)
			{
				MessageBox.Show(MainForm, "登录总店失败: \n" + sError, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			m_BranchRequest = request;
			return true;
		}
		#endregion

		#region 登录后的数据
		public static XmlDocument XmlDeskTop = null;
		public static XmlDocument XmlCompany = null;
		public static DataTable FoundationCredence = null;
		public static DataTable ProofCredence = null;
		public static DataTable ReportCredence = null;
		public static DataTable QueryCredence = null;
		public static DataTable ToolCredence = null;

		/// <summary>
		/// 读取登录后的数据: 服务器Template/Clients/<版本标识>/下的桌面.xml和公司.xml, 以及各类权限表。
		/// </summary>
		public static void Init()
		{
			string sError;
			// A missing desktop is fatal and throws, while a missing company file falls back to an
			// empty <公司/> so CompanyProperty returns "".
			string sXml = m_Request.LoadClientXmlFileContent(m_sClientDir, "桌面.xml", out sError);
			if (sXml == null)
				throw new Exception("读取桌面失败: " + sError);
			XmlDeskTop = new XmlDocument();
			XmlDeskTop.LoadXml(sXml);

			XmlCompany = new XmlDocument();
			sXml = m_Request.LoadClientXmlFileContent(m_sClientDir, "公司.xml", out sError);
			XmlCompany.LoadXml(sXml == null ? "<公司/>" : sXml);

			// One permission table per type, each read for the current OperatorNo, so Login must
			// have set the operator first.
			FoundationCredence = CredenceTable("基本信息");
			ProofCredence = CredenceTable("单据");
			ReportCredence = CredenceTable("报表");
			QueryCredence = CredenceTable("查询");
			ToolCredence = CredenceTable("工具");

			// With no operator number, the name keeps its old value while the post and post class
			// are cleared.
			if (OperatorNo != "")
				OperatorName = Foundation.Property("职员", OperatorNo, "名称");
			OperatorPostNo = OperatorNo == "" ? "" : Foundation.Property("职员", OperatorNo, "岗位编号");
			OperatorPostClassNo = "";
			if (OperatorPostNo != "")
				Foundation.GetXml("岗位", OperatorPostNo, out OperatorPostClassNo);
			m_bSystemFlag = true;
		}

		/// <summary>
		/// 当前用户有权限的名称表, 以名称为主键。
		/// </summary>
		private static DataTable CredenceTable(string sType)
		{
			string sError;
			// If the server returns nothing, an empty table with just a 名称 column is used, so
			// lookups still work and find no rights.
			DataSet ds = m_Request.GetNameCredenceList(sType, OperatorNo, out sError);
			DataTable dt;
			if (ds == null || ds.Tables.Count == 0)
			{
				dt = new DataTable(sType);
				dt.Columns.Add("名称", typeof(string));
			}
			else
				dt = ds.Tables[0];
			// Duplicate names are merged: rows "A", "A", "B" become "A", "B", which the primary
			// key below needs because it rejects duplicates.
			if (dt.Columns.Contains("名称"))
			{
				// 个人和职员组的权限可能给了同一名称
				dt = dt.DefaultView.ToTable(sType, true, "名称");
				// The key lets callers test a right by name with Rows.Find or Rows.Contains.
				dt.PrimaryKey = new DataColumn[] { dt.Columns["名称"] };
			}
			return dt;
		}

		public static string GetUriValue(XmlElement el, string sPath)
		{
			if (el == null) return "";
			// sPath is an XPath relative to el; a null element or no match both give "".
			XmlNode node = el.SelectSingleNode(sPath);
			if (node == null) return "";
			return node.InnerText;
		}

		public static string CompanyProperty(string sName)
		{
			if (XmlCompany == null) return "";
			XmlElement el = XmlCompany.DocumentElement;
			// A root attribute wins over a child node with the same name.
			if (el.HasAttribute(sName)) return el.GetAttribute(sName);
			return GetUriValue(el, sName);
		}
		#endregion

		#region 本地设置
		/// <summary>
		/// Cached after the first read so that all settings edits share one document until it is
		/// saved.
		/// </summary>
		private static XmlDocument m_XmlTempSettings = null;
		private static string TempSettingsFile
		{
			get { return Path.SysData + "临时设置.xml"; }
		}

		/// <summary>
		/// 本地界面设置(窗口位置、分隔比率等), 登录前也可使用。
		/// </summary>
		public static XmlDocument XmlTempSettings
		{
			get
			{
				if (m_XmlTempSettings == null)
				{
					m_XmlTempSettings = new XmlDocument();
					try
					{
						// A missing or unreadable file falls back to a default document containing
						// an empty 本店登录 element.
						m_XmlTempSettings.Load(TempSettingsFile);
					}
					catch
					{
						m_XmlTempSettings.LoadXml("<设置><本店登录 地址=\"\"/></设置>");
					}
				}
				return m_XmlTempSettings;
			}
		}

		public static void SaveXmlTempSettings()
		{
			try
			{
				// The data directory may not exist yet on first run, and Save would fail without
				// it.
				Directory.CreateDirectory(Path.SysData);
				XmlTempSettings.Save(TempSettingsFile);
			}
			catch (Exception e)
			{
				MessageBox.Show("保存设置失败: " + e.Message, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private static XmlElement TempSettingsElement(string sName)
		{
			XmlDocument doc = XmlTempSettings;
			// Returns the named child of the root, creating it in memory if absent; it reaches
			// disk only when SaveXmlTempSettings runs.
			XmlElement el = (XmlElement)doc.DocumentElement.SelectSingleNode(sName);
			if (el == null)
			{
				el = doc.CreateElement(sName);
				doc.DocumentElement.AppendChild(el);
			}
			return el;
		}

		private static XmlElement PositionElement(Form form)
		{
			XmlElement el = TempSettingsElement("窗口位置");
			// Positions are keyed by the form's full type name, so all instances of one form class
			// share one saved position.
			string sName = form.GetType().FullName;
			foreach (XmlElement child in el.SelectNodes("窗口"))
				if (child.GetAttribute("类") == sName)
					return child;
			XmlElement elForm = el.OwnerDocument.CreateElement("窗口");
			elForm.SetAttribute("类", sName);
			el.AppendChild(elForm);
			return elForm;
		}

		public static void LoadPosition(Form form)
		{
			XmlElement el = PositionElement(form);
			// No saved width means nothing was stored yet, so the form keeps its default
			// placement.
			if (el.GetAttribute("宽") == "")
				return;
			form.StartPosition = FormStartPosition.Manual;
			form.Bounds = new System.Drawing.Rectangle(int.Parse(el.GetAttribute("左")), int.Parse(el.GetAttribute("上")),
				int.Parse(el.GetAttribute("宽")), int.Parse(el.GetAttribute("高")));
			if (el.GetAttribute("最大") == "Y")
				form.WindowState = FormWindowState.Maximized;
		}

		public static void SavePosition(Form form)
		{
			// A minimized window's bounds are not useful, so nothing is recorded.
			if (form.WindowState == FormWindowState.Minimized)
				return;
			XmlElement el = PositionElement(form);
			el.SetAttribute("最大", form.WindowState == FormWindowState.Maximized ? "Y" : "N");
			// A maximized form records only the flag, keeping the last normal bounds so that
			// restoring returns to them.
			if (form.WindowState == FormWindowState.Normal)
			{
				el.SetAttribute("左", form.Left.ToString());
				el.SetAttribute("上", form.Top.ToString());
				el.SetAttribute("宽", form.Width.ToString());
				el.SetAttribute("高", form.Height.ToString());
			}
			SaveXmlTempSettings();
		}
		#endregion
	}
}
