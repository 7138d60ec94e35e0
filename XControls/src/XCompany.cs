/*
 * A label whose values come from Common.Global.CompanyProperty rather than its own state: both
 * property lookups forward the requested name there. ModifyAllRelatedItems sets the label's own
 * text to the company-name property and copies further properties into the controls listed in
 * RelatedItems, keyed by property name. XLabel.ReadXmlData calls it after reading.
 */
using System.Collections;
using System.Windows.Forms;
namespace XControls
{
	/// <summary>
	/// XCompany 的摘要说明。
	/// </summary>
	public class XCompany : XLabel
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public XCompany()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>
		/// 属性接口，用于查询、修改本控件的属性
		/// </summary>
		/// <param name="sName">要访问的控件属性名称</param>
		/// <returns>属性对应的一个Object对象,失败了返回null</returns>
		public override object Property(string sName)
		{
			return Common.Global.CompanyProperty(sName);
		}

		/// <summary>
		/// 属性接口，用于查询、修改本控件的属性
		/// </summary>
		/// <param name="sName">要访问的控件属性名称</param>
		/// <returns>属性对应的字符串,失败了返回""</returns>
		public override string PropertyString(string sName)
		{
			return	Common.Global.CompanyProperty(sName);
		}
		
		/// <summary>
		/// 控件的关联控件表
		/// </summary>
		private Hashtable	m_RelatedItems	= new Hashtable();
		/// <summary>
		/// 获取控件的关联控件表
		/// </summary>
		public Hashtable RelatedItems
		{
			get
			{
				return m_RelatedItems;
			}
			set
			{
				m_RelatedItems = value;
			}
		}

		/// <summary>
		/// Hides XLabel.ControlType rather than overriding it, so this value is seen only through
		/// an XCompany-typed reference. An XLabel reference gets XLabel's result.
		/// </summary>
		public new string ControlType
		{
			get
			{
				return "XCompany";
			}
		}
		
		/// <summary>
		/// 修改本控件的值和值关联的各控件的值[父类不关心这个实现]
		/// </summary>
		public override void ModifyAllRelatedItems()
		{
			
			this.Text	= Common.Global.CompanyProperty("公司名称");
			
			object shari;
			Control control;
			string csValue;
			foreach (object key in m_RelatedItems.Keys)
			{
				shari	= m_RelatedItems[key];
				// IsSubclassOf is strict, so only entries whose value derives from Control are
				// updated. Other objects, and a value of exactly type Control, are skipped. For a
				// key K, the control's Text becomes PropertyString(K).
				if (shari.GetType().IsSubclassOf(typeof(Control)))
				{

					control	= (Control)shari;
					csValue	= PropertyString(key.ToString());
					#region 更改关联控件对象属性值

					control.Text	= csValue;
					#endregion
				}
			}
		}
	}
}
