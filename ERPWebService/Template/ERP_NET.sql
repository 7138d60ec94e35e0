-- 公共数据库 ERP_NET 的脚本: 服务器首次启动 (CREATE DATABASE ERP_NET 成功) 时运行.
-- 为 MariaDB (sql_mode=MSSQL) 所写; 按 "GO"+CRLF 分批执行, 须保持 CRLF 行尾.
CREATE TABLE [AccountTable] (
	[AccountName] varchar(50) NOT NULL PRIMARY KEY,
	[Description] varchar(255) NOT NULL DEFAULT '',
	[CreateAccountDate] datetime NULL
)
GO
CREATE TABLE [ChainAccount] (
	[AccountName] varchar(50) NOT NULL PRIMARY KEY,
	[Description] varchar(255) NOT NULL DEFAULT ''
)
