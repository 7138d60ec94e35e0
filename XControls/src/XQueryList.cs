/*
 * A selector control based on XSelectorBase that adds only a designer component container,
 * released in Dispose, and a ControlType string "XQueryList".
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Data.SqlClient;
using Common;

namespace XControls
{
	public class XQueryList : XSelectorBase
	{
		private System.ComponentModel.IContainer components = null;

		public XQueryList()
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

		public string ControlType
		{
			get{return "XQueryList";}
		}
	}
}
