/*
 * Reversibly encodes text as Base64 of its UTF-8 bytes passed through Mask. Decode undoes the
 * Base64 and applies Mask again, because XOR applied twice cancels. Null input acts as empty.
 */
using System;
using System.Text;

namespace ERPWebService
{
	/// <summary>
	/// 权限和名称内容列的编码: 字串的 UTF-8 字节与循环密钥异或后存为 Base64, Decode 还原
	/// </summary>
	internal class EncryptString
	{
		private static readonly byte[] m_key = Encoding.ASCII.GetBytes("ERPWebService");

		public static string Encode(string strText)
		{
			byte[] data = Encoding.UTF8.GetBytes(strText ?? "");
			Mask(data);
			return Convert.ToBase64String(data);
		}

		public static string Decode(string strCode)
		{
			byte[] data = Convert.FromBase64String(strCode ?? "");
			Mask(data);
			return Encoding.UTF8.GetString(data);
		}

		private static void Mask(byte[] data)
		{
			for (int i = 0; i < data.Length; i++)
			{
				// Byte i is XORed with key byte (i mod key length) plus i, truncated to a byte.
				data[i] ^= (byte)(m_key[i % m_key.Length] + i);
			}
		}
	}
}
