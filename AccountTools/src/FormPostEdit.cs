/*
 * A WinForms edit form for a 岗位 record, built on XFormFoundation, that adds a remarks text box and
 * a 权限管理 toolbar button. The button is shown only when Common.Global.OperatorNo is empty. Pressing
 * it saves the form's data and then opens FormMakeCredence as a modal dialog for this post.
 */
namespace AccountTools
{
    using System.Windows.Forms;
    using System.Drawing;
    using XControls;

    /// <summary>
    /// 岗位信息修改。
    /// </summary>
    public class FormPostEdit : XFormFoundation
    {
        private Label label13;
        private XTextBox 备注;
        private ToolBarButton toolBarButtonCredence;

        private System.ComponentModel.IContainer components = null;

        public FormPostEdit()
        {
            InitializeComponent();
            // Any OperatorNo other than the empty string, including null, hides the button.
            if(Common.Global.OperatorNo == "")
                toolBarButtonCredence.Visible = true;
            else
                toolBarButtonCredence.Visible = false;
        }

        /// <summary>
        /// 获取类型。
        /// </summary>
        public override string ClassType
        {
            get{ return "岗位";}
        }

        /// <summary>
        /// 获取基本信息类型。
        /// </summary>
        public override string FoundationType
        {
            get{ return "岗位";}
        }

        protected override void ToolButtonPressed(string sButtonName)
        {
            // This string must match the Tag and Text given to toolBarButtonCredence in
            // InitializeComponent; other button names do nothing here.
            if(sButtonName == "权限管理")
                UserProperty();
        }

        private void UserProperty()
        {
            this.SaveData();
            FormMakeCredence f = new FormMakeCredence();
            // The post number is ClassNo followed by FoundationNo, so "01" and "003" give "01003".
            f.PostNo = ClassNo + FoundationNo;
            f.PostName = FoundationName;
            // Init runs only after PostNo and PostName are set.
            f.Init();
            f.ShowDialog(this);
        }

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

        private void InitializeComponent()
        {
            this.label13 = new System.Windows.Forms.Label();
            this.备注 = new XControls.XTextBox();
            this.toolBarButtonCredence = new System.Windows.Forms.ToolBarButton();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Size = new System.Drawing.Size(626, 48);
this.labelTitle.Text = "岗位信息";
            this.labelTitle.Visible = true;
            // 
            // toolBar
            // 
            this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                        this.toolBarButtonCredence});
            this.toolBar.ButtonSize = new System.Drawing.Size(69, 22);
            this.toolBar.Size = new System.Drawing.Size(626, 25);
            this.toolBar.Visible = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 144);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(54, 14);
            this.label13.TabIndex = 10;
            this.label13.Text = "备\u3000\u3000注";
            // 
            // 备注
            // 
            this.备注.IsDataField = true;
            this.备注.Location = new System.Drawing.Point(64, 144);
            this.备注.MaxLength = 32767;
            this.备注.Modified = false;
            this.备注.Multiline = false;
            this.备注.MustFill = false;
            this.备注.Name = "备注";
            this.备注.ReadOnly = false;
            this.备注.Size = new System.Drawing.Size(552, 21);
            this.备注.SourceUri = "";
            this.备注.TabIndex = 11;
            this.备注.Value = "";
            // 
            // toolBarButtonCredence
            // 
            this.toolBarButtonCredence.ImageIndex = 3;
            this.toolBarButtonCredence.Tag = "权限管理";
            this.toolBarButtonCredence.Text = "权限管理";
            // 
            // FormPostEdit
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(626, 199);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.label13,
                                                                          this.toolBar,
                                                                          this.备注});
            this.Name = "FormStorage";
            this.Text = "岗位信息";
            this.ResumeLayout(false);

        }
    }
}
