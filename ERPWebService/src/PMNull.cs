/*
 * Exposes one shared PMNull instance through Value, created when the type is first initialized.
 */
namespace ERPWebService
{
	/// <summary>
	/// PMNull 的摘要说明。
	/// </summary>
	internal class PMNull
	{
		private static PMNull m_null = new PMNull();

		public static PMNull Value
		{
			get
			{
				return m_null;
			}
		}
	}
}
