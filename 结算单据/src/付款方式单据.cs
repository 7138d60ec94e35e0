namespace 结算单据
{
	/// <summary>
	/// 付款方式: 取值与 付款方式 下拉框的项目顺序 (支票, 银行转帐, 现金) 一致
	/// </summary>
	public enum 付款方式单据
	{
		支票,
		银行转帐,
		现金
	}
}
