/*
 * A selector control that opens a FormFoundationClass dialog, seeded with the current text and the
 * foundation type. When the dialog returns OK, it stores the chosen class name and passes the
 * class number to ChangeValue. The stored name is returned by Property and PropertyString for the
 * key "名称".
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Data.SqlClient;
using Common;

namespace XControls
{
	public class XFoundationClass : XSelectorBase
	{
		private string  m_sClassName;

		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Default type handed to the dialog; set FoundationType before FormSelect runs to change
		/// it.
		/// </summary>
		private string m_sFoundationType = "商品";

		public XFoundationClass()
		{
			InitializeComponent();

   	}


		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		#region 属性
		public string ControlType
		{
			get{return "XFoundationClass";}
		}

		public override void FormSelect(bool bSelectFlag)
		{
			FormFoundationClass Foundation = new FormFoundationClass(m_sFoundationType);

			Foundation.InputText = textBox.Text;
			// Any result other than OK leaves the stored name and the value unchanged.
			if (Foundation.ShowDialog(this) != DialogResult.OK)	return ;

			// The name is updated before ChangeValue runs.
			m_sClassName = Foundation.ClassName;

			ChangeValue(Foundation.ClassNo);
		}

		public string FoundationType
		{
			get{return m_sFoundationType;}
			set	{m_sFoundationType = value;}
		}

		/// <summary>
		/// Any other key returns null, as does "名称" before any selection has succeeded.
		/// </summary>
		public override object Property(string sName)
		{
			if (sName == "名称")	return m_sClassName;

			return null;
		}

		public override string PropertyString(string sName)
		{
			if (sName == "名称")	return m_sClassName;

			return null;
		}

		#endregion 属性
	}
}
