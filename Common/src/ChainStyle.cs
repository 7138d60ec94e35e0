namespace Common
{
	/// <summary>
	/// 业务链类型
	/// </summary>
	public enum ChainStyle
	{
		None,
		Default,
		进货,
		EditChain,
		RelatedAll,
		两个字段
	}
}
