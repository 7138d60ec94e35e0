/*
 * Strips the menu items of an XML document that the current user is not allowed to use, then
 * returns the same instance. Each "项" element is emptied by RemoveAll, which drops its attributes
 * and children, unless its "模块" value lets it through. For "基础信息", "单据" and "其它", the "标题"
 * attribute must be found as a primary key in the matching Global table. "报表" and "查询" items are
 * always kept.
 */
namespace XControls
{
	using System.Xml;
	using Common;
	public class DesktopCredence
	{
		public static XmlDocument DesktopXml(XmlDocument doc)
		{
			if(!InitLicense()) return null;
			doc = CheckUserLicense(doc);
			
			XmlElement ele; 
			System.Data.DataTable credence;
			string name;
			foreach(XmlNode node in doc.SelectNodes("//项"))
			{
				ele = (XmlElement)node;
				credence = null;
				name = "";		
				switch (ele.GetAttribute("模块"))
				{
					case "基础信息":
						credence = Global.FoundationCredence;
						// 权限按标题保存 (用户权限设置, 岗位权限), XDirFoundation 也按标题查
						name = ele.GetAttribute("标题");
						// An empty OperatorNo sets name to null, so every item in this module is
						// kept without a lookup.
						if(Global.OperatorNo == "") name = null;
						break;
					case "单据":
						credence = Global.ProofCredence;
						name = ele.GetAttribute("标题");
						break;
					case "报表":
						credence = Global.ReportCredence;
						name = null;
						break;
					case "查询":
						credence = Global.QueryCredence;
						name = null;
						break;
					case "其它":
						credence = Global.ToolCredence;
						name = ele.GetAttribute("标题");
						if(Global.OperatorNo == "") name = null;
						break;
					default:
						// An unknown module is emptied only when it has no children, so group
						// nodes survive.
						if(ele.ChildNodes.Count == 0) name = "";
						else name = null;
						break;
				}
				// A missing "标题" yields "" from GetAttribute, so such an item in a checked module
				// is emptied.
				if(name == "") ele.RemoveAll();
				else if(name != "" && name != null)
				{
					// Rows.Find needs a primary key on the table. A matching row keeps the item.
					if(credence != null && credence.Rows.Find(name) != null)continue;
					ele.RemoveAll();					
				}
			}
			return doc;
		}
		
		static XmlDocument CheckUserLicense(XmlDocument doc)
		{
			
			return doc;
		}
		
		static bool InitLicense()
		{
			return true;
		}
	}
}
