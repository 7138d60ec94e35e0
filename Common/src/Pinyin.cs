/*
 * Makes pinyin initial abbreviations for a string, using a character table loaded from
 * SysData\拼音.xml in which each element's name is a letter and its text lists the characters under
 * it. CheckAlphaBeta fills shared static arrays that GetAlphaBeta then reads, so each call
 * replaces the previous results.
 */
using System;
using System.Xml;

namespace Common
{
	public class Pinyin
	{
		private static string[] g_strGBPY;		//拼音缓存
		private static string[] m_strShengmu;	//每个汉字的声母
		private static string[] m_strAbbrev;	//所有拼音缩写

		static Pinyin()
		{
			m_strShengmu = new string[8];
			XmlDocument doc =new XmlDocument();
			doc.Load(Path.SysData+"拼音.xml");
			// The array is sized by all child nodes, then trimmed to the element nodes kept.
			g_strGBPY = new string[doc.DocumentElement.ChildNodes.Count];
			int k=0;
			foreach (XmlNode node in doc.DocumentElement.ChildNodes)
			{
				if (node.NodeType != XmlNodeType.Element) continue;
				g_strGBPY[k] = node.Name + node.InnerText;
				k++;
			}
			Array.Resize(ref g_strGBPY, k);
		}
		/// <summary>
		/// 获取汉字首字母
		/// </summary>
		/// <param name="ch">汉字</param>
		/// <returns>字符串的首字母缩写，一般字符返回自己，汉字返回声母</returns>
		private static string Shengmu(char ch)
		{	
			string s = "";
			// Characters from space up to 0xFF are copied. Any other character gets the leading
			// letter of every table entry that contains it, so a character listed under two
			// letters yields two; a character found in no entry yields "", which CheckString
			// skips.
			if (ch >= ' ' && ch <= 0xFF)	//英文部分
				s += ch;
			else
			{
				for (int k = 0; k <= g_strGBPY.Length - 1; k++)
					if (g_strGBPY[k].IndexOf(ch, 1) > 0)
						s += g_strGBPY[k][0];
			}
			s=s.ToUpper();
			return s;
		}
		/// <summary>
		/// 获取字符串的拼音缩写,不含汉字的字符直接复制,每个汉字的拼音缩写作为一个字符
		/// 如果字符串超过8个字符则自动舍弃
		/// </summary>
		/// <param name="str">源字符串</param>
		private static void CheckString(string str)
		{	//获取字符串的拼音缩写
			int i;
			for (i=0;i<8;i++)
				m_strShengmu[i]=" ";
			i=0;
			// Fills at most 8 slots in order, and unused slots stay " ".
			for (int j = 0; j < str.Length; j++)
			{
                string s = Shengmu(str[j]);
				if (s.Length>0)
				{
					m_strShengmu[i]=s;
					i++;
					if (i==8)
						return;
				}
			}
		}
		private static void Abbrev()
		{
			int nSum=1;
			int j;
			for (j=0;j<8;j++)
				nSum *= m_strShengmu[j].Length;
			m_strAbbrev = new string[nSum];
			j=0;
			for (int k0=0;k0<m_strShengmu[0].Length;k0++)
			for (int k1=0;k1<m_strShengmu[1].Length;k1++)
			for (int k2=0;k2<m_strShengmu[2].Length;k2++)
			for (int k3=0;k3<m_strShengmu[3].Length;k3++)
			for (int k4=0;k4<m_strShengmu[4].Length;k4++)
			for (int k5=0;k5<m_strShengmu[5].Length;k5++)
			for (int k6=0;k6<m_strShengmu[6].Length;k6++)
			for (int k7=0;k7<m_strShengmu[7].Length;k7++)
			{
				string s = "" + m_strShengmu[0][k0] + m_strShengmu[1][k1] 
					+ m_strShengmu[2][k2] + m_strShengmu[3][k3] 
					+ m_strShengmu[4][k4] + m_strShengmu[5][k5] + m_strShengmu[6][k6] + m_strShengmu[7][k7];
				m_strAbbrev[j]=s.Trim();
				j++;
			}
		}
		public static int CheckAlphaBeta(string str)
		{	//检查字符串中的拼音缩写,返回拼音缩写的个数
			CheckString(str);
			Abbrev();
			return m_strAbbrev.Length;
		}
		public static string GetAlphaBeta(int nIndex)
		{	//根据CheckAlphaBeta的计算获得拼音缩写,由于拼音缩写可能过多,故不作为一个返回值基础
			// Valid only after CheckAlphaBeta, for an index below its returned count.
			return m_strAbbrev[nIndex];
		}
	}
}
