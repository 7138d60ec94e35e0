// Stand-in for SQL Server's System.Data.SqlClient, used by ERPWebService, IntegralRefresh and
// RetailCollect. SQL Server cannot be had here: these classes are declared in the global namespace,
// so the project's unchanged "using System.Data.SqlClient;" files bind to them, and they hand the
// work to MariaDB through MySqlConnector, on connections set to sql_mode='MSSQL' ([bracket] names,
// insert without into, @@identity). Only the members the server calls are here. The SQL is passed
// on as given, except for what it needs and MariaDB lacks (see SqlText.Translate).
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

/// <summary>
/// A connection. The connection string keeps the code's keywords: server=host[,port];uid=;pwd=;Database=
/// </summary>
public sealed class SqlConnection
{
	private string m_sConnectionString;
	internal MySqlConnection m_conn;

	public SqlConnection(string strConnectionString)
	{
		m_conn = new MySqlConnection();
		m_conn.StateChange += new StateChangeEventHandler(OnStateChange);
		ConnectionString = strConnectionString;
	}

	public string ConnectionString
	{
		get { return m_sConnectionString; }
		set
		{
			m_sConnectionString = value;
			m_conn.ConnectionString = MapConnectionString(value);
		}
	}

	public void Open()
	{
		m_conn.Open();
	}

	public void Close()
	{
		m_conn.Close();
	}

	public void Dispose()
	{
		m_conn.Dispose();
	}

	public SqlTransaction BeginTransaction()
	{
		return new SqlTransaction(this, m_conn.BeginTransaction());
	}

	// SQL Server's system database master is MariaDB's mysql.
	public void ChangeDatabase(string strDatabase)
	{
		m_conn.ChangeDatabase(string.Compare(strDatabase, "master", true) == 0 ? "mysql" : strDatabase);
	}

	public static void ClearPool(SqlConnection connection)
	{
		MySqlConnection.ClearPool(connection.m_conn);
	}

	// Every open (also the ones a data adapter makes itself) gets the MSSQL mode.
	private void OnStateChange(object sender, StateChangeEventArgs e)
	{
		if (e.CurrentState == ConnectionState.Open && e.OriginalState != ConnectionState.Open)
		{
			MySqlCommand cmd = new MySqlCommand("set session sql_mode='MSSQL'", m_conn);
			cmd.ExecuteNonQuery();
		}
	}

	/// <summary>
	/// server=host[,port];uid=u;pwd=p;Database=d → the same values under MySqlConnector's keywords.
	/// </summary>
	internal static string MapConnectionString(string strSql)
	{
		MySqlConnectionStringBuilder csb = new MySqlConnectionStringBuilder();
		foreach (string strPart in (strSql ?? "").Split(';'))
		{
			int nPos = strPart.IndexOf('=');
			if (nPos < 0)
			{
				continue;
			}
			string strKey = strPart.Substring(0, nPos).Trim().ToLowerInvariant();
			string strValue = strPart.Substring(nPos + 1).Trim();
			switch (strKey)
			{
				case "server":
				case "data source":
					int nComma = strValue.IndexOf(',');
					if (nComma >= 0)
					{
						csb.Port = uint.Parse(strValue.Substring(nComma + 1).Trim());
						strValue = strValue.Substring(0, nComma).Trim();
					}
					csb.Server = strValue == "" || strValue == "(local)" || strValue == "." ? "localhost" : strValue;
					break;
				case "uid":
				case "user id":
					csb.UserID = strValue;
					break;
				case "pwd":
				case "password":
					csb.Password = strValue;
					break;
				case "database":
				case "initial catalog":
					csb.Database = strValue;
					break;
				default:
					throw new ArgumentException("不支持的连接字符串关键字: " + strKey);
			}
		}
		csb.CharacterSet = "utf8mb4";
		csb.ConnectionTimeout = 15;
		csb.ConvertZeroDateTime = true;
		csb.GuidFormat = MySqlGuidFormat.None;
		csb.TreatTinyAsBoolean = false;
		// The transaction belongs to the connection, as in SQL Server; the commands the builders
		// generate need not carry it.
		csb.IgnoreCommandTransaction = true;
		return csb.ConnectionString;
	}
}

public sealed class SqlTransaction
{
	private SqlConnection m_conn;
	internal MySqlTransaction m_tran;

	internal SqlTransaction(SqlConnection conn, MySqlTransaction tran)
	{
		m_conn = conn;
		m_tran = tran;
	}

	public SqlConnection Connection
	{
		get { return m_conn; }
	}

	public void Commit()
	{
		m_tran.Commit();
	}

	public void Rollback()
	{
		m_tran.Rollback();
	}
}

