/*
 * Opens a download-progress form on construction, forwards log text to it, and closes it when
 * asked.
 */
namespace Common
{
	/// <summary>
	/// 加载下载窗体界面
	/// </summary>
	internal class DownLoadFace
	{
		private FormDownLoadFace m_dwForm;

		public DownLoadFace()
		{
			// The field is always null in the constructor, so each new instance opens its own
			// form.
			if (m_dwForm == null)
			{
				m_dwForm = new FormDownLoadFace();
				m_dwForm.Show();
			}
		}
		public void ShowLog(string showLog)
		{
			m_dwForm.BoxLogShow(showLog);
		}
		public void CloseLog()
		{
			if(m_dwForm!=null)
				m_dwForm.Close();
		}		
	}
}
