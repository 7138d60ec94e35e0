using System.Windows.Forms;
using System.Xml;

namespace XControls
{
	/// <summary>
	/// Common contract for the input controls so a form can load, save, reset and lock its fields
	/// through one interface, whether a field is a text box or a picker.
	/// </summary>
	public interface IXControl
	{
		string Name {get;}
		Control Control {get;}
		/// <summary>
		/// XPath used by ReadXmlSrcData; an empty string means the field takes no value from a data
		/// source.
		/// </summary>
		string SourceUri {get; set;}
		// 链接数据源
		bool IsDataField {get; set;}

		// 必须有输入 
		bool MustFill {get; set;}

		// 读取XML格式数据
		void ReadXmlData(XmlElement el);

		/// 读取XML格式数据源
		void ReadXmlSrcData(XmlElement el);

		/// 写入XML格式数据
		void WriteXmlData(XmlElement el);

		// 存储的值
		object Value {get; set;}

		 // 获取属性值
		object Property(string sName);  

		 // 重置数据
		void Reset();  

		  // 是否锁定
		bool Locked {get; set;}

		 // 是否已被修改
		bool Modified {get; set;}

		/// <summary>
		/// 值改变时发生
		/// </summary>
		event ChangedDelegate Changed;

		// 判断是否有效
		bool IsValid {get;}
	}
}
