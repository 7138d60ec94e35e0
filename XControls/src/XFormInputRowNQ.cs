using System;

namespace XControls
{
	/// <summary>
	/// 明细输入窗口的基类: 各单据的明细行窗口由此派生, 行为与 XFormInputRow 相同。
	/// </summary>
	public class XFormInputRowNQ : XFormInputRow
	{
		public XFormInputRowNQ()
		{
		}
	}
}
