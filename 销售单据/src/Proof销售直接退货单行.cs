namespace 销售单据
{
	/// <summary>
	/// Proof销售直接退货单行: 与销售库房单的明细相同(单价按默认价格, 折扣, 税额, 货位和批号)。
	/// </summary>
	public class Proof销售直接退货单行 : Proof销售库房单行
	{
	}
}
