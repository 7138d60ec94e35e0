/*
 * Holds static helpers shared by every request in the application domain. The static constructor
 * fixes the Template directory, and the CheckDog methods cache the results of Dog.CheckDog in
 * static fields exposed as read-only properties. The other methods load files and scripts and pick
 * ledger and table objects from an account's template. They also run GO-separated SQL scripts and
 * round or convert values.
 */
using System;
using System.Xml;
using System.Web;
using System.Web.SessionState;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Collections;
using System.Reflection;

namespace ERPWebService
{
	class GlobalFunc
	{
		/// <summary>
		/// These four fields are set only by Dog.CheckDog through out parameters; the properties
		/// below just return them.
		/// </summary>
		static bool m_bHaveDog = false;
		static bool m_bChainFlag = false;
		static string m_strDogError = null;
		static bool m_bProbationDog = false;
		/// <summary>
		/// MinValue makes the first throttled check always run.
		/// </summary>
		static DateTime m_lastDogTime = DateTime.MinValue;
		static string m_strBaseDirectory;

		public static string BaseDirectory
		{
			get 
			{ 
				return m_strBaseDirectory;
			}
		}

		public static bool HaveDog
		{
			get { return m_bHaveDog; } 
		}

		public static bool ChainDog
		{
			get { return m_bChainFlag; } 
		}
		
		public static string DogError
		{
			get { return m_strDogError; } 
		}

		public static bool ProbationDog
		{
			get { return m_bProbationDog; } 
		}

		// static initilizer
		static GlobalFunc()
		{
			int i;
			string sBase = AppDomain.CurrentDomain.BaseDirectory;
			// Starts two characters from the end to skip a trailing separator, so the scan stops
			// at the separator before the last folder. For example, "D:/site/bin/" becomes
			// "D:/site/" and the result is "D:/site/Template/". With no separator, the whole path
			// is kept.
			i = sBase.Length -2;
			while (i >= 0) 
			{
				if (sBase[i] == '/' || sBase[i] == '\\')
				{
					break;
				}
				i --;
			}
			if (i >= 0) 
				sBase = sBase.Substring(0, i + 1);
			m_strBaseDirectory = sBase + "Template/";
		}

		// try to check dog, no exception throw
		// result if false, there should be a check error
		public static bool CheckHaveDog()
		{
			// dot't check dog too often
			DateTime time = DateTime.Now;
			// Within five hours of the last check it returns true without reading the cached
			// m_bHaveDog.
			if (time -m_lastDogTime < TimeSpan.FromHours(5)) 
			{
				return true;
			}
			// The time is stamped before checking, so a failing check also starts a new five-hour
			// window.
			m_lastDogTime = time;

			Dog.CheckDog(out m_bHaveDog, out m_bChainFlag, out m_bProbationDog, out m_strDogError);
			// A failed check is retried once, and the second result replaces all four fields.
			if (!m_bHaveDog)
			{
				Dog.CheckDog(out m_bHaveDog, out m_bChainFlag, out m_bProbationDog, out m_strDogError);
			}
			return m_bHaveDog;
		}

		// try to check dog, no exception throw
		// result if false, there should be a check error
		public static void CheckDog()
		{
			// dot't check dog too often
			DateTime time = DateTime.Now;
			// Same throttle and single retry as CheckHaveDog, but without a result; callers read
			// the properties afterwards.
			if (time -m_lastDogTime < TimeSpan.FromHours(5)) 
			{
				return;
			}
			m_lastDogTime = time;

			Dog.CheckDog(out m_bHaveDog, out m_bChainFlag, out m_bProbationDog, out m_strDogError);
			if (!m_bHaveDog)
			{
				Dog.CheckDog(out m_bHaveDog, out m_bChainFlag, out m_bProbationDog, out m_strDogError);
			}
		}

		// force to check dog, no exception throw
        // result if false, there should be a check error
		public static void ForceCheckDog()
		{
			// Ignores the five-hour window but still restarts it.
			m_lastDogTime = DateTime.Now;
			Dog.CheckDog(out m_bHaveDog, out m_bChainFlag, out m_bProbationDog, out m_strDogError);
			if (!m_bHaveDog)
			{
				Dog.CheckDog(out m_bHaveDog, out m_bChainFlag, out m_bProbationDog, out m_strDogError);
			}
		}

		public static string LoadScriptFile(string strFileSql)
		{
			StreamReader sr = null;

			try
			{
				// Returns null when the file cannot be opened; a read failure also yields null,
				// after the reader is closed.
				sr = File.OpenText(strFileSql);
			}
			catch
			{
				return null;
			}
			string strContent = null;
			try
			{
				strContent = sr.ReadToEnd();
			}
			catch
			{
			}
			sr.Close();
			return strContent;
		}

