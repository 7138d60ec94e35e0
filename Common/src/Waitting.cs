/*
 * Waits for an asynchronous operation to finish while pumping Windows messages, so the interface
 * stays responsive. After two seconds it shows a progress form with elapsed seconds and disables
 * the main form. Loop returns false with the error message if the user cancels or an exception
 * occurs.
 */
using System;
using System.Windows.Forms; 
namespace Common
{
	internal class Waitting
	{
		private const int cnFirstElapse=2000;
		private const int cnInterval=2000;
		private IAsyncResult m_async;
		private FormWaitting m_Form;
		private int m_nTickCount;
		private int m_nStartTickCount;
		public Waitting(IAsyncResult async)
		{			
			m_async=async;
			m_nStartTickCount=Environment.TickCount;
			m_nTickCount=Environment.TickCount;
		}
		public bool Loop(out string sError)
		{
			sError=null;
			try
			{                
				while(!m_async.IsCompleted)
				{
					Application.DoEvents();
					int nn=Environment.TickCount;  					
					// Checking m_Form for null means the form is created once only.
					if((nn-m_nStartTickCount)>cnFirstElapse && m_Form==null)
					{
						m_Form=new FormWaitting();
						m_Form.Show();
						if(Global.MainForm!=null)
							Global.MainForm.Enabled=false;
					}
					// Resetting m_nTickCount makes Step fire about every 2000 ms.
					if((nn-m_nTickCount)>cnInterval)
					{
						if(m_Form!=null)
							m_Form.Step();
						m_nTickCount=nn;
					}
					if(m_Form!=null)
					{
						if(m_Form.Canceled)
							throw(new Exception("用户中断通讯."));
                        // Integer division, so 4500 ms elapsed shows 4.
                        m_Form.Second = (nn - m_nStartTickCount) / 1000;
					}
				}
                
				if(m_Form!=null)
				{
					m_Form.Full();
					m_Form.Close();
					if(Global.MainForm!=null)
						Global.MainForm.Enabled=true;
				}
				return true;
			}
			catch(Exception ex)
			{                
				sError=ex.Message;

				if(m_Form!=null)
				{
					m_Form.Full();
					m_Form.Close();
				}
				// This runs even when no form was shown, so the main form ends up enabled.
				if(Global.MainForm!=null)
					Global.MainForm.Enabled=true;
				return false;
			}
		}
	}
}
