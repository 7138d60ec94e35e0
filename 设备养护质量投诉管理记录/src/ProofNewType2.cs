/*
 * Builds a data-entry row for recording a quality maintenance check on a herbal medicine item,
 * laid out by the designer code and then wired to lookups in the constructor. Choosing an article
 * in 编号 fills the read-only article fields through RelatedItems, and choosing a staff member in
 * 养护人 fills 养护人名称. When the form loads, every yes/no dropdown is given the items "有" and "无", and
 * "无" is selected. The two Leave handlers keep 生产日期 and 失效期 consistent by shifting one of them by
 * 有效期 months.
 */
namespace 设备养护质量投诉管理记录
{
    public class Proof中药材类药品质量养护记录行 : XControls.XFormInputRowNQ
    {
        private System.Windows.Forms.Label label34;
        private XControls.XLabel 通用名;
        private XControls.XValidDate 生产日期;
        private XControls.XValidDate 失效期;
        private XControls.XNumberBox 有效期;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label1;
        private XControls.XTextBox 装量重量;
        private XControls.XFoundation 编号;
        private XControls.XComboBox 单位;
        private XControls.XLabel 规格;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private XControls.XLabel 养护人名称;
        private XControls.XFoundation 养护人;
        private XControls.XDateTimePicker 日期;
        private XControls.XNumberBox 数量;
        private XControls.XTextBox 检验结论;
        private XControls.XTextBox 内外包装;
        private XControls.XTextBox 生产企业;
        private XControls.XTextBox 生产批号;
        private XControls.XTextBox 注册商标;
        private XControls.XTextBox 不合格率;
        private XControls.XTextBox 批准文号;
        private XControls.XLabel 品名;
        public Proof中药材类药品质量养护记录行()
        {
            // 该调用是 Windows.Forms 窗体设计器所必需的。
            InitializeComponent();

            // Registers 编号 as the article source and 单位 as its unit control with the base row's
            // article calculation; the remaining three slots are passed as null and so take no
            // part.
            this.SetArticleCalc(编号, 单位, null, null, null);

            // Each key names a field of the selected 商品 record, and the value is the control that
            // receives it; keys do not always match control names (生产企业 is fed from "生产厂商"), so
            // rename keys only together with the lookup data.
            编号.RelatedItems.Add("名称", 品名);
            编号.RelatedItems.Add("有效期", 有效期);
            编号.RelatedItems.Add("规格", 规格);
            编号.RelatedItems.Add("通用名", 通用名);
            编号.RelatedItems.Add("单位", 单位);
            // 生产企业, 注册商标 and 批准文号 are ReadOnly with TabStop off in InitializeComponent, so this
            // mapping is the only way their values get set.
            编号.RelatedItems.Add("生产厂商", 生产企业);
            编号.RelatedItems.Add("注册商标", 注册商标);
            编号.RelatedItems.Add("批准文号", 批准文号);
            // 养护人 is a 职员 lookup; only the name is copied, into the bordered label next to it.
            养护人.RelatedItems.Add("名称", 养护人名称);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// These dropdowns are DropDownList with SelectedIndex -1 in the designer, so they hold no
        /// value until the Load handler adds their items.
        /// </summary>
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label19;
        private XControls.XComboBox 变色;
        private XControls.XComboBox 失润;
        private XControls.XComboBox 腐烂;
        private XControls.XComboBox 融化;
        private XControls.XComboBox 泛油;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label30;
        private XControls.XComboBox 粘连;
        private XControls.XComboBox 升华;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label25;
        private XControls.XComboBox 生霉;
        private XControls.XComboBox 潮解;
        private XControls.XComboBox 散气;
        private XControls.XComboBox 结块;
        private System.Windows.Forms.Label label31;
        private XControls.XComboBox 风化;
        private XControls.XComboBox 挥发;
        private XControls.XComboBox 虫蛀;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label6;
        private XControls.XTextBox 处理结果;
        private XControls.XComboBox 通风;
        private XControls.XComboBox 吸潮;
        private System.Windows.Forms.Label label28;
        private XControls.XComboBox 擦洗;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private XControls.XComboBox 撞刷;
        private System.Windows.Forms.Label label37;
        private XControls.XComboBox 对抗;
        private XControls.XComboBox 气调;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private XControls.XComboBox 冷藏;
        private XControls.XComboBox 密封;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private XControls.XComboBox 烘烤;
        private XControls.XComboBox 硫磺;
        private XControls.XComboBox 磷化铝;
        private XControls.XComboBox 晾晒;
        private System.Windows.Forms.Label label47;
        private XControls.XComboBox 热蒸;
        private System.Windows.Forms.Label label48;
        private XControls.XComboBox 溴甲烷;
        private XControls.XComboBox 氧化苦;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Hidden (Visible false) but still marked IsDataField, so it is carried as data without
        /// being edited on screen.
        /// </summary>
        private XControls.XDateTimePicker 下次养护期限;
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion
        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only on an explicit Dispose are designer components released; the finalizer path
            // leaves managed objects alone and just calls the base.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            label34 = new System.Windows.Forms.Label();
            通用名 = new XControls.XLabel();
            生产日期 = new XControls.XValidDate();
            失效期 = new XControls.XValidDate();
            有效期 = new XControls.XNumberBox();
            label33 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            label23 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            装量重量 = new XControls.XTextBox();
            编号 = new XControls.XFoundation();
            单位 = new XControls.XComboBox();
            规格 = new XControls.XLabel();
            label18 = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            养护人名称 = new XControls.XLabel();
            养护人 = new XControls.XFoundation();
            日期 = new XControls.XDateTimePicker();
            数量 = new XControls.XNumberBox();
            检验结论 = new XControls.XTextBox();
            内外包装 = new XControls.XTextBox();
            生产企业 = new XControls.XTextBox();
            生产批号 = new XControls.XTextBox();
            注册商标 = new XControls.XTextBox();
            不合格率 = new XControls.XTextBox();
            批准文号 = new XControls.XTextBox();
            品名 = new XControls.XLabel();
            label29 = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            label22 = new System.Windows.Forms.Label();
            label26 = new System.Windows.Forms.Label();
            label27 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label24 = new System.Windows.Forms.Label();
            label32 = new System.Windows.Forms.Label();
            label30 = new System.Windows.Forms.Label();
            label21 = new System.Windows.Forms.Label();
            label25 = new System.Windows.Forms.Label();
            label31 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label28 = new System.Windows.Forms.Label();
            label35 = new System.Windows.Forms.Label();
            label36 = new System.Windows.Forms.Label();
            label37 = new System.Windows.Forms.Label();
            label38 = new System.Windows.Forms.Label();
            label39 = new System.Windows.Forms.Label();
            label40 = new System.Windows.Forms.Label();
            label41 = new System.Windows.Forms.Label();
            label42 = new System.Windows.Forms.Label();
            label43 = new System.Windows.Forms.Label();
            label44 = new System.Windows.Forms.Label();
            label45 = new System.Windows.Forms.Label();
            label46 = new System.Windows.Forms.Label();
            label47 = new System.Windows.Forms.Label();
            label48 = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            处理结果 = new XControls.XTextBox();
            groupBox2 = new System.Windows.Forms.GroupBox();
            下次养护期限 = new XControls.XDateTimePicker();
            变色 = new XControls.XComboBox();
            失润 = new XControls.XComboBox();
            腐烂 = new XControls.XComboBox();
            融化 = new XControls.XComboBox();
            泛油 = new XControls.XComboBox();
            粘连 = new XControls.XComboBox();
            升华 = new XControls.XComboBox();
            生霉 = new XControls.XComboBox();
            潮解 = new XControls.XComboBox();
            散气 = new XControls.XComboBox();
            结块 = new XControls.XComboBox();
            风化 = new XControls.XComboBox();
            挥发 = new XControls.XComboBox();
            虫蛀 = new XControls.XComboBox();
            通风 = new XControls.XComboBox();
            吸潮 = new XControls.XComboBox();
            擦洗 = new XControls.XComboBox();
            撞刷 = new XControls.XComboBox();
            对抗 = new XControls.XComboBox();
            气调 = new XControls.XComboBox();
            冷藏 = new XControls.XComboBox();
            烘烤 = new XControls.XComboBox();
            硫磺 = new XControls.XComboBox();
            磷化铝 = new XControls.XComboBox();
            晾晒 = new XControls.XComboBox();
            热蒸 = new XControls.XComboBox();
            溴甲烷 = new XControls.XComboBox();
            氧化苦 = new XControls.XComboBox();
            密封 = new XControls.XComboBox();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.Location = new System.Drawing.Point(8, 56);
            label34.Name = "label34";
            label34.Size = new System.Drawing.Size(54, 14);
            label34.TabIndex = 5;
            label34.Text = "通 用 名";
            // 
            // 通用名
            // 
            通用名.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            通用名.IsDataField = true;
            通用名.Location = new System.Drawing.Point(64, 56);
            通用名.Modified = false;
            通用名.MustFill = false;
            通用名.Name = "通用名";
            通用名.Size = new System.Drawing.Size(144, 21);
            通用名.SourceUri = "";
            通用名.TabIndex = 6;
            通用名.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            通用名.Value = "";
            // 
            // 生产日期
            // 
            生产日期.IsDataField = true;
            生产日期.Location = new System.Drawing.Point(64, 224);
            生产日期.MaxLength = 32767;
            生产日期.Modified = true;
            生产日期.Multiline = false;
            生产日期.MustFill = false;
            生产日期.Name = "生产日期";
            生产日期.ReadOnly = false;
            生产日期.Size = new System.Drawing.Size(144, 21);
            生产日期.SourceUri = "";
            生产日期.TabIndex = 20;
            生产日期.Value = "9999-01-01";
            // 
            // 失效期
            // 
            失效期.IsDataField = true;
            失效期.Location = new System.Drawing.Point(64, 272);
            失效期.MaxLength = 32767;
            失效期.Modified = true;
            失效期.Multiline = false;
            失效期.MustFill = false;
            失效期.Name = "失效期";
            失效期.ReadOnly = false;
            失效期.Size = new System.Drawing.Size(144, 21);
            失效期.SourceUri = "";
            失效期.TabIndex = 24;
            失效期.Value = "9999-01-01";
            // 
            // 有效期
            // 
            有效期.Decimals = 0;
            有效期.IsDataField = true;
            有效期.IsNumber = true;
            有效期.Location = new System.Drawing.Point(64, 248);
            有效期.MaxLength = 32767;
            有效期.Modified = true;
            有效期.Multiline = false;
            有效期.MustFill = true;
            有效期.Name = "有效期";
            有效期.ReadOnly = false;
            有效期.Size = new System.Drawing.Size(144, 21);
            有效期.SourceUri = "";
            有效期.TabIndex = 22;
            有效期.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.Location = new System.Drawing.Point(8, 224);
            label33.Name = "label33";
            label33.Size = new System.Drawing.Size(54, 14);
            label33.TabIndex = 19;
            label33.Text = "生产日期";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(8, 248);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(54, 14);
            label10.TabIndex = 21;
            label10.Text = "有 效 期";
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Location = new System.Drawing.Point(8, 272);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(54, 14);
            label23.TabIndex = 23;
            label23.Text = "有效期至";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(8, 344);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(54, 14);
            label1.TabIndex = 29;
            label1.Text = "装量重量";
            // 
            // 装量重量
            // 
            装量重量.IsDataField = true;
            装量重量.Location = new System.Drawing.Point(64, 344);
            装量重量.MaxLength = 32767;
            装量重量.Modified = false;
            装量重量.Multiline = false;
            装量重量.MustFill = true;
            装量重量.Name = "装量重量";
            装量重量.ReadOnly = false;
            装量重量.Size = new System.Drawing.Size(144, 21);
            装量重量.SourceUri = "";
            装量重量.TabIndex = 30;
            装量重量.Value = "";
            // 
            // 编号
            // 
            编号.CanEdit = true;
            编号.FoundationType = "商品";
            编号.IsDataField = true;
            编号.Location = new System.Drawing.Point(64, 32);
            编号.Modified = true;
            编号.MustFill = true;
            编号.MustSelect = false;
            编号.Name = "编号";
            编号.ReadOnly = false;
            编号.SelectFilter = " 禁止 = \'N\'";
            编号.Size = new System.Drawing.Size(48, 21);
            编号.SourceUri = "";
            编号.TabIndex = 3;
            编号.Value = "";
            // 
            // 单位
            // 
            单位.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            单位.IsDataField = true;
            单位.Location = new System.Drawing.Point(64, 104);
            单位.Modified = false;
            单位.MustFill = false;
            单位.Name = "单位";
            单位.ReadOnly = false;
            单位.SelectedIndex = -1;
            单位.SelectedItem = null;
            单位.Size = new System.Drawing.Size(144, 21);
            单位.SourceUri = "";
            单位.TabIndex = 10;
            单位.Value = "";
            // 
            // 规格
            // 
            规格.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            规格.IsDataField = true;
            规格.Location = new System.Drawing.Point(64, 80);
            规格.Modified = false;
            规格.MustFill = false;
            规格.Name = "规格";
            规格.Size = new System.Drawing.Size(144, 21);
            规格.SourceUri = "";
            规格.TabIndex = 8;
            规格.Value = "";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(224, 400);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(42, 14);
            label18.TabIndex = 62;
            label18.Text = "养护人";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(8, 392);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(54, 14);
            label17.TabIndex = 33;
            label17.Text = "检验结论";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(8, 368);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(54, 14);
            label15.TabIndex = 31;
            label15.Text = "内外包装";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(8, 176);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(54, 14);
            label14.TabIndex = 15;
            label14.Text = "批准文号";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(8, 320);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(54, 14);
            label13.TabIndex = 27;
            label13.Text = "不合格率";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(8, 200);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(54, 14);
            label12.TabIndex = 17;
            label12.Text = "注册商标";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(8, 152);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(54, 14);
            label11.TabIndex = 13;
            label11.Text = "生产批号";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(8, 8);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(54, 14);
            label9.TabIndex = 0;
            label9.Text = "检查日期";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(8, 296);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(54, 14);
            label7.TabIndex = 25;
            label7.Text = "数    量";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(8, 128);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(54, 14);
            label5.TabIndex = 11;
            label5.Text = "生产企业";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(8, 104);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(54, 14);
            label4.TabIndex = 9;
            label4.Text = "单    位";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(8, 80);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(54, 14);
            label3.TabIndex = 7;
            label3.Text = "规    格";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(8, 32);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(54, 14);
            label2.TabIndex = 2;
            label2.Text = "品    名";
            // 
            // 养护人名称
            // 
            养护人名称.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            养护人名称.IsDataField = true;
            养护人名称.Location = new System.Drawing.Point(336, 400);
            养护人名称.Modified = false;
            养护人名称.MustFill = false;
            养护人名称.Name = "养护人名称";
            养护人名称.Size = new System.Drawing.Size(88, 21);
            养护人名称.SourceUri = "";
            养护人名称.TabIndex = 64;
            养护人名称.Value = "";
            // 
            // 养护人
            // 
            养护人.CanEdit = true;
            养护人.FoundationType = "职员";
            养护人.IsDataField = true;
            养护人.Location = new System.Drawing.Point(280, 400);
            养护人.Modified = true;
            养护人.MustFill = true;
            养护人.MustSelect = false;
            养护人.Name = "养护人";
            养护人.ReadOnly = false;
            养护人.SelectFilter = " 禁止 = \'N\'";
            养护人.Size = new System.Drawing.Size(56, 21);
            养护人.SourceUri = "";
            养护人.TabIndex = 63;
            养护人.Value = "";
            // 
            // 日期
            // 
            日期.CustomFormat = "yyyy-MM-dd";
            日期.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
            日期.IsDataField = true;
            日期.Location = new System.Drawing.Point(64, 8);
            日期.Modified = false;
            日期.MustFill = false;
            日期.Name = "日期";
            日期.ReadOnly = false;
            日期.Size = new System.Drawing.Size(144, 21);
            日期.SourceUri = "";
            日期.TabIndex = 1;
            日期.Value = new System.DateTime(2002, 3, 11, 0, 0, 0, 0);
            // 
            // 数量
            // 
            数量.Decimals = 2;
            数量.IsDataField = true;
            数量.IsNumber = true;
            数量.Location = new System.Drawing.Point(64, 296);
            数量.MaxLength = 32767;
            数量.Modified = true;
            数量.Multiline = false;
            数量.MustFill = true;
            数量.Name = "数量";
            数量.ReadOnly = false;
            数量.Size = new System.Drawing.Size(144, 21);
            数量.SourceUri = "";
            数量.TabIndex = 26;
            数量.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // 检验结论
            // 
            检验结论.IsDataField = true;
            检验结论.Location = new System.Drawing.Point(64, 392);
            检验结论.MaxLength = 32767;
            检验结论.Modified = false;
            检验结论.Multiline = false;
            检验结论.MustFill = true;
            检验结论.Name = "检验结论";
            检验结论.ReadOnly = false;
            检验结论.Size = new System.Drawing.Size(144, 21);
            检验结论.SourceUri = "";
            检验结论.TabIndex = 34;
            检验结论.Value = "";
            // 
            // 内外包装
            // 
            内外包装.IsDataField = true;
            内外包装.Location = new System.Drawing.Point(64, 368);
            内外包装.MaxLength = 32767;
            内外包装.Modified = false;
            内外包装.Multiline = false;
            内外包装.MustFill = true;
            内外包装.Name = "内外包装";
            内外包装.ReadOnly = false;
            内外包装.Size = new System.Drawing.Size(144, 21);
            内外包装.SourceUri = "";
            内外包装.TabIndex = 32;
            内外包装.Value = "";
            // 
            // 生产企业
            // 
            生产企业.IsDataField = true;
            生产企业.Location = new System.Drawing.Point(64, 128);
            生产企业.MaxLength = 32767;
            生产企业.Modified = false;
            生产企业.Multiline = false;
            生产企业.MustFill = false;
            生产企业.Name = "生产企业";
            生产企业.ReadOnly = true;
            生产企业.Size = new System.Drawing.Size(144, 21);
            生产企业.SourceUri = "";
            生产企业.TabIndex = 12;
            生产企业.TabStop = false;
            生产企业.Value = "";
            // 
            // 生产批号
            // 
            生产批号.IsDataField = true;
            生产批号.Location = new System.Drawing.Point(64, 152);
            生产批号.MaxLength = 32767;
            生产批号.Modified = false;
            生产批号.Multiline = false;
            生产批号.MustFill = true;
            生产批号.Name = "生产批号";
            生产批号.ReadOnly = false;
            生产批号.Size = new System.Drawing.Size(144, 21);
            生产批号.SourceUri = "";
            生产批号.TabIndex = 14;
            生产批号.Value = "";
            // 
            // 注册商标
            // 
            注册商标.IsDataField = true;
            注册商标.Location = new System.Drawing.Point(64, 200);
            注册商标.MaxLength = 32767;
            注册商标.Modified = false;
            注册商标.Multiline = false;
            注册商标.MustFill = false;
            注册商标.Name = "注册商标";
            注册商标.ReadOnly = true;
            注册商标.Size = new System.Drawing.Size(144, 21);
            注册商标.SourceUri = "";
            注册商标.TabIndex = 18;
            注册商标.TabStop = false;
            注册商标.Value = "";
            // 
            // 不合格率
            // 
            不合格率.IsDataField = true;
            不合格率.Location = new System.Drawing.Point(64, 320);
            不合格率.MaxLength = 32767;
            不合格率.Modified = false;
            不合格率.Multiline = false;
            不合格率.MustFill = true;
            不合格率.Name = "不合格率";
            不合格率.ReadOnly = false;
            不合格率.Size = new System.Drawing.Size(144, 21);
            不合格率.SourceUri = "";
            不合格率.TabIndex = 28;
            不合格率.Value = "";
            // 
            // 批准文号
            // 
            批准文号.IsDataField = true;
            批准文号.Location = new System.Drawing.Point(64, 176);
            批准文号.MaxLength = 32767;
            批准文号.Modified = false;
            批准文号.Multiline = false;
            批准文号.MustFill = false;
            批准文号.Name = "批准文号";
            批准文号.ReadOnly = true;
            批准文号.Size = new System.Drawing.Size(144, 21);
            批准文号.SourceUri = "";
            批准文号.TabIndex = 16;
            批准文号.TabStop = false;
            批准文号.Value = "";
            // 
            // 品名
            // 
            品名.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            品名.IsDataField = true;
            品名.Location = new System.Drawing.Point(112, 32);
            品名.Modified = false;
            品名.MustFill = false;
            品名.Name = "品名";
            品名.Size = new System.Drawing.Size(96, 21);
            品名.SourceUri = "";
            品名.TabIndex = 4;
            品名.Value = "";
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.Location = new System.Drawing.Point(232, 120);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(29, 14);
            label29.TabIndex = 45;
            label29.Text = "散气";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new System.Drawing.Point(232, 48);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(29, 14);
            label20.TabIndex = 38;
            label20.Text = "生霉";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(232, 336);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(29, 14);
            label16.TabIndex = 58;
            label16.Text = "腐烂";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new System.Drawing.Point(232, 312);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(29, 14);
            label19.TabIndex = 57;
            label19.Text = "挥发";
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new System.Drawing.Point(232, 96);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(29, 14);
            label22.TabIndex = 43;
            label22.Text = "变色";
            label22.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Location = new System.Drawing.Point(232, 192);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(29, 14);
            label26.TabIndex = 51;
            label26.Text = "粘连";
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Location = new System.Drawing.Point(232, 216);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(29, 14);
            label27.TabIndex = 53;
            label27.Text = "融化";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(232, 24);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(29, 14);
            label8.TabIndex = 36;
            label8.Text = "虫蛀";
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Location = new System.Drawing.Point(232, 144);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(29, 14);
            label24.TabIndex = 47;
            label24.Text = "结块";
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.Location = new System.Drawing.Point(16, 232);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(29, 14);
            label32.TabIndex = 0;
            label32.Text = "潮解";
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Location = new System.Drawing.Point(16, 280);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(29, 14);
            label30.TabIndex = 3;
            label30.Text = "升华";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new System.Drawing.Point(232, 72);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(29, 14);
            label21.TabIndex = 40;
            label21.Text = "泛油";
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Location = new System.Drawing.Point(232, 168);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(29, 14);
            label25.TabIndex = 49;
            label25.Text = "失润";
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.Location = new System.Drawing.Point(232, 264);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(29, 14);
            label31.TabIndex = 55;
            label31.Text = "风化";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(224, 376);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(54, 14);
            label6.TabIndex = 60;
            label6.Text = "处理结果";
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Location = new System.Drawing.Point(456, 120);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(29, 14);
            label28.TabIndex = 74;
            label28.Text = "吸潮";
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.Location = new System.Drawing.Point(456, 48);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(29, 14);
            label35.TabIndex = 68;
            label35.Text = "通风";
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.Location = new System.Drawing.Point(456, 360);
            label36.Name = "label36";
            label36.Size = new System.Drawing.Size(29, 14);
            label36.TabIndex = 94;
            label36.Text = "擦洗";
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.Location = new System.Drawing.Point(456, 336);
            label37.Name = "label37";
            label37.Size = new System.Drawing.Size(29, 14);
            label37.TabIndex = 92;
            label37.Text = "撞刷";
            // 
            // label38
            // 
            label38.AutoSize = true;
            label38.Location = new System.Drawing.Point(456, 96);
            label38.Name = "label38";
            label38.Size = new System.Drawing.Size(29, 14);
            label38.TabIndex = 72;
            label38.Text = "密封";
            label38.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label39
            // 
            label39.AutoSize = true;
            label39.Location = new System.Drawing.Point(456, 192);
            label39.Name = "label39";
            label39.Size = new System.Drawing.Size(29, 14);
            label39.TabIndex = 80;
            label39.Text = "冷藏";
            // 
            // label40
            // 
            label40.AutoSize = true;
            label40.Location = new System.Drawing.Point(456, 216);
            label40.Name = "label40";
            label40.Size = new System.Drawing.Size(29, 14);
            label40.TabIndex = 82;
            label40.Text = "对抗";
            // 
            // label41
            // 
            label41.AutoSize = true;
            label41.Location = new System.Drawing.Point(456, 24);
            label41.Name = "label41";
            label41.Size = new System.Drawing.Size(29, 14);
            label41.TabIndex = 66;
            label41.Text = "气调";
            // 
            // label42
            // 
            label42.AutoSize = true;
            label42.Location = new System.Drawing.Point(456, 144);
            label42.Name = "label42";
            label42.Size = new System.Drawing.Size(29, 14);
            label42.TabIndex = 76;
            label42.Text = "烘烤";
            // 
            // label43
            // 
            label43.AutoSize = true;
            label43.Location = new System.Drawing.Point(456, 312);
            label43.Name = "label43";
            label43.Size = new System.Drawing.Size(29, 14);
            label43.TabIndex = 90;
            label43.Text = "硫磺";
            // 
            // label44
            // 
            label44.AutoSize = true;
            label44.Location = new System.Drawing.Point(456, 264);
            label44.Name = "label44";
            label44.Size = new System.Drawing.Size(42, 14);
            label44.TabIndex = 86;
            label44.Text = "磷化铝";
            // 
            // label45
            // 
            label45.AutoSize = true;
            label45.Location = new System.Drawing.Point(456, 72);
            label45.Name = "label45";
            label45.Size = new System.Drawing.Size(29, 14);
            label45.TabIndex = 70;
            label45.Text = "晾晒";
            // 
            // label46
            // 
            label46.AutoSize = true;
            label46.Location = new System.Drawing.Point(456, 168);
            label46.Name = "label46";
            label46.Size = new System.Drawing.Size(29, 14);
            label46.TabIndex = 78;
            label46.Text = "热蒸";
            // 
            // label47
            // 
            label47.AutoSize = true;
            label47.Location = new System.Drawing.Point(456, 288);
            label47.Name = "label47";
            label47.Size = new System.Drawing.Size(42, 14);
            label47.TabIndex = 88;
            label47.Text = "溴甲烷";
            // 
            // label48
            // 
            label48.AutoSize = true;
            label48.Location = new System.Drawing.Point(456, 240);
            label48.Name = "label48";
            label48.Size = new System.Drawing.Size(42, 14);
            label48.TabIndex = 84;
            label48.Text = "氧化苦";
            // 
            // groupBox1
            // 
            groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
                label30,
                label32,
                潮解,
                挥发,
                风化});
            groupBox1.Location = new System.Drawing.Point(216, 8);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(216, 360);
            groupBox1.TabIndex = 42;
            groupBox1.TabStop = false;
            groupBox1.Text = "变异现象";
            // 
            // 处理结果
            // 
            处理结果.IsDataField = true;
            处理结果.Location = new System.Drawing.Point(280, 376);
            处理结果.MaxLength = 32767;
            处理结果.Modified = false;
            处理结果.Multiline = false;
            处理结果.MustFill = false;
            处理结果.Name = "处理结果";
            处理结果.ReadOnly = false;
            处理结果.Size = new System.Drawing.Size(144, 21);
            处理结果.SourceUri = "";
            处理结果.TabIndex = 61;
            处理结果.Value = "";
            // 
            // groupBox2
            // 
            groupBox2.Location = new System.Drawing.Point(440, 8);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(216, 383);
            groupBox2.TabIndex = 65;
            groupBox2.TabStop = false;
            groupBox2.Text = "养护方法及储藏要求";
            // 
            // 下次养护期限
            // 
            下次养护期限.CustomFormat = "yyyy-MM-dd";
            下次养护期限.DateTimeFormat = System.Windows.Forms.DateTimePickerFormat.Long;
            下次养护期限.IsDataField = true;
            下次养护期限.Location = new System.Drawing.Point(472, 400);
            下次养护期限.Modified = false;
            下次养护期限.MustFill = false;
            下次养护期限.Name = "下次养护期限";
            下次养护期限.ReadOnly = false;
            下次养护期限.Size = new System.Drawing.Size(144, 21);
            下次养护期限.SourceUri = "";
            下次养护期限.TabIndex = 10002;
            下次养护期限.Value = new System.DateTime(2002, 4, 12, 0, 0, 0, 0);
            下次养护期限.Visible = false;
            // 
            // 变色
            // 
            变色.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            变色.IsDataField = true;
            变色.Location = new System.Drawing.Point(288, 96);
            变色.Modified = false;
            变色.MustFill = false;
            变色.Name = "变色";
            变色.ReadOnly = false;
            变色.SelectedIndex = -1;
            变色.SelectedItem = null;
            变色.Size = new System.Drawing.Size(136, 21);
            变色.SourceUri = "";
            变色.TabIndex = 44;
            变色.Value = "";
            // 
            // 失润
            // 
            失润.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            失润.IsDataField = true;
            失润.Location = new System.Drawing.Point(288, 168);
            失润.Modified = false;
            失润.MustFill = false;
            失润.Name = "失润";
            失润.ReadOnly = false;
            失润.SelectedIndex = -1;
            失润.SelectedItem = null;
            失润.Size = new System.Drawing.Size(136, 21);
            失润.SourceUri = "";
            失润.TabIndex = 50;
            失润.Value = "";
            // 
            // 腐烂
            // 
            腐烂.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            腐烂.IsDataField = true;
            腐烂.Location = new System.Drawing.Point(288, 336);
            腐烂.Modified = false;
            腐烂.MustFill = false;
            腐烂.Name = "腐烂";
            腐烂.ReadOnly = false;
            腐烂.SelectedIndex = -1;
            腐烂.SelectedItem = null;
            腐烂.Size = new System.Drawing.Size(136, 21);
            腐烂.SourceUri = "";
            腐烂.TabIndex = 59;
            腐烂.Value = "";
            // 
            // 融化
            // 
            融化.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            融化.IsDataField = true;
            融化.Location = new System.Drawing.Point(288, 216);
            融化.Modified = false;
            融化.MustFill = false;
            融化.Name = "融化";
            融化.ReadOnly = false;
            融化.SelectedIndex = -1;
            融化.SelectedItem = null;
            融化.Size = new System.Drawing.Size(136, 21);
            融化.SourceUri = "";
            融化.TabIndex = 54;
            融化.Value = "";
            // 
            // 泛油
            // 
            泛油.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            泛油.IsDataField = true;
            泛油.Location = new System.Drawing.Point(288, 72);
            泛油.Modified = false;
            泛油.MustFill = false;
            泛油.Name = "泛油";
            泛油.ReadOnly = false;
            泛油.SelectedIndex = -1;
            泛油.SelectedItem = null;
            泛油.Size = new System.Drawing.Size(136, 21);
            泛油.SourceUri = "";
            泛油.TabIndex = 41;
            泛油.Value = "";
            // 
            // 粘连
            // 
            粘连.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            粘连.IsDataField = true;
            粘连.Location = new System.Drawing.Point(288, 192);
            粘连.Modified = false;
            粘连.MustFill = false;
            粘连.Name = "粘连";
            粘连.ReadOnly = false;
            粘连.SelectedIndex = -1;
            粘连.SelectedItem = null;
            粘连.Size = new System.Drawing.Size(136, 21);
            粘连.SourceUri = "";
            粘连.TabIndex = 52;
            粘连.Value = "";
            // 
            // 升华
            // 
            升华.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            升华.IsDataField = true;
            升华.Location = new System.Drawing.Point(288, 288);
            升华.Modified = false;
            升华.MustFill = false;
            升华.Name = "升华";
            升华.ReadOnly = false;
            升华.SelectedIndex = -1;
            升华.SelectedItem = null;
            升华.Size = new System.Drawing.Size(136, 21);
            升华.SourceUri = "";
            升华.TabIndex = 56;
            升华.Value = "";
            // 
            // 生霉
            // 
            生霉.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            生霉.IsDataField = true;
            生霉.Location = new System.Drawing.Point(288, 48);
            生霉.Modified = false;
            生霉.MustFill = false;
            生霉.Name = "生霉";
            生霉.ReadOnly = false;
            生霉.SelectedIndex = -1;
            生霉.SelectedItem = null;
            生霉.Size = new System.Drawing.Size(136, 21);
            生霉.SourceUri = "";
            生霉.TabIndex = 39;
            生霉.Value = "";
            // 
            // 潮解
            // 
            潮解.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            潮解.IsDataField = true;
            潮解.Location = new System.Drawing.Point(72, 232);
            潮解.Modified = false;
            潮解.MustFill = false;
            潮解.Name = "潮解";
            潮解.ReadOnly = false;
            潮解.SelectedIndex = -1;
            潮解.SelectedItem = null;
            潮解.Size = new System.Drawing.Size(136, 21);
            潮解.SourceUri = "";
            潮解.TabIndex = 1;
            潮解.Value = "";
            // 
            // 散气
            // 
            散气.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            散气.IsDataField = true;
            散气.Location = new System.Drawing.Point(288, 120);
            散气.Modified = false;
            散气.MustFill = false;
            散气.Name = "散气";
            散气.ReadOnly = false;
            散气.SelectedIndex = -1;
            散气.SelectedItem = null;
            散气.Size = new System.Drawing.Size(136, 21);
            散气.SourceUri = "";
            散气.TabIndex = 46;
            散气.Value = "";
            // 
            // 结块
            // 
            结块.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            结块.IsDataField = true;
            结块.Location = new System.Drawing.Point(288, 144);
            结块.Modified = false;
            结块.MustFill = false;
            结块.Name = "结块";
            结块.ReadOnly = false;
            结块.SelectedIndex = -1;
            结块.SelectedItem = null;
            结块.Size = new System.Drawing.Size(136, 21);
            结块.SourceUri = "";
            结块.TabIndex = 48;
            结块.Value = "";
            // 
            // 风化
            // 
            风化.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            风化.IsDataField = true;
            风化.Location = new System.Drawing.Point(72, 256);
            风化.Modified = false;
            风化.MustFill = false;
            风化.Name = "风化";
            风化.ReadOnly = false;
            风化.SelectedIndex = -1;
            风化.SelectedItem = null;
            风化.Size = new System.Drawing.Size(136, 21);
            风化.SourceUri = "";
            风化.TabIndex = 2;
            风化.Value = "";
            // 
            // 挥发
            // 
            挥发.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            挥发.IsDataField = true;
            挥发.Location = new System.Drawing.Point(72, 304);
            挥发.Modified = false;
            挥发.MustFill = false;
            挥发.Name = "挥发";
            挥发.ReadOnly = false;
            挥发.SelectedIndex = -1;
            挥发.SelectedItem = null;
            挥发.Size = new System.Drawing.Size(136, 21);
            挥发.SourceUri = "";
            挥发.TabIndex = 4;
            挥发.Value = "";
            // 
            // 虫蛀
            // 
            虫蛀.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            虫蛀.IsDataField = true;
            虫蛀.Location = new System.Drawing.Point(288, 24);
            虫蛀.Modified = false;
            虫蛀.MustFill = false;
            虫蛀.Name = "虫蛀";
            虫蛀.ReadOnly = false;
            虫蛀.SelectedIndex = -1;
            虫蛀.SelectedItem = null;
            虫蛀.Size = new System.Drawing.Size(136, 21);
            虫蛀.SourceUri = "";
            虫蛀.TabIndex = 37;
            虫蛀.Value = "";
            // 
            // 通风
            // 
            通风.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            通风.IsDataField = true;
            通风.Location = new System.Drawing.Point(512, 48);
            通风.Modified = false;
            通风.MustFill = false;
            通风.Name = "通风";
            通风.ReadOnly = false;
            通风.SelectedIndex = -1;
            通风.SelectedItem = null;
            通风.Size = new System.Drawing.Size(136, 21);
            通风.SourceUri = "";
            通风.TabIndex = 69;
            通风.Value = "";
            // 
            // 吸潮
            // 
            吸潮.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            吸潮.IsDataField = true;
            吸潮.Location = new System.Drawing.Point(512, 120);
            吸潮.Modified = false;
            吸潮.MustFill = false;
            吸潮.Name = "吸潮";
            吸潮.ReadOnly = false;
            吸潮.SelectedIndex = -1;
            吸潮.SelectedItem = null;
            吸潮.Size = new System.Drawing.Size(136, 21);
            吸潮.SourceUri = "";
            吸潮.TabIndex = 75;
            吸潮.Value = "";
            // 
            // 擦洗
            // 
            擦洗.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            擦洗.IsDataField = true;
            擦洗.Location = new System.Drawing.Point(512, 360);
            擦洗.Modified = false;
            擦洗.MustFill = false;
            擦洗.Name = "擦洗";
            擦洗.ReadOnly = false;
            擦洗.SelectedIndex = -1;
            擦洗.SelectedItem = null;
            擦洗.Size = new System.Drawing.Size(136, 21);
            擦洗.SourceUri = "";
            擦洗.TabIndex = 95;
            擦洗.Value = "";
            // 
            // 撞刷
            // 
            撞刷.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            撞刷.IsDataField = true;
            撞刷.Location = new System.Drawing.Point(512, 336);
            撞刷.Modified = false;
            撞刷.MustFill = false;
            撞刷.Name = "撞刷";
            撞刷.ReadOnly = false;
            撞刷.SelectedIndex = -1;
            撞刷.SelectedItem = null;
            撞刷.Size = new System.Drawing.Size(136, 21);
            撞刷.SourceUri = "";
            撞刷.TabIndex = 93;
            撞刷.Value = "";
            // 
            // 对抗
            // 
            对抗.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            对抗.IsDataField = true;
            对抗.Location = new System.Drawing.Point(512, 216);
            对抗.Modified = false;
            对抗.MustFill = false;
            对抗.Name = "对抗";
            对抗.ReadOnly = false;
            对抗.SelectedIndex = -1;
            对抗.SelectedItem = null;
            对抗.Size = new System.Drawing.Size(136, 21);
            对抗.SourceUri = "";
            对抗.TabIndex = 83;
            对抗.Value = "";
            // 
            // 气调
            // 
            气调.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            气调.IsDataField = true;
            气调.Location = new System.Drawing.Point(512, 24);
            气调.Modified = false;
            气调.MustFill = false;
            气调.Name = "气调";
            气调.ReadOnly = false;
            气调.SelectedIndex = -1;
            气调.SelectedItem = null;
            气调.Size = new System.Drawing.Size(136, 21);
            气调.SourceUri = "";
            气调.TabIndex = 67;
            气调.Value = "";
            // 
            // 冷藏
            // 
            冷藏.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            冷藏.IsDataField = true;
            冷藏.Location = new System.Drawing.Point(512, 192);
            冷藏.Modified = false;
            冷藏.MustFill = false;
            冷藏.Name = "冷藏";
            冷藏.ReadOnly = false;
            冷藏.SelectedIndex = -1;
            冷藏.SelectedItem = null;
            冷藏.Size = new System.Drawing.Size(136, 21);
            冷藏.SourceUri = "";
            冷藏.TabIndex = 81;
            冷藏.Value = "";
            // 
            // 烘烤
            // 
            烘烤.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            烘烤.IsDataField = true;
            烘烤.Location = new System.Drawing.Point(512, 144);
            烘烤.Modified = false;
            烘烤.MustFill = false;
            烘烤.Name = "烘烤";
            烘烤.ReadOnly = false;
            烘烤.SelectedIndex = -1;
            烘烤.SelectedItem = null;
            烘烤.Size = new System.Drawing.Size(136, 21);
            烘烤.SourceUri = "";
            烘烤.TabIndex = 77;
            烘烤.Value = "";
            // 
            // 硫磺
            // 
            硫磺.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            硫磺.IsDataField = true;
            硫磺.Location = new System.Drawing.Point(512, 312);
            硫磺.Modified = false;
            硫磺.MustFill = false;
            硫磺.Name = "硫磺";
            硫磺.ReadOnly = false;
            硫磺.SelectedIndex = -1;
            硫磺.SelectedItem = null;
            硫磺.Size = new System.Drawing.Size(136, 21);
            硫磺.SourceUri = "";
            硫磺.TabIndex = 91;
            硫磺.Value = "";
            // 
            // 磷化铝
            // 
            磷化铝.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            磷化铝.IsDataField = true;
            磷化铝.Location = new System.Drawing.Point(512, 264);
            磷化铝.Modified = false;
            磷化铝.MustFill = false;
            磷化铝.Name = "磷化铝";
            磷化铝.ReadOnly = false;
            磷化铝.SelectedIndex = -1;
            磷化铝.SelectedItem = null;
            磷化铝.Size = new System.Drawing.Size(136, 21);
            磷化铝.SourceUri = "";
            磷化铝.TabIndex = 87;
            磷化铝.Value = "";
            // 
            // 晾晒
            // 
            晾晒.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            晾晒.IsDataField = true;
            晾晒.Location = new System.Drawing.Point(512, 72);
            晾晒.Modified = false;
            晾晒.MustFill = false;
            晾晒.Name = "晾晒";
            晾晒.ReadOnly = false;
            晾晒.SelectedIndex = -1;
            晾晒.SelectedItem = null;
            晾晒.Size = new System.Drawing.Size(136, 21);
            晾晒.SourceUri = "";
            晾晒.TabIndex = 71;
            晾晒.Value = "";
            // 
            // 热蒸
            // 
            热蒸.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            热蒸.IsDataField = true;
            热蒸.Location = new System.Drawing.Point(512, 168);
            热蒸.Modified = false;
            热蒸.MustFill = false;
            热蒸.Name = "热蒸";
            热蒸.ReadOnly = false;
            热蒸.SelectedIndex = -1;
            热蒸.SelectedItem = null;
            热蒸.Size = new System.Drawing.Size(136, 21);
            热蒸.SourceUri = "";
            热蒸.TabIndex = 79;
            热蒸.Value = "";
            // 
            // 溴甲烷
            // 
            溴甲烷.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            溴甲烷.IsDataField = true;
            溴甲烷.Location = new System.Drawing.Point(512, 288);
            溴甲烷.Modified = false;
            溴甲烷.MustFill = false;
            溴甲烷.Name = "溴甲烷";
            溴甲烷.ReadOnly = false;
            溴甲烷.SelectedIndex = -1;
            溴甲烷.SelectedItem = null;
            溴甲烷.Size = new System.Drawing.Size(136, 21);
            溴甲烷.SourceUri = "";
            溴甲烷.TabIndex = 89;
            溴甲烷.Value = "";
            // 
            // 氧化苦
            // 
            氧化苦.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            氧化苦.IsDataField = true;
            氧化苦.Location = new System.Drawing.Point(512, 240);
            氧化苦.Modified = false;
            氧化苦.MustFill = false;
            氧化苦.Name = "氧化苦";
            氧化苦.ReadOnly = false;
            氧化苦.SelectedIndex = -1;
            氧化苦.SelectedItem = null;
            氧化苦.Size = new System.Drawing.Size(136, 21);
            氧化苦.SourceUri = "";
            氧化苦.TabIndex = 85;
            氧化苦.Value = "";
            // 
            // 密封
            // 
            密封.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            密封.IsDataField = true;
            密封.Location = new System.Drawing.Point(512, 96);
            密封.Modified = false;
            密封.MustFill = false;
            密封.Name = "密封";
            密封.ReadOnly = false;
            密封.SelectedIndex = -1;
            密封.SelectedItem = null;
            密封.Size = new System.Drawing.Size(136, 21);
            密封.SourceUri = "";
            密封.TabIndex = 73;
            密封.Value = "";
            // 
            // Proof中药材类药品质量养护记录行
            // 
            AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            ClientSize = new System.Drawing.Size(666, 471);
            Controls.Add(下次养护期限);
            Controls.Add(密封);
            Controls.Add(热蒸);
            Controls.Add(label28);
            Controls.Add(擦洗);
            Controls.Add(label35);
            Controls.Add(label36);
            Controls.Add(氧化苦);
            Controls.Add(label37);
            Controls.Add(对抗);
            Controls.Add(晾晒);
            Controls.Add(label38);
            Controls.Add(label39);
            Controls.Add(label40);
            Controls.Add(label41);
            Controls.Add(label42);
            Controls.Add(label43);
            Controls.Add(label44);
            Controls.Add(冷藏);
            Controls.Add(磷化铝);
            Controls.Add(label45);
            Controls.Add(label46);
            Controls.Add(通风);
            Controls.Add(硫磺);
            Controls.Add(吸潮);
            Controls.Add(烘烤);
            Controls.Add(label47);
            Controls.Add(撞刷);
            Controls.Add(label48);
            Controls.Add(溴甲烷);
            Controls.Add(气调);
            Controls.Add(groupBox2);
            Controls.Add(label6);
            Controls.Add(处理结果);
            Controls.Add(变色);
            Controls.Add(失润);
            Controls.Add(label29);
            Controls.Add(腐烂);
            Controls.Add(label20);
            Controls.Add(label16);
            Controls.Add(label19);
            Controls.Add(融化);
            Controls.Add(泛油);
            Controls.Add(label22);
            Controls.Add(label26);
            Controls.Add(label27);
            Controls.Add(label8);
            Controls.Add(label24);
            Controls.Add(粘连);
            Controls.Add(升华);
            Controls.Add(label21);
            Controls.Add(label25);
            Controls.Add(生霉);
            Controls.Add(散气);
            Controls.Add(结块);
            Controls.Add(label31);
            Controls.Add(虫蛀);
            Controls.Add(groupBox1);
            Controls.Add(label34);
            Controls.Add(通用名);
            Controls.Add(生产日期);
            Controls.Add(失效期);
            Controls.Add(有效期);
            Controls.Add(label33);
            Controls.Add(label10);
            Controls.Add(label23);
            Controls.Add(label1);
            Controls.Add(装量重量);
            Controls.Add(编号);
            Controls.Add(单位);
            Controls.Add(规格);
            Controls.Add(label18);
            Controls.Add(label17);
            Controls.Add(label15);
            Controls.Add(label14);
            Controls.Add(label13);
            Controls.Add(label12);
            Controls.Add(label11);
            Controls.Add(label9);
            Controls.Add(label7);
            Controls.Add(label5);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(养护人名称);
            Controls.Add(养护人);
            Controls.Add(日期);
            Controls.Add(数量);
            Controls.Add(检验结论);
            Controls.Add(内外包装);
            Controls.Add(生产企业);
            Controls.Add(生产批号);
            Controls.Add(注册商标);
            Controls.Add(不合格率);
            Controls.Add(批准文号);
            Controls.Add(品名);
            Name = "Proof中药材类药品质量养护记录行";
            Text = "Proof中药材类药品质量养护记录行";
            Load += new System.EventHandler(Proof中药材类药品质量养护记录行_Load);
            groupBox1.ResumeLayout(false);
            ResumeLayout(false);

        }

        /// <summary>
        /// Runs once the form is loaded, after the constructor has finished building the controls.
        /// A DropDownList can only show a value that is among its items, so the items must exist
        /// before any selection is made.
        /// </summary>
        private void Proof中药材类药品质量养护记录行_Load(object sender, System.EventArgs e)
        {
            // Clearing first means a second Load does not duplicate the items. Index 1 is "无" only
            // because it is added second, so changing the order of the Add calls changes the
            // default to "有".
            虫蛀.Items.Clear();
            虫蛀.Items.Add("有");
            虫蛀.Items.Add("无");
            虫蛀.SelectedIndex = 1;

            生霉.Items.Clear();
            生霉.Items.Add("有");
            生霉.Items.Add("无");
            生霉.SelectedIndex = 1;

            泛油.Items.Clear();
            泛油.Items.Add("有");
            泛油.Items.Add("无");
            泛油.SelectedIndex = 1;

            变色.Items.Clear();
            变色.Items.Add("有");
            变色.Items.Add("无");
            变色.SelectedIndex = 1;

            散气.Items.Clear();
            散气.Items.Add("有");
            散气.Items.Add("无");
            散气.SelectedIndex = 1;

            结块.Items.Clear();
            结块.Items.Add("有");
            结块.Items.Add("无");
            结块.SelectedIndex = 1;

            失润.Items.Clear();
            失润.Items.Add("有");
            失润.Items.Add("无");
            失润.SelectedIndex = 1;

            粘连.Items.Clear();
            粘连.Items.Add("有");
            粘连.Items.Add("无");
            粘连.SelectedIndex = 1;

            融化.Items.Clear();
            融化.Items.Add("有");
            融化.Items.Add("无");
            融化.SelectedIndex = 1;

            潮解.Items.Clear();
            潮解.Items.Add("有");
            潮解.Items.Add("无");
            潮解.SelectedIndex = 1;

            风化.Items.Clear();
            风化.Items.Add("有");
            风化.Items.Add("无");
            风化.SelectedIndex = 1;

            升华.Items.Clear();
            升华.Items.Add("有");
            升华.Items.Add("无");
            升华.SelectedIndex = 1;

            挥发.Items.Clear();
            挥发.Items.Add("有");
            挥发.Items.Add("无");
            挥发.SelectedIndex = 1;

            腐烂.Items.Clear();
            腐烂.Items.Add("有");
            腐烂.Items.Add("无");
            腐烂.SelectedIndex = 1;

            // The maintenance-method dropdowns use the same two-item pattern and the same "无"
            // default as the defect dropdowns above.
            气调.Items.Clear();
            气调.Items.Add("有");
            气调.Items.Add("无");
            气调.SelectedIndex = 1;

            通风.Items.Clear();
            通风.Items.Add("有");
            通风.Items.Add("无");
            通风.SelectedIndex = 1;

            晾晒.Items.Clear();
            晾晒.Items.Add("有");
            晾晒.Items.Add("无");
            晾晒.SelectedIndex = 1;

            密封.Items.Clear();
            密封.Items.Add("有");
            密封.Items.Add("无");
            密封.SelectedIndex = 1;

            吸潮.Items.Clear();
            吸潮.Items.Add("有");
            吸潮.Items.Add("无");
            吸潮.SelectedIndex = 1;

            烘烤.Items.Clear();
            烘烤.Items.Add("有");
            烘烤.Items.Add("无");
            烘烤.SelectedIndex = 1;

            热蒸.Items.Clear();
            热蒸.Items.Add("有");
            热蒸.Items.Add("无");
            热蒸.SelectedIndex = 1;

            冷藏.Items.Clear();
            冷藏.Items.Add("有");
            冷藏.Items.Add("无");
            冷藏.SelectedIndex = 1;

            对抗.Items.Clear();
            对抗.Items.Add("有");
            对抗.Items.Add("无");
            对抗.SelectedIndex = 1;

            氧化苦.Items.Clear();
            氧化苦.Items.Add("有");
            氧化苦.Items.Add("无");
            氧化苦.SelectedIndex = 1;

            磷化铝.Items.Clear();
            磷化铝.Items.Add("有");
            磷化铝.Items.Add("无");
            磷化铝.SelectedIndex = 1;

            溴甲烷.Items.Clear();
            溴甲烷.Items.Add("有");
            溴甲烷.Items.Add("无");
            溴甲烷.SelectedIndex = 1;

            硫磺.Items.Clear();
            硫磺.Items.Add("有");
            硫磺.Items.Add("无");
            硫磺.SelectedIndex = 1;

            撞刷.Items.Clear();
            撞刷.Items.Add("有");
            撞刷.Items.Add("无");
            撞刷.SelectedIndex = 1;

            擦洗.Items.Clear();
            擦洗.Items.Add("有");
            擦洗.Items.Add("无");
            擦洗.SelectedIndex = 1;

        }

        /// <summary>
        /// Computes 失效期 as 生产日期 plus 有效期 months. For example, with 有效期 24 the expiry date is 24
        /// months later on the same day. If that day does not exist in the target month, AddMonths
        /// moves it to the last day of that month, so the 31st plus one month becomes the 30th or
        /// earlier.
        /// </summary>
        private void 生产日期_Leave(object sender, System.EventArgs e)
        {
            // Goes through ToString and Parse. A value that is not a date, or an empty 有效期 text on
            // the next line, makes Parse throw.
            System.DateTime v= System.DateTime.Parse(生产日期.Value.ToString());
            // The designer default for 生产日期 falls in the last year that DateTime supports, so
            // adding any positive number of months to it throws ArgumentOutOfRangeException. The
            // result is stored as a short date string, so its format follows the current culture.
            失效期.Value = v.AddMonths(int.Parse(有效期.Text)).ToShortDateString();
        }

        /// <summary>
        /// Inverse of 生产日期_Leave: it subtracts 有效期 months from 失效期. Because of day clamping, a
        /// round trip is not always exact. A 31st moved forward one month becomes the 30th, and
        /// moving that back gives the 30th again, not the 31st.
        /// </summary>
        private void 失效期_Leave(object sender, System.EventArgs e)
        {
            System.DateTime v = System.DateTime.Parse(失效期.Value.ToString());
            // Subtracting 有效期 from zero turns it into a negative month count. A negative 有效期 would
            // therefore move 生产日期 later than 失效期.
            生产日期.Value = v.AddMonths(0 - int.Parse(有效期.Text)).ToShortDateString();
        }
    }
}