		public static string LoadScriptFile(string strType, XmlDocument xmlConfig)
		{
			if (xmlConfig == null)
			{
				throw new Exception("系统错误: System.Config文件错误");
			}
			XmlElement xmlRoot = xmlConfig.DocumentElement;
			if (xmlRoot == null)
			{
				throw new Exception("系统错误: System.Config文件错误");
			}
			// Finds the 项 under 账套模板表 whose 名称 equals the type; its 脚本文件 attribute names a file
			// under BaseDirectory/模板/<type>/.
			XmlElement xmlType = (XmlElement)xmlRoot.SelectSingleNode("账套模板表/项[@名称='" + strType + "']");
			if (xmlType == null)
			{
				throw new Exception("系统错误: System.Config文件中找不到账套类型[" + strType + "]");
			}
			string strName = xmlType.GetAttribute("脚本文件");
			string strContent = LoadScriptFile(BaseDirectory + "模板" + "/" + strType + "/" +strName);
			if (strContent == null)
			{
				throw new Exception("打不开脚本文件[" + strName + "]");
			}
			return strContent;
		}

		public static ITakeDetailRecord GetAccountBook(Account acc, string strAccountBookName, SqlCommand sqlComm)
		{
			XmlElement root = acc.Template.DocumentElement;
			root = (XmlElement) root.SelectSingleNode("台账模板/" + strAccountBookName);
			if (root == null)
			{
				throw new Exception("系统错误,找不到台账[" + strAccountBookName + "]");
			}
			string strType = root.GetAttribute("类型");
			// Dispatches on the template's 类型. Empty builds an AccountBook, 成本 follows 引用 to
			// another template node, and 模块 loads a class from an assembly; any other value
			// throws.
			switch (strType)
			{
				case "" :
					return new AccountBook(acc, root, sqlComm);
				case "成本" :
					string strRef = root.GetAttribute("引用");
					if (strRef == "") 
					{
						throw new Exception("系统错误,成本台账[" + strAccountBookName + "]没有指定引用的算法台账");
					}
					return GetCostBook(acc, strRef, sqlComm);
				case "模块" :
					return LoadAsmTalbe(root, sqlComm);
				default :
					throw new Exception("系统错误,台账[" + strAccountBookName + "]类型错误");
			}
		}

		static private ITakeDetailRecord GetCostBook(Account acc, string strName, SqlCommand sqlComm)
		{
			XmlElement root = acc.Template.DocumentElement;
			root = (XmlElement) root.SelectSingleNode("台账模板/" + strName);
			if (root == null)
			{
				throw new Exception("系统错误,找不到成本台账[" + strName + "]");
			}
			string strArith = root.GetAttribute("算法");
			if (strArith == "") 
			{
				throw new Exception("系统错误,成本台账[" + strName + "]没有指定算法");
			}
			// Only 移动平均 yields a book; the other listed methods throw a not-supported error.
			switch (strArith)
			{
				case "移动平均" :
					return new MoveAverageBook(acc, root, sqlComm);
				case "每月平均" :
					throw new Exception("系统错误, 每月平均法尚未支持");
				case "先进先出" :
					throw new Exception("系统错误, 先进先出法尚未支持");
				case "后进先出" :
					throw new Exception("系统错误, 后进先出法尚未支持");
				default :
					throw new Exception("系统错误, 不支持的成本算法[" + strArith + "]");
			}
		}

		static private ITakeDetailRecord LoadAsmTalbe(XmlElement node, SqlCommand sqlComm)
		{
			string strDll = node.GetAttribute("模块");
			if (strDll == "")
				throw new Exception("系统错误: 台账[" + node.Name + "]模块调用没有指定模块文件名");
			string strClass = node.GetAttribute("类");
			if (strClass == "")
				throw new Exception("系统错误: 台账[" + node.Name + "]汇总模块调用没有指定调用类");

			// The module path is the domain's base directory plus BIN/, not the Template-based
			// BaseDirectory property.
			strDll = System.AppDomain.CurrentDomain.BaseDirectory + "BIN" + "/" + strDll;
            Assembly asm = Assembly.LoadFrom(strDll);
			if (asm == null)
				throw new Exception("系统错误: 加载模块[" + strDll + "]失败");
			object obj = asm.CreateInstance(strClass);
			if (obj == null)
				throw new Exception("系统错误: 创建[" + strClass + "]失败");
			// A class that does not implement ITakeDetailRecord throws InvalidCastException here.
			// The method returns what GetObject builds from the command, not the created instance.
			ITakeDetailRecord tblObj = (ITakeDetailRecord) obj;
			return tblObj.GetObject(sqlComm);
		}

		public static AccountTable GetAccountTable(Account acc, string strAccountTableName, SqlCommand sqlComm)
		{
			XmlElement root = acc.Template.DocumentElement;
			// Tables are looked up under 单据表模板 by element name.
			root = (XmlElement) root.SelectSingleNode("单据表模板/" + strAccountTableName);
			if (root == null)
			{
				throw new Exception("系统错误,找不到存取表[" + strAccountTableName + "]");
			}
			return new AccountTable(acc, root, sqlComm);
		}

