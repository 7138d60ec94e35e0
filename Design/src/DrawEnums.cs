/*
 * Declares integer-backed enumerations for tracker state, selection mode, shape kind, horizontal
 * and vertical text alignment, and ruler direction, with every member's number given explicitly.
 */
using System.Windows.Forms ;
using System.Drawing.Drawing2D ;


namespace Design
{
	#region 枚举数据类型定义

	//表格标杆分割状态:正常状态,选中状态,激活状态
	public enum TrackerState: int
	{
		normal =0,
		selected =1,
		active =2,
	}
	//选择方式:无选择状态,网格选择状态,移动选择状态,改变大小选择状态
	public enum SelectMode:int
	{
		none =0,
		netSelect =1,
		move =2,
		size =3
	}
	//形状:矩形,园角矩形,椭圆形,直线
	public enum Shape:int
	{
		rectangle =0,
		roundRectangle =1,
		ellipse =2,
		line =3
	}
	//文字水平对齐方式:靠左,中间,靠右,区左,区中,区右
	public enum HorizontalAlign:int
	{
		左 =0 ,
		中 =1,
		右 =2,
		区左 =3,
		区中 =4,
		区右 =5
	}
	//文字垂直对齐方式:靠上,中间,靠下,区上,区中,区下
	public enum VerticalAlign:int
	{
		上 =0 ,
		中 =1,
		下 =2,
		区上 =3,
		区中 =4,
		区下 =5
	}
	//标尺方向:水平,垂直
	public enum RulerDirection:int
	{
		/// <summary>
		/// Section sets its ruler to the Vertical member of this enum.
		/// </summary>
		Horizontal =0,
		Vertical =1
	}
	#endregion
}
