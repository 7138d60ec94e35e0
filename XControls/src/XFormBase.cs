/*
 * Base window for entering a proof: it collects the form's IXControl children once, turns their
 * change events into a modified flag, and pushes lock, modified and reset state down to them.
 * LoadGridTemplate reads one XML template element into query, whole-document, locking and print
 * sections, and passes the detail section to the detail grid it found. Subclasses exchange
 * business data as XML through GetXmlDoc and SetXmlDoc and fill in hooks such as InitForm,
 * RefreshTitle and BeforePrint. Enter moves focus between fields and F12 shows the current XML in
 * a dialog.
 */
using System;

using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.Win32;

using Common;
using CrystalDecisions.Windows.Forms;

namespace XControls
{
	/// <summary>
	/// XFormBase 的摘要说明。
	/// </summary>
	public class XFormBase : System.Windows.Forms.Form
	{
		/// <summary>
		/// Stays null until SetXControls runs; GetXControl, CheckInvalid and CheckSourceDetail loop
		/// over it directly, so one of the members that calls SetXControls must have run first.
		/// </summary>
		protected System.Collections.ArrayList m_XControls;
		protected bool				m_bLocked	= false;

		
		protected System.Xml.XmlElement  m_XmlElementPrint;
		protected XDetailGrid     m_DetailGrid;

		protected string         m_sProofName; // proof名称
		protected string         m_sQuerySource;
		protected string         m_sAllQuerySource;

		
		protected System.Xml.XmlElement m_QueryXml;
		protected System.Xml.XmlElement m_AllMakeXml;
		protected System.Xml.XmlElement m_LockSaveXml;

		private bool            m_bModified  = false;
		/// <summary>
		/// Turned off during Reset so that Changed events raised while controls are reset do not
		/// mark the form modified.
		/// </summary>
		private bool            m_bAllowControlChanged = true;

