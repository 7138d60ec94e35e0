/*
 * A fixed-size dialog for one master-data type: OK and Cancel close it with their dialog results,
 * and the level picker has labelName registered with it under 名称.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace AccountTools
{
	/// <summary>
	/// FormFoundCredence 的摘要说明。
	/// </summary>
	public class FormFoundCredence : System.Windows.Forms.Form
	{
		/// <summary>
		/// Dialog for one master-data type: the caller fills it through the properties, shows it,
		/// and reads the same properties back, which read and write the controls directly.
		/// </summary>
		private System.Windows.Forms.Label label1;
		private XControls.Line line1;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Label labelFoundType;
		private System.Windows.Forms.Label label2;
		private XControls.XFoundationClass xFoundationClass;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox checkBoxSee;
		private System.Windows.Forms.CheckBox checkBoxEdit;
	
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
	
		public FormFoundCredence()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// This must follow InitializeComponent, which creates both the picker and labelName.
			xFoundationClass.RelatedItems.Add("名称",labelName);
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
	
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.line1 = new XControls.Line();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.labelFoundType = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.xFoundationClass = new XControls.XFoundationClass();
			this.checkBoxSee = new System.Windows.Forms.CheckBox();
			this.labelName = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.checkBoxEdit = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 25);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(66, 14);
			this.label1.TabIndex = 0;
			this.label1.Text = "信息类型：";
			// 
			// line1
			// 
			this.line1.Enabled = false;
			this.line1.Location = new System.Drawing.Point(8, 171);
			this.line1.Name = "line1";
			this.line1.Size = new System.Drawing.Size(240, 2);
			this.line1.TabIndex = 6;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(56, 184);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(72, 24);
			this.buttonOK.TabIndex = 4;
			this.buttonOK.Text = "确认";
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(136, 184);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(72, 24);
			this.buttonClose.TabIndex = 5;
			this.buttonClose.Text = "取消";
			// 
			// labelFoundType
			// 
			this.labelFoundType.AutoSize = true;
			this.labelFoundType.Location = new System.Drawing.Point(89, 25);
			this.labelFoundType.Name = "labelFoundType";
			this.labelFoundType.Size = new System.Drawing.Size(29, 14);
			this.labelFoundType.TabIndex = 7;
			this.labelFoundType.Text = "Type";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(16, 62);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(66, 14);
			this.label2.TabIndex = 8;
			this.label2.Text = "信息级别：";
			// 
			// xFoundationClass
			// 
			this.xFoundationClass.CanEdit = true;
			this.xFoundationClass.FoundationType = "商品";
			this.xFoundationClass.IsDataField = true;
			this.xFoundationClass.Location = new System.Drawing.Point(88, 56);
			this.xFoundationClass.Modified = true;
			this.xFoundationClass.MustFill = false;
			this.xFoundationClass.MustSelect = false;
			this.xFoundationClass.Name = "xFoundationClass";
			this.xFoundationClass.ReadOnly = false;
			this.xFoundationClass.Size = new System.Drawing.Size(144, 24);
			this.xFoundationClass.SourceUri = "";
			this.xFoundationClass.TabIndex = 9;
			this.xFoundationClass.Value = "";
			// 
			// checkBoxSee
			// 
			this.checkBoxSee.Location = new System.Drawing.Point(21, 132);
			this.checkBoxSee.Name = "checkBoxSee";
			this.checkBoxSee.Size = new System.Drawing.Size(92, 24);
			this.checkBoxSee.TabIndex = 10;
			this.checkBoxSee.Text = "查看权限";
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.Location = new System.Drawing.Point(87, 100);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(29, 14);
			this.labelName.TabIndex = 12;
			this.labelName.Text = "Name";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(15, 100);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(66, 14);
			this.label4.TabIndex = 11;
			this.label4.Text = "级别名称：";
			// 
			// checkBoxEdit
			// 
			this.checkBoxEdit.Location = new System.Drawing.Point(142, 132);
			this.checkBoxEdit.Name = "checkBoxEdit";
			this.checkBoxEdit.Size = new System.Drawing.Size(92, 24);
			this.checkBoxEdit.TabIndex = 13;
			this.checkBoxEdit.Text = "编辑权限";
			// 
			// FormFoundCredence
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(258, 223);
			this.Controls.Add(this.checkBoxEdit);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.checkBoxSee);
			this.Controls.Add(this.xFoundationClass);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.labelFoundType);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.line1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormFoundCredence";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "新用户";
			this.Load += new System.EventHandler(this.FormFoundCredence_Load);
			this.ResumeLayout(false);

		}
		#endregion
		
		private void FormFoundCredence_Load(object sender, System.EventArgs e)
		{
		}
		
		#region untility

		/// <summary>
		/// Write-only. It sets both the caption and the type xFoundationClass works with.
		/// </summary>
		public string FoundationType
		{
			set
			{
				labelFoundType.Text = value;
				xFoundationClass.FoundationType = value;
			}
		}	

		public string FoundationClassNo
		{
			// Returns the text form of the control's value, which the caller stores as the row's
			// level.
			get{return xFoundationClass.Value.ToString();}
			// FormMakeCredence passes an empty string here when the row has no view right, and
			// otherwise passes the row's saved level.
			set{xFoundationClass.Value = value;}
		}

		public string FoundationClassName
		{
			get{return labelName.Text;}
			// FormMakeCredence saves this label's text as the row's remark, so it holds whatever
			// the label shows when the dialog closes.
			set{labelName.Text = value;}
		}

		/// <summary>
		/// If this reads false after the dialog closes, FormMakeCredence also clears the row's edit
		/// right, level and remark, whatever the edit box shows.
		/// </summary>
		public bool FoundationCredence
		{
			get{return checkBoxSee.Checked;}
			set{checkBoxSee.Checked = value;}
		}

		public bool FoundationEditCredence
		{
			get{return checkBoxEdit.Checked;}
			set{checkBoxEdit.Checked = value;}
		}
		#endregion
	}
}