		public static void RunScript(string strScript, SqlCommand sqlComm)
		{
			const int INTERVAL = 4;
			// Wrapping the script in separators makes every batch end with GO plus CRLF. The first
			// pass, with n at 1, sends only the leading space and skips the prepended separator.
			// For example, "A\r\nGO\r\nB" runs " ", then "A\r\n", then "B ". Matching is
			// case-sensitive and needs CRLF right after GO.
			string strNotToken = " GO\r\n" + strScript + " GO\r\n";
			int n = 1;
			do
			{
				sqlComm.CommandText =strNotToken.Substring(0, n);
				sqlComm.ExecuteNonQuery();
				// n + INTERVAL skips the batch plus the four characters of GO and CRLF.
				strNotToken = strNotToken.Substring(n + INTERVAL);
				n = strNotToken.IndexOf("GO\r\n");
			} while (n >= 0);
		}

		public static bool LoadXml(string strXml, out XmlDocument xml, out string strError)
		{
			xml = new XmlDocument();
			try
			{
				xml.LoadXml(strXml);
			}
			catch
			{
				strError = "通讯错误: 输入Xml格式有错误";
				return false;
			}
			strError = "";
			return true;
		}

		public const decimal Dec0 = 0M;

		public static decimal Cent(decimal d)
		{
			// Rounds to cents with halves away from zero: 1.235 becomes 123.5, then 124, then
			// 1.24, and -1.235 becomes -124 and -1.24.
			d *= 100;
			if (d < 0M) d -= 0.5M;
			else d += 0.5M;
			return Decimal.Truncate(d) / 100M;
		}

		public static decimal GetDecimalParam(Hashtable htParam, string strName)
		{
			Object obj = htParam[strName];
			if (obj == null)
			{
				throw new Exception("系统错误, 参数缺少[" + strName + "]");
			}
			decimal d = 0M;
			try
			{
				// An unboxing cast needs exactly a boxed decimal; a boxed int or string fails and
				// is reported as a type error.
				d = (decimal) obj;
			}
			catch
			{
				throw new Exception("系统错误, 参数[" + strName + "]类型错误");
			}
			return d;
		}

		public static decimal GetDecimalRow(DataRow dr, string strName)
		{
			// A missing column throws from the indexer before the try, while DBNull or a
			// non-decimal value becomes the 数据库字段 error.
			Object obj = dr[strName];
			decimal d = 0M;
			try
			{
				d = (decimal) obj;
			}
			catch
			{
				throw new Exception("系统错误, 数据库字段[" + strName + "]数据类型不是数字");
			}
			return d;
		}

		public static string GetExceptionMessage(Exception exp)
		{
			string strMessage = exp.Message;
			// Appends every inner message in order, e.g. "A -- B -- C" for three levels.
			while ((exp = exp.InnerException) != null) 
			{
				strMessage += " -- " + exp.Message;

			}
			return strMessage;
		}

		public static bool LoadXmlFile(string strFilePathName, out XmlDocument xml, out string strError)
		{
			xml = new XmlDocument();
			try
			{
				xml.Load(strFilePathName);
			}
			catch
			{
				strError = "通讯错误: 文件名为空或输入Xml格式有错误";
				return false;
			}
			strError = "";
			return true;
		}
			
		public static bool SaveXmlFile(string strFilePathName, string strFileContent, out string strError)
		{
			XmlDocument xml = new XmlDocument();
			try
			{
				// Parsing first keeps malformed text from being written; a parse or a save failure
				// returns the same message.
				xml.LoadXml(strFileContent);
				xml.Save(strFilePathName);
			}
			catch
			{
				strError = "通讯错误: 输入Xml格式有错误!";
				return false;
			}
			strError = "";
			return true;
		}

		/// <summary>
		/// 载入图片到字节数组中
		/// </summary>
		/// <param name="strFilePathName">图片的位置</param>
		/// <param name="bytes">要返回的字节数组</param>
		public static bool LoadPictureFile(string strFilePathName, out byte[] bytes, out string strError)
		{
			bytes = null;

			try
			{
				FileStream fs = System.IO.File.OpenRead(strFilePathName);
				// Allocates the full file length; an empty file gives a zero-length array and
				// true.
				int nLength = (int)fs.Length;
				bytes =new byte[nLength];
				if (nLength>0)
				{
					fs.Read(bytes,0,nLength);
				}
				fs.Close();
			}
			catch
			{
				strError = "通讯错误: 文件名为空或输入图片格式有错误";
				return false;
			}
			strError = "";
			return true;
		}

	} // end of class
} // end of namespace
