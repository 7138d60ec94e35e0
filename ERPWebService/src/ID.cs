/*
 * Wraps an int identifier in a value type that converts implicitly to int and explicitly from int,
 * and can also be built from another ID, a numeric string or a boxed int.
 */
using System;

namespace ERPWebService
{
	/// <summary>
	/// ID 的摘要说明。
	/// </summary>
	struct ID
	{
		private int m_id;
		public int Value
		{
			get {return m_id;}
			set {m_id = value;}
		}

		public ID(ID id)
		{
			m_id = id.m_id;
		}
		public ID(int id)
		{
			m_id = id;
		}
		public ID(string id)
		{
			// Convert.ToInt32 throws on non-numeric text and yields 0 for a null string.
			m_id = Convert.ToInt32(id);
		}
		public ID(object id)
		{
			m_id = (int) id;
		}
		public void SetValue(object obj)
		{
			m_id = (int) obj;
		}
		public static implicit operator int(ID id)
		{
			return id.m_id;
		}
		public static explicit operator ID(int id)
		{
			return new ID(id);
		}

		// some override here
		public override int GetHashCode()
		{
			return m_id;
		}

		public override string ToString()
		{
			return m_id.ToString();
		}
	}
} // end of namespace
