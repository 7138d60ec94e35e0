/*
 * Collects a unit name and a conversion formula of the form "LeftRate new = RightRate base" in a
 * modal dialog and writes the result into a DataRow that the caller supplies. The caller sets
 * DataRow and BaseName before showing the dialog. On Load the fields are filled from that row, and
 * while the user types, the name is mirrored into the formula label. On closing with OK,
 * Form_Closing checks the input and then calls SetUnit to write 名称, 换算率 and 整换算率 into the row.
 * Both OK paths write to m_DataRow, and the add path also scans its Table, so a row must be set
 * before the user can close with OK.
 */
using System;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;

namespace XControls
{
	/// <summary>
	/// FormAdd 的摘要说明。
	/// </summary>
	public class FormAddUnit : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label labelBaseUnit;
		/// <summary>
		/// Form_Closing checks the duplicate against this row's Table, and SetUnit writes into this
		/// row, which is passed in through the DataRow property.
		/// </summary>
		private DataRow m_DataRow; 
		private System.Windows.Forms.Label labelNewUnit;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.TextBox textBoxUnitName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBoxLeftRate;
		private System.Windows.Forms.TextBox textBoxRightRate;
        /// <summary>
        /// Chooses in Form_Closing between the duplicate-name check (true) and a direct write
        /// (false).
        /// </summary>
        private bool m_bAddFlag;
        /// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// AddFlag true means a new unit is being added. False means an existing unit is edited, so
        /// its name is locked and no duplicate check runs on close.
        /// </summary>
        public FormAddUnit(bool AddFlag)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            m_bAddFlag = AddFlag;
            // When editing, the name box is disabled, so the name that Load copies from the row
            // cannot be changed.
            textBoxUnitName.Enabled = m_bAddFlag;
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
			this.textBoxUnitName = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.textBoxLeftRate = new System.Windows.Forms.TextBox();
            this.textBoxRightRate = new System.Windows.Forms.TextBox();
            this.labelBaseUnit = new System.Windows.Forms.Label();
            this.labelNewUnit = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxUnitName
            // 
            this.textBoxUnitName.Location = new System.Drawing.Point(64, 16);
            this.textBoxUnitName.MaxLength = 4;
            this.textBoxUnitName.Name = "textBoxUnitName";
            this.textBoxUnitName.Size = new System.Drawing.Size(56, 21);
            this.textBoxUnitName.TabIndex = 0;
            this.textBoxUnitName.Text = "";
            this.textBoxUnitName.TextChanged += new System.EventHandler(this.textBoxUnitName_TextChanged);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(56, 136);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 24);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "确认";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(152, 136);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 24);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "取消";
            // 
            // textBoxLeftRate
            // 
            this.textBoxLeftRate.Location = new System.Drawing.Point(8, 32);
            this.textBoxLeftRate.Name = "textBoxLeftRate";
            this.textBoxLeftRate.Size = new System.Drawing.Size(56, 21);
            this.textBoxLeftRate.TabIndex = 0;
            this.textBoxLeftRate.Text = "";
            // 
            // textBoxRightRate
            // 
            this.textBoxRightRate.Location = new System.Drawing.Point(152, 32);
            this.textBoxRightRate.Name = "textBoxRightRate";
            this.textBoxRightRate.Size = new System.Drawing.Size(56, 21);
            this.textBoxRightRate.TabIndex = 1;
            this.textBoxRightRate.Text = "";
            // 
            // labelBaseUnit
            // 
            this.labelBaseUnit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelBaseUnit.Location = new System.Drawing.Point(208, 32);
            this.labelBaseUnit.Name = "labelBaseUnit";
            this.labelBaseUnit.Size = new System.Drawing.Size(56, 21);
            this.labelBaseUnit.TabIndex = 9;
            this.labelBaseUnit.Text = "基本单位";
            this.labelBaseUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNewUnit
            // 
            this.labelNewUnit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelNewUnit.Location = new System.Drawing.Point(64, 32);
            this.labelNewUnit.Name = "labelNewUnit";
            this.labelNewUnit.Size = new System.Drawing.Size(56, 21);
            this.labelNewUnit.TabIndex = 10;
            this.labelNewUnit.Text = "新单位";
            this.labelNewUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 14);
            this.label1.TabIndex = 11;
            this.label1.Text = "单位名称";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.label2,
                                                                                    this.textBoxLeftRate,
                                                                                    this.labelNewUnit,
                                                                                    this.textBoxRightRate,
                                                                                    this.labelBaseUnit});
            this.groupBox1.Location = new System.Drawing.Point(8, 48);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(272, 72);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "换算公式";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(128, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 14);
            this.label2.TabIndex = 11;
            this.label2.Text = "＝";
            // 
            // FormAddUnit
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(288, 173);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.groupBox1,
                                                                          this.label1,
                                                                          this.buttonCancel,
                                                                          this.buttonOK,
                                                                          this.textBoxUnitName});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAddUnit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新加计量单位";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);
            this.Load += new System.EventHandler(this.FormAddUnit_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Keeps the left side of the formula showing the unit name as it is typed.
		/// </summary>
		private void textBoxUnitName_TextChanged(object sender, System.EventArgs e)
		{
			this.labelNewUnit.Text=this.textBoxUnitName.Text;
		}

        /// <summary>
        /// Setting this raises TextChanged, so the formula label follows names set in code as well
        /// as typed ones.
        /// </summary>
        public string UnitName
        {
            get
            { 
                return this.textBoxUnitName.Text;
            }
            set
            {
                this.textBoxUnitName.Text=value;
            }
        }
        /// <summary>
        /// The base unit text on the right side of the formula, which the caller sets. A new unit
        /// name equal to it counts as a duplicate.
        /// </summary>
        public string BaseName
        {
            get
            { 
                return this.labelBaseUnit.Text;
            }
            set
            {
                this.labelBaseUnit.Text=value;
            }
        }
		/// <summary>
		/// Text that will not parse reads as 1. Setting this side resets the other side to "1".
		/// </summary>
		public decimal LeftRate
		{
			get{ 
                try
                {
                    return decimal.Parse(textBoxLeftRate.Text);
                }
                catch
                {
                    return 1;
                }
			}
			set
			{
				this.textBoxLeftRate.Text=value.ToString();
				// Example: LeftRate = 3 leaves the fields showing "3" = "1", which SetUnit stores
				// as 换算率 1/3 and 整换算率 -3.
				this.textBoxRightRate.Text="1";
			}
		}

        /// <summary>
        /// Same rule as LeftRate: text that will not parse reads as 1, and setting this side resets
        /// the left side to "1".
        /// </summary>
        public decimal RightRate
		{
			get
            {
                try
                {
                    return decimal.Parse(this.textBoxRightRate.Text);
                }
                catch
                {
                    return 1;
                }
             }
			set
			{
				this.textBoxRightRate.Text=value.ToString();
				this.textBoxLeftRate.Text="1";
			}
		}

		public DataRow DataRow
		{
			get
			{
				return this.m_DataRow;
			}
			set
			{
				this.m_DataRow=value;
			}
		}
		/// <summary>
		/// The formula reads "LeftRate new = RightRate base". 换算率 is base units per new unit: 1 =
		/// 12 gives 12, and 3 = 1 gives 0.3333…. A left rate of 0 makes the decimal division throw.
		/// 整换算率 stores RightRate, or -LeftRate when RightRate is 1, so 3 = 1 is stored as -3.
		/// </summary>
		private void SetUnit(string sName,decimal dLeftRate,decimal dRightRate,string sBaseName)
		{
            m_DataRow["名称"] = sName;
            // Traced: "2" = "24" gives 24 / 2 = 12 base units per new unit.
            m_DataRow["换算率"] = dRightRate / dLeftRate;

            // 1 = 1 is stored as -1, and Load turns that back into LeftRate 1 with the right side
            // reset to "1".
            decimal v = dRightRate == 1 ? -dLeftRate : dRightRate;
            m_DataRow["整换算率"] = v;
        }

        /// <summary>
        /// Runs only when closing with OK. Setting e.Cancel keeps the dialog open for a new name or rate.
        /// </summary>
        private void Form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A close with Cancel, Esc or the window's close box has no OK result, so it skips all
            // checks and leaves the row untouched.
            if (DialogResult != DialogResult.OK) return;

            // LeftRate reads unparsable text as 1, so only text that parses to zero, such as "0"
            // or "0.00", is caught here.
            if (this.LeftRate == 0)
            {
                MessageBox.Show(this, "换算率不能为零, 请重新输入. ");
                this.textBoxLeftRate.Select();
                this.textBoxLeftRate.SelectAll();
                e.Cancel = true;
                return;
            }

            if (!m_bAddFlag)
            {
                SetUnit(this.UnitName, this.LeftRate, this.RightRate, this.BaseName);
                return;
            }

            // A new name is rejected if it equals the base unit or matches 名称 in any row of the
            // row's table.
            bool bFlag = this.UnitName == this.BaseName;
            // Deleted rows are skipped because reading their current fields throws
            // DeletedRowInaccessibleException.
            foreach (DataRow r in m_DataRow.Table.Rows)
                if (r.RowState != DataRowState.Deleted && r["名称"].ToString() == this.UnitName)
                {
                    bFlag = true;
                    break;
                }
            if (!bFlag) SetUnit(this.UnitName, this.LeftRate, this.RightRate, this.BaseName);
            else
            {
                MessageBox.Show(this, "单位名称重复, 请重新输入. ");
                this.textBoxUnitName.Select();
                this.textBoxUnitName.SelectAll();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// A null or detached row leaves the fields blank. Otherwise the sign of 整换算率 chooses which
        /// side to fill: -3 gives 3 = 1, and 12 gives 1 = 12.
        /// </summary>
        private void FormAddUnit_Load(object sender, System.EventArgs e)
        {
            if (m_DataRow == null) return;
            if (m_DataRow.RowState == DataRowState.Detached) return;
            UnitName = (string)m_DataRow["名称"];
            // The cast needs 整换算率 to hold a decimal, so a DBNull there throws here.
            decimal d =(decimal)m_DataRow["整换算率"];
            // Each setter resets the other box to "1", so after loading, one side always shows 1.
            if (d < 0) LeftRate = -d;
            else RightRate = d;
        }
    }
}