public sealed class SqlParameter
{
	private string m_sName;
	private object m_objValue;

	public SqlParameter(string strName, object objValue)
	{
		m_sName = strName;
		m_objValue = objValue;
	}

	public string ParameterName
	{
		get { return m_sName; }
		set { m_sName = value; }
	}

	public object Value
	{
		get { return m_objValue; }
		set { m_objValue = value; }
	}
}

public sealed class SqlParameterCollection
{
	private ArrayList m_list = new ArrayList();

	public SqlParameter AddWithValue(string strName, object objValue)
	{
		return Add(new SqlParameter(strName, objValue));
	}

	public SqlParameter Add(SqlParameter param)
	{
		m_list.Add(param);
		return param;
	}

	public void Clear()
	{
		m_list.Clear();
	}

	public void Remove(object value)
	{
		m_list.Remove(value);
	}

	public int Count
	{
		get { return m_list.Count; }
	}

	internal void CopyTo(MySqlParameterCollection target)
	{
		target.Clear();
		foreach (SqlParameter param in m_list)
		{
			target.AddWithValue(param.ParameterName, param.Value ?? DBNull.Value);
		}
	}
}

public sealed class SqlCommand
{
	private string m_sCommandText = "";
	private SqlConnection m_conn;
	private SqlTransaction m_tran;
	private int m_nTimeout = 30;
	private SqlParameterCollection m_params = new SqlParameterCollection();

	public SqlCommand()
	{
	}

	public SqlCommand(string strText, SqlConnection conn)
	{
		m_sCommandText = strText;
		m_conn = conn;
	}

	public SqlCommand(string strText, SqlConnection conn, SqlTransaction tran)
	{
		m_sCommandText = strText;
		m_conn = conn;
		m_tran = tran;
	}

	public string CommandText
	{
		get { return m_sCommandText; }
		set { m_sCommandText = value; }
	}

	public SqlConnection Connection
	{
		get { return m_conn; }
		set { m_conn = value; }
	}

	public SqlTransaction Transaction
	{
		get { return m_tran; }
		set { m_tran = value; }
	}

	public int CommandTimeout
	{
		get { return m_nTimeout; }
		set { m_nTimeout = value; }
	}

	public SqlParameterCollection Parameters
	{
		get { return m_params; }
	}

	public int ExecuteNonQuery()
	{
		string strText = SqlText.Translate(m_sCommandText);
		if (strText == null)
		{
			return -1;
		}
		return CopyTo(null, strText).ExecuteNonQuery();
	}

	public object ExecuteScalar()
	{
		string strText = SqlText.Translate(m_sCommandText);
		if (strText == null)
		{
			return null;
		}
		object objValue = CopyTo(null, strText).ExecuteScalar();
		// count(*) is bigint in MariaDB and int in SQL Server.
		if (objValue is long && (long)objValue >= int.MinValue && (long)objValue <= int.MaxValue)
		{
			return (int)(long)objValue;
		}
		return objValue;
	}

	/// <summary>
	/// Puts this command's text, connection, transaction, time-out and parameters into a MySqlCommand.
	/// </summary>
	internal MySqlCommand CopyTo(MySqlCommand cmd, string strText)
	{
		if (m_conn == null)
		{
			throw new InvalidOperationException("ExecuteNonQuery: 尚未初始化 Connection 属性。");
		}
		if (cmd == null)
		{
			cmd = new MySqlCommand();
		}
		cmd.CommandText = strText;
		cmd.Connection = m_conn.m_conn;
		cmd.Transaction = m_tran == null ? null : m_tran.m_tran;
		cmd.CommandTimeout = m_nTimeout;
		m_params.CopyTo(cmd.Parameters);
		return cmd;
	}
}

public sealed class SqlDataAdapter
{
	private SqlCommand m_selectCommand;
	internal MySqlDataAdapter m_adapter;

	public SqlDataAdapter(SqlCommand selectCommand)
	{
		m_selectCommand = selectCommand;
		m_adapter = new MySqlDataAdapter();
		m_adapter.SelectCommand = new MySqlCommand();
	}

	public SqlCommand SelectCommand
	{
		get { return m_selectCommand; }
		set { m_selectCommand = value; }
	}

	// The same MySqlCommand stays the adapter's select command, so a builder keeps its statements.
	internal void Prepare()
	{
		m_selectCommand.CopyTo(m_adapter.SelectCommand, SqlText.Translate(m_selectCommand.CommandText));
	}

	public int Fill(DataSet dataSet, string srcTable)
	{
		Prepare();
		int nRows = m_adapter.Fill(dataSet, srcTable);
		foreach (DataTable table in dataSet.Tables)
			IntColumns(table);
		return nRows;
	}