		protected System.Xml.XmlDocument m_sGetProofXml; //打印时用到的proof xml。

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public XFormBase()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// All four permissions start granted; ProofSedence can later withdraw each one.
			proofSee    = true;
			proofNew    = true;
			proofAudit  = true;
			proofRedBack   = true;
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
			// 
			// XFormBase
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.KeyPreview = true;
			this.Name = "XFormBase";
			this.Text = "XFormBase";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.XForm_KeyDown);

		}
		#endregion

		#region notify template
		public virtual event ProofAddedDelegate ProofAdded;
		
		private void ProofAddedEvent()
		{
			if (ProofAdded != null)
				ProofAdded(null,null,false);
		}
		#endregion

		/// <summary>
		/// SetXControls runs first so that m_DetailGrid is already found when the detail section is
		/// handed to it below.
		/// </summary>
		public void LoadGridTemplate(System.Xml.XmlElement xml)
		{
			SetXControls();

			System.Xml.XmlElement FormElement = xml;

			m_sProofName   = FormElement.GetAttribute("名称");

			m_QueryXml  = (System.Xml.XmlElement)FormElement.SelectSingleNode("查询");
			
			// The query attribute is read only when the query element exists and has no child
			// nodes; with children SourceCount is 2 and m_sQuerySource is left unset.
			if(SourceCount==1)
				m_sQuerySource =m_QueryXml.GetAttribute("结果查询");

			m_AllMakeXml  = (System.Xml.XmlElement)FormElement.SelectSingleNode("整单处理");
			if(AllMake==1)
				m_sAllQuerySource =m_AllMakeXml.GetAttribute("结果查询");

			m_LockSaveXml = (System.Xml.XmlElement)FormElement.SelectSingleNode("数据加锁");

			if(m_DetailGrid!=null)
				m_DetailGrid.LoadTemplate((System.Xml.XmlElement)FormElement.SelectSingleNode("明细"));


			PrintTemplate   = (System.Xml.XmlElement)FormElement.SelectSingleNode("打印");
			
		}
		

		//0:无查询条件 1：只有1个查询条件 2：存在查询条件1，查询条件2
		protected int SourceCount
		{
			get
			{
				// ChildNodes counts every node type, so whitespace or text inside the element also
				// gives 2.
				if(m_QueryXml==null)
					return 0;
				else
					return   m_QueryXml.ChildNodes.Count>0? 2 : 1 ;
			}
		}


		//0:无整单处理过程 1：只有1个处理条件 2：存在处理条件1，处理条件2
		protected int AllMake
		{
			get
			{
				if(m_AllMakeXml==null)
					return 0;
				else
					return   m_AllMakeXml.ChildNodes.Count>0? 2 : 1 ;
			}
		}


		//0:无加锁 1：只有1个保存加锁 2：存在加锁 取消加锁
		protected int LockSave
		{
			get
			{
				if(m_LockSaveXml==null)
					return 0;
				else
					return   m_LockSaveXml.ChildNodes.Count>0? 2 : 1 ;
			}
		}



		protected void SetXControls()
		{
			// Returns at once after the first call, so controls added to the form later are never
			// collected.
			if(m_XControls!=null)   //因为在前台建立的控件报表，前台需要SetControl，而后台加载模板需要SetXControls 会出现多次调用的情况。
				return; //m_XControl 里保存的是xcontrol的引用  Contorl里保存的也是IXcontrol

			// 获取窗体上的IXControl控件。
			m_XControls = new System.Collections.ArrayList( 20 );

			// Only direct children of the form are scanned; controls nested inside containers are
			// reached only if a subclass adds them in SetMoreXControls. GetInterface matches the
			// interface by its name.
			foreach( Control ctrl in this.Controls )
			{
				if( ctrl.GetType().GetInterface( "IXControl" ) == null )
					continue;

				AddIXControl( (IXControl)ctrl ); 
			}

			SetMoreXControls();
		}

		protected virtual void SetMoreXControls()
		{
			//如果有Src控件, 查找后放入集合内
		}
		protected void AddIXControl( IXControl ctrl )
		{
			m_XControls.Add( ctrl );
			ctrl.Changed += new ChangedDelegate( this.IXControl_Changed );

			// Uses an exact type match, so a subclass of XDetailGrid is not stored; with several
			// grids the last one collected wins.
			if(ctrl.GetType()==typeof(XDetailGrid))
				m_DetailGrid=(XDetailGrid)ctrl;
		}

		private void IXControl_Changed( IXControl ctrl )
		{
			if( !m_bAllowControlChanged )
				return;

			m_bModified = true;
			RefreshTitle();
		}

		// 界面锁定相关函数。
		public bool Locked{
			get{ return m_bLocked; }
			set{
				// Assigning the current value is a no-op, so the controls are not touched again.
				if( m_bLocked==value )
					return;

				m_bLocked = value;

				SetXControls();
				foreach( IXControl ctrl in m_XControls ) 
					ctrl.Locked = value;
			}
		}


		protected virtual bool Modified
		{
			get{ return m_bModified; }

			// Unlike Locked, this always pushes the value to every control and refreshes the
			// title, even when it is unchanged.
			set{
				SetXControls();

				foreach( IXControl ctrl in m_XControls )
					ctrl.Modified = value;

				m_bModified = value;

				RefreshTitle();
			}
		}

		/// <summary>
		/// 将窗口重置为新增后的状态。
		/// 
		/// 调用顺序： Reset -> InitFrom -> Locked, Modified, Total属性 -> XControl.Reset(). 
		/// </summary>
		public virtual void Reset()
		{
			// Order matters: unlock, reset each control, let InitForm fill data, focus the first
			// field, then clear Modified, so values set by InitForm do not count as user edits.
			m_bAllowControlChanged = false;

			SetXControls();

			this.Locked = false;

			foreach( IXControl ctrl in m_XControls )
				ctrl.Reset();

			InitForm();
			SetTabFirst();
			this.Modified = false;
			m_bAllowControlChanged = true;
		}

		protected virtual void InitForm()
		{
			//如果有Src控件, 在此进行源数据赋值操作
		}

		protected virtual void RefreshTitle()
		{
		}

		// 获取应该获得焦点的控件。
		protected void SetTabFirst()
		{
			Control activeCtrl = null;
			int minIndex = int.MaxValue;

			foreach( Control ctrl in this.Controls )
			{
				if( !ctrl.CanSelect )
					continue;

				if( !ctrl.TabStop )
					continue;

				// Using >= skips equal indexes, so of two controls with the same TabIndex the
				// first one in Controls order wins.
				if( ctrl.TabIndex >= minIndex )
					continue;

				minIndex = ctrl.TabIndex;
				activeCtrl = ctrl;
			}

			if( activeCtrl == null )
				return;

			activeCtrl.Select();

			// Exact type checks: a subclass of either text box gets focus but its text is not
			// selected.
			if( activeCtrl.GetType()==typeof(XTextBox) ) 
				((XTextBox)activeCtrl).SelectAll();
			else if( activeCtrl.GetType()==typeof(System.Windows.Forms.TextBox) )
				((System.Windows.Forms.TextBox)activeCtrl).SelectAll();
		}

		public System.Xml.XmlElement PrintTemplate
		{
			set{ this.m_XmlElementPrint = value; }
		}

		public  virtual System.Xml.XmlDocument GetXmlDoc()
		{
			return null;
		}

		public System.Xml.XmlDocument GetProofXml
		{
			get{ return m_sGetProofXml; }
			set{ m_sGetProofXml = value; }
		}


		/// <summary>
		/// 将业务信息写到xml对象中。
		/// </summary>

		public void SetXmlDoc( string sXml )
		{
			// LoadXml throws on malformed text before the virtual overload is reached.
			System.Xml.XmlDocument localXml= new System.Xml.XmlDocument();
			localXml.LoadXml( sXml );
			SetXmlDoc(localXml);
		}

		public  virtual void SetXmlDoc( System.Xml.XmlDocument xml )
		{}

		private bool IsSubclassOf(Type typeSub,Type typeParent)
		{
			// Also counts the type itself, which Type.IsSubclassOf alone does not.
			if(typeSub==typeParent)
				return true;
			else return typeSub.IsSubclassOf(typeParent);
		}

		private void ReturnKey( System.Windows.Forms.KeyEventArgs e )
		{
			Type ctlType =this.ActiveControl.GetType();

			if( IsSubclassOf(ctlType,typeof(XFoundation) ))
			{
				XFoundation ctl = (XFoundation) this.ActiveControl;
				// An unmodified XFoundation control gets FormSelect(false) and focus stays put; a
				// modified one falls through and focus moves on.
				if(ctl.Modified==false)
				{
					ctl.FormSelect(false);
					return;
				}
			}
			else if(IsSubclassOf(ctlType,typeof(XTextBox)))
			{
				XTextBox ctl=(XTextBox) this.ActiveControl;
				if(ctl.Multiline==true)
					return;
			}
			else if(IsSubclassOf(ctlType,typeof(XDetailGrid)))
				return;

			// 在同一父控件中查找下一个空间
			this.SelectNextControl( this.ActiveControl, 
				!e.Alt && !e.Control && !e.Shift, 
				true, true, true );

		}

		private void ShowProofXml( System.Windows.Forms.KeyEventArgs e )
		{
			FormXmlShower form = new FormXmlShower();
			// The base GetXmlDoc returns null, so the dialog receives whatever a subclass builds.
			form.XmlDoc = GetXmlDoc();
			form.ShowDialog( this );
		}

		/// <summary>
		/// KeyPreview is set in InitializeComponent, so the form sees these keys before the focused
		/// control does.
		/// </summary>
		private void XForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch( e.KeyCode ){
				case System.Windows.Forms.Keys.Enter:
					ReturnKey(e);
					break;

				case System.Windows.Forms.Keys.F12:
					ShowProofXml(e);
					break;
			}
		}

		/// <summary>
		/// 获取窗体中IXControl控件的引用。
		/// </summary>
		public Object       GetXControlValue(string sName)
		{
			IXControl ctrl = GetXControl(sName);

			if(ctrl==null)
				return null;

			return ctrl.Value;
		}

		public IXControl      GetXControl(string sName)
		{
			// Returns the first control whose Name matches exactly, or null when none does.
			foreach( IXControl ctrl in m_XControls )
				if( ctrl.Name == sName )
					return ctrl;

			return null;
		}

		// 打印用到的值
		protected virtual bool BeforePrint()
		{
			return true;}

		//用以打印
		protected void Print()
		{			

			// The proof XML is built before BeforePrint so that the hook can inspect or adjust it;
			// returning false cancels printing.
			GetProofXml=GetXmlDoc();
			if(BeforePrint()==false)
				return;
			Common.Print.ShowPrintDialog(m_XmlElementPrint,GetProofXml);

		}

		public virtual void NewProof(string  sSourceNo)
		{
		}

		public virtual void ShowProof( string sProofXml, string sProofState )
		{
			// Resets the form, loads the XML into it and then shows it modally.
			this.Reset();
			SetXmlDoc(sProofXml);
			ShowDialog();
		}

		protected bool CheckAllXControls()
		{
			IXControl ctrl = CheckInvalid();

			if( ctrl != null )
			{
				// Only the first invalid control is reported, and it receives focus.
				MessageBox.Show(this,"“"+ctrl.Name+"”中必须输入有效值。");
				ctrl.Control.Select();

				return false;
			}

			return true;
		}


		private IXControl	CheckInvalid()
		{
			// Returns the first control in collection order that is a required data field and not
			// valid; optional, non-data and null entries are skipped.
			foreach( IXControl ctrl in m_XControls )
			{
				if( ctrl == null )
					continue;

				if( !ctrl.IsDataField )
					continue;

				if( !ctrl.MustFill )
					continue;

				if( ctrl.IsValid )
					continue;

				return ctrl;
			}

			return null;

		}

		public bool CheckSourceDetail()
		{
			bool bHaveLeftValue = false;

			foreach( IXControl ctrl in m_XControls ) 
			{ 
				// Matches on the ControlType string; only the first grid is checked, and the
				// result is false when there is none.
				if(ctrl.ControlType!="XDetailGrid")
					continue;
				XDetailGrid gridctrl=(XDetailGrid)ctrl;
				bHaveLeftValue   =  gridctrl.CheckSourceLeft();
				break;
			}
			return bHaveLeftValue;
		}

		protected bool proofSee;
		protected bool proofAudit;
		protected bool proofNew;
		protected bool proofRedBack;
		/// <summary>
		/// Any nonzero byte grants the matching permission; only 0 withdraws it.
		/// </summary>
		public void ProofSedence(byte nSee, byte nNew, byte nAudit,byte nRedBack)
		{
			//判断属性——  浏览
			if(nSee == 0)
				proofSee = false;
			else
				proofSee = true;

			//判断属性——  新增
			if(nNew == 0)
				proofNew = false;
			else
				proofNew = true;

			//判断属性——  审核
			if(nAudit == 0)
				proofAudit = false;
			else
				proofAudit = true;

			
			//判断属性——  红冲
			if(nRedBack == 0)
				proofRedBack = false;
			else
				proofRedBack = true;

			
		}
	}


	
}