	public int Fill(DataSet dataSet)
	{
		return Fill(dataSet, "Table");
	}

	public int Fill(DataTable dataTable)
	{
		Prepare();
		int nRows = m_adapter.Fill(dataTable);
		IntColumns(dataTable);
		return nRows;
	}

	// count(*) is bigint in MariaDB and int in SQL Server (as in ExecuteScalar); the schema has no
	// bigint column, so every bigint column of a result becomes int.
	private static void IntColumns(DataTable table)
	{
		foreach (DataColumn column in new ArrayList(table.Columns))
		{
			if (column.DataType != typeof(long))
				continue;
			DataColumn intColumn = new DataColumn(column.ColumnName + "\u0001", typeof(int));
			table.Columns.Add(intColumn);
			foreach (DataRow row in table.Rows)
				row[intColumn] = row[column] is long ? (object)(int)(long)row[column] : DBNull.Value;
			int nOrdinal = column.Ordinal;
			table.Columns.Remove(column);
			intColumn.ColumnName = column.ColumnName;
			intColumn.SetOrdinal(nOrdinal);
			table.AcceptChanges();
		}
	}

	public DataTable[] FillSchema(DataSet dataSet, SchemaType schemaType, string srcTable)
	{
		Prepare();
		return m_adapter.FillSchema(dataSet, schemaType, srcTable);
	}

	public int Update(DataSet dataSet, string srcTable)
	{
		Prepare();
		return m_adapter.Update(dataSet, srcTable);
	}
}

public sealed class SqlCommandBuilder
{
	private SqlDataAdapter m_adapter;
	private MySqlCommandBuilder m_builder;

	public SqlCommandBuilder(SqlDataAdapter adapter)
	{
		m_adapter = adapter;
		m_builder = new MySqlCommandBuilder(adapter.m_adapter);
	}

	public void RefreshSchema()
	{
		m_builder.RefreshSchema();
	}
}

/// <summary>
/// What the server's SQL needs and MariaDB lacks, rewritten; everything else goes as given.
/// </summary>
internal static class SqlText
{
	private static readonly Regex s_top = new Regex(@"^(\s*select\s+)top\s+(\d+)\s+(with\s+ties\s+)?", RegexOptions.IgnoreCase);
	private static readonly Regex s_like = new Regex(@"\blike\s+(@\w+)\s*\+\s*('(?:[^']|'')*')", RegexOptions.IgnoreCase);
	private static readonly Regex s_numberOrder = new Regex(@"(?<=\d)(?=order\s+by\b)", RegexOptions.IgnoreCase);
	private static readonly Regex s_delete = new Regex(@"^(\s*delete\s+)(?!from\b)", RegexOptions.IgnoreCase);
	private static readonly Regex s_immediate = new Regex(@"^(\s*execute\s+immediate\s+')(.*)('\s*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
	private static readonly Regex s_backupLog = new Regex(@"^\s*backup\s+log\s+.*\s+with\s+no_log\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

	/// <summary>
	/// Returns the text for MariaDB, or null for a statement that has no counterpart there.
	/// </summary>
	internal static string Translate(string strText)
	{
		if (strText == null)
		{
			return null;
		}
		// An empty batch does nothing in SQL Server; MariaDB refuses it. backup log … with no_log:
		// MariaDB keeps no transaction log to truncate.
		if (strText.Trim().Length == 0 || s_backupLog.IsMatch(strText))
		{
			return null;
		}
		// execute immediate '…' (a statement given whole, as the template's 通用查询 runs the
		// client's SQL): the statement in the string is translated too
		Match mi = s_immediate.Match(strText);
		if (mi.Success)
		{
			string strInner = Translate(mi.Groups[2].Value.Replace("''", "'"));
			return strInner == null ? null : mi.Groups[1].Value + strInner.Replace("'", "''") + mi.Groups[3].Value;
		}
		// select top n … → select … limit n; select top n with ties … → select … fetch first n rows with ties
		Match m = s_top.Match(strText);
		if (m.Success)
		{
			strText = m.Groups[1].Value + strText.Substring(m.Length) + (m.Groups[3].Success
				? " fetch first " + m.Groups[2].Value + " rows with ties" : " limit " + m.Groups[2].Value);
		}
		// like @q + '%' → like concat(@q, '%'): + adds numbers in MariaDB
		strText = s_like.Replace(strText, "like concat($1, $2)");
		// delete [T] where … → delete from [T] where …
		strText = s_delete.Replace(strText, "$1from ");
		// 0order by → 0 order by: MariaDB reads "0order" as a name
		strText = s_numberOrder.Replace(strText, " ");
		return strText;
	}
}
