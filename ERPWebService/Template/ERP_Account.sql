-- 账套数据库脚本: DataMaintenance.CreateAccount 在新建的账套数据库中运行.
-- 为 MariaDB (sql_mode=MSSQL) 所写: SqlClient 替身把它交给 MariaDB.
-- GlobalFunc.RunScript 按 "GO"+CRLF 分批执行: 本文件须保持 CRLF 行尾, 每批一个语句.

-- 系统信息: 按位置插入 (ID, 版本, GUID, 账套类型, 建账日期, 禁止写入)
CREATE TABLE [系统信息] (
	[ID] int NOT NULL PRIMARY KEY,
	[版本] varchar(20) NOT NULL DEFAULT '',
	[GUID] char(36) NOT NULL,
	[账套类型] varchar(50) NOT NULL DEFAULT '',
	[建账日期] datetime NULL,
	[禁止写入] int NOT NULL DEFAULT 0
)
GO
CREATE TABLE [系统状态] (
	[ID] int NOT NULL PRIMARY KEY,
	[月结日期] int NOT NULL DEFAULT 1,
	[年结月份] int NOT NULL DEFAULT 1,
	[结账锁定] int NOT NULL DEFAULT 0,
	[最近结账日] datetime NULL,
	[月编号周期] datetime NULL,
	[年编号周期] datetime NULL,
	[最近月结日] datetime NULL,
	[最近年结日] datetime NULL
)
GO
CREATE TABLE [用户] (
	[ID] int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	[职员ID] int NOT NULL DEFAULT 0,
	[用户名] varchar(50) NOT NULL,
	[密码] varchar(50) NOT NULL DEFAULT ''
)
GO
-- 基础信息. [更新时间] 由触发器写入 (分店下载更新用)
CREATE TABLE [基本信息] (
	[ID] int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	[类型] varchar(20) NOT NULL,
	[编号] varchar(50) NOT NULL,
	[名称] varchar(100) NOT NULL DEFAULT '',
	[子类] varchar(50) NOT NULL DEFAULT '',
	[内容] longtext NULL,
	[删除] char(1) NOT NULL DEFAULT 'N',
	[禁止] char(1) NOT NULL DEFAULT 'N',
	[更新时间] decimal(20,0) NULL,
	KEY [IX_基本信息] ([类型], [编号])
)
GO
CREATE TABLE [信息级别] (
	[ID] int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	[PID] int NOT NULL DEFAULT 0,
	[类型] varchar(20) NOT NULL,
	[编号] varchar(50) NOT NULL,
	[名称] varchar(100) NOT NULL DEFAULT '',
	[备注] varchar(255) NOT NULL DEFAULT '',
	[连锁] char(1) NOT NULL DEFAULT '0',
	[删除] char(1) NOT NULL DEFAULT 'N',
	[更新时间] decimal(20,0) NULL,
	KEY [IX_信息级别] ([类型], [编号])
)
GO
-- [ID] = [基本信息].[ID], [CID] = [信息级别].[ID]
CREATE TABLE [信息级别对应] (
	[ID] int NOT NULL PRIMARY KEY,
	[CID] int NOT NULL DEFAULT 0,
	[类型] varchar(20) NOT NULL,
	[删除] char(1) NOT NULL DEFAULT 'N',
	[更新时间] decimal(20,0) NULL
)
GO
-- 级别的祖先表: 按位置写入 [0]=ID, [1]=PID, [2]=类型
CREATE TABLE [信息级别N] (
	[ID] int NOT NULL,
	[PID] int NOT NULL,
	[类型] varchar(20) NOT NULL,
	KEY [IX_信息级别N] ([类型], [ID])
)
GO
CREATE TRIGGER [基本信息_新增] BEFORE INSERT ON [基本信息] FOR EACH ROW SET NEW.[更新时间] = UNIX_TIMESTAMP(NOW(6)) * 1000000
GO
CREATE TRIGGER [基本信息_修改] BEFORE UPDATE ON [基本信息] FOR EACH ROW SET NEW.[更新时间] = UNIX_TIMESTAMP(NOW(6)) * 1000000
GO
CREATE TRIGGER [信息级别_新增] BEFORE INSERT ON [信息级别] FOR EACH ROW SET NEW.[更新时间] = UNIX_TIMESTAMP(NOW(6)) * 1000000
GO
CREATE TRIGGER [信息级别_修改] BEFORE UPDATE ON [信息级别] FOR EACH ROW SET NEW.[更新时间] = UNIX_TIMESTAMP(NOW(6)) * 1000000
GO
CREATE TRIGGER [信息级别对应_新增] BEFORE INSERT ON [信息级别对应] FOR EACH ROW SET NEW.[更新时间] = UNIX_TIMESTAMP(NOW(6)) * 1000000
GO
CREATE TRIGGER [信息级别对应_修改] BEFORE UPDATE ON [信息级别对应] FOR EACH ROW SET NEW.[更新时间] = UNIX_TIMESTAMP(NOW(6)) * 1000000
GO
-- 门店登录账号: [ID] = [基本信息].[ID]
CREATE TABLE [分店] (
	[ID] int NOT NULL PRIMARY KEY,
	[密码] varchar(50) NOT NULL DEFAULT '',
	[GUID] varchar(50) NOT NULL DEFAULT ''
)
GO
-- 基础信息的明细表: 模板 基本信息模板/基本信息/*/@表名, [ID] = [基本信息].[ID], 每个字段一列
CREATE TABLE [商品信息] (
	[ID] int NOT NULL PRIMARY KEY,
	[名称] varchar(50) NOT NULL DEFAULT '',
	[简称] varchar(32) NOT NULL DEFAULT '',
	[助记码] varchar(50) NOT NULL DEFAULT '',
	[操作员] varchar(20) NOT NULL DEFAULT '',
	[保留] varchar(255) NOT NULL DEFAULT '',
	[备注] varchar(200) NOT NULL DEFAULT '',
	[规格] varchar(50) NOT NULL DEFAULT '',
	[批准文号] varchar(50) NOT NULL DEFAULT '',
	[生产厂商] varchar(100) NOT NULL DEFAULT '',
	[化学名] varchar(32) NOT NULL DEFAULT '',
	[通用名] varchar(32) NOT NULL DEFAULT '',
	[注册商标] varchar(50) NOT NULL DEFAULT '',
	[默认单位] varchar(20) NOT NULL DEFAULT '',
	[产地] varchar(50) NOT NULL DEFAULT '',
	[GMP认证] varchar(20) NOT NULL DEFAULT '',
	[税率] decimal(18,4) NOT NULL DEFAULT 0,
	[处方药] varchar(20) NOT NULL DEFAULT '',
	[报销药] varchar(20) NOT NULL DEFAULT '',
	[合格证] varchar(10) NOT NULL DEFAULT '',
	[有效期] decimal(18,4) NOT NULL DEFAULT 0,
	[商品类别属性] varchar(20) NOT NULL DEFAULT '',
	[GSP商品] varchar(2) NOT NULL DEFAULT '',
	[旺季开始时间] varchar(20) NOT NULL DEFAULT '',
	[旺季结束时间] varchar(20) NOT NULL DEFAULT '',
	[淡季调整系数] decimal(18,4) NOT NULL DEFAULT 0,
	[旺季调整系数] decimal(18,4) NOT NULL DEFAULT 0,
	[采购提前期] decimal(18,4) NOT NULL DEFAULT 0,
	[采购周期] decimal(18,4) NOT NULL DEFAULT 0,
	[进货价] decimal(18,4) NOT NULL DEFAULT 0,
	[零售价] decimal(18,4) NOT NULL DEFAULT 0,
	[条形码] varchar(30) NOT NULL DEFAULT '',
	[剂型] varchar(20) NOT NULL DEFAULT '',
	[验收入库分类标识] varchar(20) NOT NULL DEFAULT '',
	[特殊药品] varchar(2) NOT NULL DEFAULT '',
	[原条形码] varchar(30) NOT NULL DEFAULT '',
	[店内码] varchar(10) NOT NULL DEFAULT ''
)
GO
CREATE TABLE [门店信息] (
	[ID] int NOT NULL PRIMARY KEY,
	[名称] varchar(50) NOT NULL DEFAULT '',
	[简称] varchar(32) NOT NULL DEFAULT '',
	[助记码] varchar(50) NOT NULL DEFAULT '',
	[操作员] varchar(20) NOT NULL DEFAULT '',
	[保留] varchar(255) NOT NULL DEFAULT '',
	[备注] varchar(255) NOT NULL DEFAULT '',
	[电话] varchar(50) NOT NULL DEFAULT '',
	[送货地] varchar(100) NOT NULL DEFAULT '',
	[邮编] varchar(10) NOT NULL DEFAULT '',
	[地址] varchar(100) NOT NULL DEFAULT '',
	[税号] varchar(50) NOT NULL DEFAULT '',
	[账号] varchar(50) NOT NULL DEFAULT '',
	[开户行] varchar(50) NOT NULL DEFAULT '',
	[门店经理] varchar(20) NOT NULL DEFAULT '',
	[连锁类别] varchar(20) NOT NULL DEFAULT '',
	[营业面积] decimal(18,4) NOT NULL DEFAULT 0,
	[职员人数] decimal(18,4) NOT NULL DEFAULT 0,
	[核算方式] varchar(10) NOT NULL DEFAULT '',
	[回款期限] decimal(18,4) NOT NULL DEFAULT 0,
	[回款限额] decimal(18,4) NOT NULL DEFAULT 0,
	[门店类别] varchar(50) NOT NULL DEFAULT '',
	[开业日期] varchar(20) NOT NULL DEFAULT ''
)
GO
CREATE TABLE [客商信息] (
	[ID] int NOT NULL PRIMARY KEY,
	[名称] varchar(50) NOT NULL DEFAULT '',
	[简称] varchar(32) NOT NULL DEFAULT '',
	[助记码] varchar(50) NOT NULL DEFAULT '',
	[操作员] varchar(20) NOT NULL DEFAULT '',
	[保留] varchar(255) NOT NULL DEFAULT '',
	[备注] varchar(200) NOT NULL DEFAULT '',
	[电话] varchar(15) NOT NULL DEFAULT '',
	[业务代表] varchar(10) NOT NULL DEFAULT '',
	[邮编] varchar(6) NOT NULL DEFAULT '',
	[地址] varchar(100) NOT NULL DEFAULT '',
	[税号] varchar(50) NOT NULL DEFAULT '',
	[账号] varchar(50) NOT NULL DEFAULT '',
	[开户行] varchar(30) NOT NULL DEFAULT '',
	[法人代表] varchar(10) NOT NULL DEFAULT '',
	[信用等级] varchar(20) NOT NULL DEFAULT '',
	[发货地] varchar(100) NOT NULL DEFAULT '',
	[认证] varchar(20) NOT NULL DEFAULT '',
	[经营许可证] varchar(100) NOT NULL DEFAULT '',
	[卫生许可证] varchar(100) NOT NULL DEFAULT '',
	[手机号码] varchar(15) NOT NULL DEFAULT '',
	[折扣率] decimal(18,4) NOT NULL DEFAULT 0,
	[回款期限] varchar(20) NOT NULL DEFAULT '',
	[化学药制剂] varchar(2) NOT NULL DEFAULT '',
	[化学原料药] varchar(2) NOT NULL DEFAULT '',
	[抗生素] varchar(2) NOT NULL DEFAULT '',
	[精神药品] varchar(2) NOT NULL DEFAULT '',
	[生化药品] varchar(2) NOT NULL DEFAULT '',
	[中药材] varchar(2) NOT NULL DEFAULT '',
	[生物制品] varchar(2) NOT NULL DEFAULT '',
	[中药饮片] varchar(2) NOT NULL DEFAULT '',
	[诊断药品] varchar(2) NOT NULL DEFAULT '',
	[其他] varchar(2) NOT NULL DEFAULT '',
	[中成药] varchar(2) NOT NULL DEFAULT '',
	[毒麻药品] varchar(2) NOT NULL DEFAULT '',
	[放射性药品] varchar(2) NOT NULL DEFAULT '',
	[每单开票限额] decimal(18,4) NOT NULL DEFAULT 0,
	[信用额度] decimal(18,4) NOT NULL DEFAULT 0,
	[应收限额] decimal(18,4) NOT NULL DEFAULT 0,
	[默认价格] varchar(20) NOT NULL DEFAULT ''
)
GO
CREATE TABLE [职员信息] (
	[ID] int NOT NULL PRIMARY KEY,
	[名称] varchar(50) NOT NULL DEFAULT '',
	[简称] varchar(32) NOT NULL DEFAULT '',
	[助记码] varchar(50) NOT NULL DEFAULT '',
	[操作员] varchar(20) NOT NULL DEFAULT '',
	[保留] varchar(255) NOT NULL DEFAULT '',
	[岗位编号] varchar(20) NOT NULL DEFAULT '',
	[身份证号码] varchar(18) NOT NULL DEFAULT '',
	[出生] varchar(20) NOT NULL DEFAULT '',
	[性别] varchar(2) NOT NULL DEFAULT '',
	[邮编] varchar(6) NOT NULL DEFAULT '',
	[电话] varchar(50) NOT NULL DEFAULT '',
	[Call机号] varchar(20) NOT NULL DEFAULT '',
	[地址] varchar(50) NOT NULL DEFAULT '',
	[电子邮件] varchar(50) NOT NULL DEFAULT '',
	[移动电话] varchar(15) NOT NULL DEFAULT '',
	[文化程度] varchar(20) NOT NULL DEFAULT '',
	[职称] varchar(50) NOT NULL DEFAULT '',
	[工作时间] varchar(20) NOT NULL DEFAULT '',
	[健康状况] varchar(50) NOT NULL DEFAULT '',
	[工作评价] varchar(100) NOT NULL DEFAULT '',
	[备注] varchar(200) NOT NULL DEFAULT '',
	[基本工资] varchar(50) NOT NULL DEFAULT '',
	[职务] varchar(50) NOT NULL DEFAULT '',
	[部门] varchar(20) NOT NULL DEFAULT '',
	[零售最低折扣] varchar(50) NOT NULL DEFAULT ''
)
GO
CREATE TABLE [药理信息] (
	[ID] int NOT NULL PRIMARY KEY,
	[名称] varchar(50) NOT NULL DEFAULT '',
	[简称] varchar(32) NOT NULL DEFAULT '',
	[助记码] varchar(50) NOT NULL DEFAULT '',
	[操作员] varchar(20) NOT NULL DEFAULT '',
	[保留] varchar(255) NOT NULL DEFAULT ''
)
GO
CREATE TABLE [货架信息] (
	[ID] int NOT NULL PRIMARY KEY,
	[名称] varchar(50) NOT NULL DEFAULT '',
	[简称] varchar(32) NOT NULL DEFAULT '',
	[助记码] varchar(50) NOT NULL DEFAULT '',
	[操作员] varchar(20) NOT NULL DEFAULT '',
	[保留] varchar(255) NOT NULL DEFAULT '',
	[备注] varchar(255) NOT NULL DEFAULT '',
	[所处货位] varchar(50) NOT NULL DEFAULT ''
)
GO
-- 单据. 模板 基本单据模板/单据索引 的字段加在本表上
CREATE TABLE [单据] (
	[ID] int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	[编号] varchar(50) NOT NULL,
	[类型] varchar(20) NOT NULL,
	[状态] varchar(2) NOT NULL DEFAULT '普',
	[日期] datetime NULL,
	[内容] longtext NULL,
	[目录] longtext NULL,
	[红冲原单] int NOT NULL DEFAULT 0,
	KEY [IX_单据] ([编号])
)
GO
-- 按位置插入 (类型, 名称, 编号)
CREATE TABLE [单据名称] (
	[类型] varchar(20) NOT NULL PRIMARY KEY,
	[名称] varchar(50) NOT NULL DEFAULT '',
	[编号] varchar(20) NOT NULL DEFAULT ''
)
GO
CREATE TABLE [单据流水号] (
	[编号] varchar(20) NOT NULL,
	[周期] varchar(20) NOT NULL,
	[流水号] decimal(18,0) NOT NULL DEFAULT 0,
	PRIMARY KEY ([编号], [周期])
)
GO
CREATE TABLE [单据审核] (
	[ID] int NOT NULL PRIMARY KEY,
	[审核员ID] int NOT NULL DEFAULT 0,
	[日期] datetime NULL,
	[实际时间] datetime NULL
)
GO
-- 零售单据. 模板 基本单据模板/零售单据索引 的字段加在本表上
CREATE TABLE [零售单据] (
	[ID] int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	[编号] varchar(50) NOT NULL,
	[日期] datetime NULL,
	[内容] longtext NULL,
	[周期] varchar(20) NOT NULL DEFAULT '',
	[流水号] int NOT NULL DEFAULT 0,
	KEY [IX_零售单据] ([编号])
)
GO
CREATE TABLE [分店上传单据目录] (
	[分店ID] int NOT NULL,
	[原编号] varchar(50) NOT NULL,
	[新编号] varchar(50) NOT NULL,
	PRIMARY KEY ([分店ID], [原编号])
)
GO
CREATE TABLE [下载单据目录] (
	[原编号] varchar(50) NOT NULL PRIMARY KEY,
	[新编号] varchar(50) NOT NULL
)
GO
CREATE TABLE [待上传单据目录] (
	[编号] varchar(50) NOT NULL PRIMARY KEY,
	[下载] int NOT NULL DEFAULT 0
)
GO
-- [分店ID] = 0: 发给所有门店; [分店类别] = '**++**': 所有类别
CREATE TABLE [待下载单据目录] (
	[ID] int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	[编号] varchar(50) NOT NULL,
	[分店ID] int NOT NULL DEFAULT 0,
	[分店类别] varchar(50) NOT NULL DEFAULT '',
	[下载] int NOT NULL DEFAULT 0
)
GO
CREATE TABLE [结账日志] (
	[ID] int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	[结账日期] datetime NOT NULL,
	[名称] varchar(50) NOT NULL
)
GO
-- 按位置读取: T1, T2, T3 须是前三列
CREATE TABLE [下载更新时间] (
	[T1] decimal(20,0) NOT NULL DEFAULT 0,
	[T2] decimal(20,0) NOT NULL DEFAULT 0,
	[T3] decimal(20,0) NOT NULL DEFAULT 0,
	[ID] int NOT NULL PRIMARY KEY
)
GO
CREATE TABLE [表信息下载更新时间] (
	[名称] varchar(50) NOT NULL PRIMARY KEY,
	[更新时间] decimal(26,6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [信息上传更新时间] (
	[名称] varchar(50) NOT NULL PRIMARY KEY,
	[更新] decimal(26,6) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [商品单位] (
	[ID] int NOT NULL,
	[量级] int NOT NULL,
	[名称] varchar(20) NOT NULL,
	[类型] varchar(20) NOT NULL DEFAULT '',
	[相对换算率] decimal(28,14) NOT NULL DEFAULT 1,
	[绝对换算率] decimal(28,14) NOT NULL DEFAULT 1,
	KEY [IX_商品单位] ([ID])
)
GO
CREATE TABLE [商品单位换算] (
	[ID] int NOT NULL,
	[单位] varchar(20) NOT NULL,
	[换算单位] varchar(20) NOT NULL,
	[换算率] decimal(28,14) NOT NULL DEFAULT 1,
	KEY [IX_商品单位换算] ([ID])
)
GO
-- 名称权限: [UID] = 职员ID (用户) 或 级别ID (用户组), -1 = 所有职员; 模板 权限模板/名称权限 的字段加在表上
CREATE TABLE [权限_名称用户] (
	[类型] varchar(20) NOT NULL DEFAULT '',
	[名称] varchar(50) NOT NULL,
	[UID] int NOT NULL,
	[权限] text NULL
)
GO
CREATE TABLE [权限_名称用户组] (
	[类型] varchar(20) NOT NULL DEFAULT '',
	[名称] varchar(50) NOT NULL,
	[UID] int NOT NULL,
	[权限] text NULL
)
GO
-- '##001##' 单据, '##002##' 报表, '##003##' 查询
CREATE TABLE [名称内容表] (
	[名称] varchar(20) NOT NULL PRIMARY KEY,
	[内容] longtext NULL
)
GO
-- 用户权限: 模板 权限模板/名称权限/*/@表名, 每个字段一列 (1 = 有权限); [UID] = 职员的[基本信息].[ID]
CREATE TABLE [权限_基本信息] (
	[UID] int NOT NULL,
	[名称] varchar(50) NOT NULL,
	[查看] tinyint unsigned NOT NULL DEFAULT 0,
	[编辑] tinyint unsigned NOT NULL DEFAULT 0,
	KEY [IX_权限_基本信息] ([UID], [名称])
)
GO
CREATE TABLE [权限_单据] (
	[UID] int NOT NULL,
	[名称] varchar(50) NOT NULL,
	[查看] tinyint unsigned NOT NULL DEFAULT 0,
	[新建] tinyint unsigned NOT NULL DEFAULT 0,
	[审核] tinyint unsigned NOT NULL DEFAULT 0,
	[红冲] tinyint unsigned NOT NULL DEFAULT 0,
	KEY [IX_权限_单据] ([UID], [名称])
)
GO
CREATE TABLE [权限_查询] (
	[UID] int NOT NULL,
	[名称] varchar(50) NOT NULL,
	[查看] tinyint unsigned NOT NULL DEFAULT 0,
	KEY [IX_权限_查询] ([UID], [名称])
)
GO
CREATE TABLE [权限_报表] (
	[UID] int NOT NULL,
	[名称] varchar(50) NOT NULL,
	[查看] tinyint unsigned NOT NULL DEFAULT 0,
	KEY [IX_权限_报表] ([UID], [名称])
)
GO
CREATE TABLE [权限_工具] (
	[UID] int NOT NULL,
	[名称] varchar(50) NOT NULL,
	[查看] tinyint unsigned NOT NULL DEFAULT 0,
	KEY [IX_权限_工具] ([UID], [名称])
)
GO
-- 岗位: 基本信息模板/基本信息/岗位 (按ID) 和 岗位信息 (按编号) 的字段
CREATE TABLE [岗位] (
	[编号] varchar(20) NOT NULL PRIMARY KEY,
	[ID] int NOT NULL DEFAULT 0,
	[名称] varchar(50) NOT NULL DEFAULT '',
	[简称] varchar(32) NOT NULL DEFAULT '',
	[助记码] varchar(50) NOT NULL DEFAULT '',
	[操作员] varchar(20) NOT NULL DEFAULT '',
	[保留] varchar(255) NOT NULL DEFAULT '',
	[备注] varchar(255) NOT NULL DEFAULT ''
)
GO
CREATE TABLE [岗位权限_单据] (
	[编号] varchar(20) NOT NULL,
	[名称] varchar(50) NOT NULL,
	[权限] varchar(50) NOT NULL DEFAULT ''
)
GO
CREATE TABLE [岗位权限_报表] (
	[编号] varchar(20) NOT NULL,
	[名称] varchar(50) NOT NULL,
	[权限] varchar(50) NOT NULL DEFAULT ''
)
GO
CREATE TABLE [岗位权限_查询] (
	[编号] varchar(20) NOT NULL,
	[名称] varchar(50) NOT NULL,
	[权限] varchar(50) NOT NULL DEFAULT ''
)
GO
CREATE TABLE [岗位权限_基础信息] (
	[编号] varchar(20) NOT NULL,
	[名称] varchar(50) NOT NULL,
	[CID] int NOT NULL DEFAULT 0,
	[权限] varchar(50) NOT NULL DEFAULT ''
)
GO
CREATE TABLE [会员信息] (
	[会员卡编号] varchar(50) NOT NULL PRIMARY KEY,
	[积分] decimal(18,4) NOT NULL DEFAULT 0,
	[本月积分] decimal(18,4) NOT NULL DEFAULT 0,
	[上级卡编号] varchar(50) NOT NULL DEFAULT '0',
	-- 会员资料: 添加会员 / 修改会员信息 审核时写入 (查询 修改会员信息)
	[营业员编号] varchar(20) NOT NULL DEFAULT '',
	[营业员] varchar(50) NOT NULL DEFAULT '',
	[原卡号] varchar(50) NOT NULL DEFAULT '',
	[会员名称] varchar(50) NOT NULL DEFAULT '',
	[会员状态] varchar(20) NOT NULL DEFAULT '',
	[身份证号] varchar(50) NOT NULL DEFAULT '',
	[性别] varchar(10) NOT NULL DEFAULT '',
	[出生日期] datetime NULL,
	[发卡日期] datetime NULL,
	[职业] varchar(50) NOT NULL DEFAULT '',
	[生效日期] datetime NULL,
	[职务] varchar(50) NOT NULL DEFAULT '',
	[联系电话] varchar(50) NOT NULL DEFAULT '',
	[邮编] varchar(20) NOT NULL DEFAULT '',
	[联系地址] varchar(200) NOT NULL DEFAULT '',
	[主要联系人] varchar(50) NOT NULL DEFAULT '',
	[联系人电话] varchar(50) NOT NULL DEFAULT '',
	[联系人地址] varchar(200) NOT NULL DEFAULT '',
	[单位名称] varchar(100) NOT NULL DEFAULT '',
	[单位电话] varchar(50) NOT NULL DEFAULT '',
	[单位邮编] varchar(20) NOT NULL DEFAULT '',
	[单位地址] varchar(200) NOT NULL DEFAULT '',
	[简要病史或消费原因] varchar(500) NOT NULL DEFAULT '',
	[药物过敏史] varchar(500) NOT NULL DEFAULT ''
)
GO
CREATE TABLE [零售未出商品] (
	[ID] int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	[商品ID] int NOT NULL,
	[单位] varchar(20) NOT NULL,
	[数量] decimal(18,4) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [零售未出流水] (
	[ID] int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	[借贷] varchar(2) NOT NULL,
	[商品ID] int NOT NULL,
	[单位] varchar(20) NOT NULL,
	[数量] decimal(18,4) NOT NULL DEFAULT 0
)
GO
-- 库存 (006): 台账模板/库存成本 的状态表, 每个商品, 单位, 货位, 批号, 失效期一行
CREATE TABLE [货位商品] (
	[ID] int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	[商品ID] int NOT NULL,
	[单位] varchar(20) NOT NULL,
	[货位] varchar(50) NOT NULL DEFAULT '',
	[批号] varchar(50) NOT NULL DEFAULT '',
	[失效期] datetime NULL,
	[数量] decimal(18,4) NOT NULL DEFAULT 0,
	[金额] decimal(18,4) NOT NULL DEFAULT 0
)
GO
-- 库存 (006): 台账模板/库存成本 的流水表, 每次入账一行; [单据ID] 是入账的单据, [业务] 是单据名称
CREATE TABLE [库存流水] (
	[ID] int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	[单据ID] int NOT NULL,
	[日期] datetime NULL,
	[业务] varchar(50) NOT NULL DEFAULT '',
	[借贷] varchar(2) NOT NULL,
	[商品ID] int NOT NULL,
	[单位] varchar(20) NOT NULL,
	[货位] varchar(50) NOT NULL DEFAULT '',
	[批号] varchar(50) NOT NULL DEFAULT '',
	[失效期] datetime NULL,
	[数量] decimal(18,4) NOT NULL DEFAULT 0,
	[金额] decimal(18,4) NOT NULL DEFAULT 0,
	[结余数量] decimal(18,4) NOT NULL DEFAULT 0,
	[结余金额] decimal(18,4) NOT NULL DEFAULT 0,
	KEY [IX_库存流水] ([单据ID])
)
GO
-- 商品库存上下限单 (006) 审核写入; [货位] 是单据的仓库
CREATE TABLE [商品库存上下限] (
	[商品ID] int NOT NULL,
	[单位] varchar(20) NOT NULL,
	[货位] varchar(50) NOT NULL,
	[上限] decimal(18,4) NOT NULL DEFAULT 0,
	[下限] decimal(18,4) NOT NULL DEFAULT 0,
	PRIMARY KEY ([商品ID], [单位], [货位])
)
GO
-- 价格 (002): 调价单审核写入; [价目] 进货价, 零售价, 批发价, 销价一…四; 自 [起始时间] 起生效
CREATE TABLE [商品价格] (
	[商品ID] int NOT NULL,
	[价目] varchar(20) NOT NULL,
	[单位] varchar(20) NOT NULL,
	[起始时间] datetime NOT NULL,
	[单价] decimal(18,4) NOT NULL DEFAULT 0,
	PRIMARY KEY ([商品ID], [价目], [单位], [起始时间])
)
GO
-- 采购和销售 (012, 013, 014): 单据的商户和源单 (基本单据模板/单据索引), 应收应付账款台账,
-- 审核时写入的单据商品行 (单据表模板), 预收预付款
ALTER TABLE [单据] ADD [商户ID] int NOT NULL DEFAULT 0, ADD [源单编号] varchar(50) NOT NULL DEFAULT ''
GO
-- 状态表: 每个商户每张单据的余额, 应收为正, 应付为负
CREATE TABLE [应收应付账款] (
	[ID] int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	[商户ID] int NOT NULL,
	[单据ID] int NOT NULL,
	[日期] datetime NULL,
	[金额] decimal(18,4) NOT NULL DEFAULT 0,
	KEY [IX_应收应付账款] ([商户ID], [单据ID])
)
GO
CREATE TABLE [应收应付流水] (
	[ID] int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	[单据ID] int NOT NULL,
	[商户ID] int NOT NULL,
	[日期] datetime NULL,
	[借贷] varchar(2) NOT NULL DEFAULT '',
	[金额] decimal(18,4) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [预收预付款] (
	[ID] int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	[商户ID] int NOT NULL,
	[金额] decimal(18,4) NOT NULL DEFAULT 0
)
GO
CREATE TABLE [采购订单行表] (
	[ID] int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	[单据ID] int NOT NULL,
	[行号] int NOT NULL DEFAULT 0,
	[商品ID] int NOT NULL,
	[单位] varchar(20) NOT NULL DEFAULT '',
	[数量] decimal(18,4) NOT NULL DEFAULT 0,
	[含税单价] decimal(18,4) NOT NULL DEFAULT 0,
	[金额] decimal(18,4) NOT NULL DEFAULT 0,
	[税率] decimal(18,4) NOT NULL DEFAULT 0,
	KEY [IX_采购订单行表] ([单据ID])
)
GO
CREATE TABLE [商品销售出库单行表] (
	[ID] int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	[单据ID] int NOT NULL,
	[行号] int NOT NULL DEFAULT 0,
	[商品ID] int NOT NULL,
	[单位] varchar(20) NOT NULL DEFAULT '',
	[货位] varchar(50) NOT NULL DEFAULT '',
	[批号] varchar(50) NOT NULL DEFAULT '',
	[失效期] varchar(10) NOT NULL DEFAULT '',
	[数量] decimal(18,4) NOT NULL DEFAULT 0,
	[单价] decimal(18,4) NOT NULL DEFAULT 0,
	[含税单价] decimal(18,4) NOT NULL DEFAULT 0,
	[金额] decimal(18,4) NOT NULL DEFAULT 0,
	[税率] decimal(18,4) NOT NULL DEFAULT 0,
	[入库金额] decimal(18,4) NOT NULL DEFAULT 0,
	KEY [IX_商品销售出库单行表] ([单据ID])
)
GO
CREATE TABLE [销售退货单行表] (
	[ID] int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	[单据ID] int NOT NULL,
	[行号] int NOT NULL DEFAULT 0,
	[商品ID] int NOT NULL,
	[单位] varchar(20) NOT NULL DEFAULT '',
	[批号] varchar(50) NOT NULL DEFAULT '',
	[失效期] varchar(10) NOT NULL DEFAULT '',
	[数量] decimal(18,4) NOT NULL DEFAULT 0,
	[含税单价] decimal(18,4) NOT NULL DEFAULT 0,
	[金额] decimal(18,4) NOT NULL DEFAULT 0,
	KEY [IX_销售退货单行表] ([单据ID])
)
GO
-- 结算单据 (010), 零售 (016): 单据表模板的结算行表, 发票行表 (应收应付单据各行已结算, 已开票的部分) 和零售单据行表 (日结汇总)
CREATE TABLE [结算行表] (
	[ID] int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	[单据ID] int NOT NULL,
	[行号] int NOT NULL DEFAULT 0,
	[金额] decimal(18,4) NOT NULL DEFAULT 0,
	[结算单ID] int NOT NULL DEFAULT 0,
	KEY [IX_结算行表] ([单据ID], [行号])
)
GO
CREATE TABLE [发票行表] (
	[ID] int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	[单据ID] int NOT NULL,
	[行号] int NOT NULL DEFAULT 0,
	[数量] decimal(18,4) NOT NULL DEFAULT 0,
	[金额] decimal(18,4) NOT NULL DEFAULT 0,
	[发票单据ID] int NOT NULL DEFAULT 0,
	KEY [IX_发票行表] ([单据ID], [行号])
)
GO
CREATE TABLE [零售单据行表] (
	[ID] int NOT NULL AUTO_INCREMENT PRIMARY KEY,
	[单据ID] int NOT NULL,
	[日期] datetime NULL,
	[商品ID] int NOT NULL,
	[单位] varchar(20) NOT NULL DEFAULT '',
	[数量] decimal(18,4) NOT NULL DEFAULT 0,
	[金额] decimal(18,4) NOT NULL DEFAULT 0,
	[销售员号] varchar(20) NOT NULL DEFAULT '',
	KEY [IX_零售单据行表] ([日期])
)
GO
-- 零售单据索引的字段
ALTER TABLE [零售单据] ADD [名称] varchar(50) NOT NULL DEFAULT '', ADD [合计金额] decimal(18,4) NOT NULL DEFAULT 0, ADD [会员卡编号] varchar(50) NOT NULL DEFAULT ''
GO
CREATE VIEW [视图_单据] AS
SELECT A.*, B.[名称] FROM [单据] A LEFT JOIN [单据名称] B ON A.[类型] = B.[类型]
GO
-- 结算单据 (010): 应收应付账款上各单据的商品行 (审核时写入的单据行表)
CREATE VIEW [视图_应收应付单据行] AS
SELECT [单据ID], [行号], [商品ID], [单位], [数量], [含税单价] AS [单价], [金额] FROM [采购订单行表]
UNION ALL SELECT [单据ID], [行号], [商品ID], [单位], [数量], [含税单价], [金额] FROM [商品销售出库单行表]
UNION ALL SELECT [单据ID], [行号], [商品ID], [单位], [数量], [含税单价], [金额] FROM [销售退货单行表]
GO
CREATE VIEW [视图_信息级别对应] AS
SELECT [ID], [CID], [类型] FROM [信息级别对应] WHERE [删除] <> 'Y'
GO
-- 分店下载更新的视图: 视图_查询更新<级别类型>, <级别类型>级别, <级别类型>级别对应 (Foundations.GetUpdate)
CREATE VIEW [视图_查询更新商品] AS
SELECT B.[ID], B.[编号], B.[名称], B.[子类], B.[内容], B.[删除], B.[禁止], B.[更新时间] FROM [基本信息] B WHERE B.[类型] = '商品'
GO
CREATE VIEW [视图_查询更新商品级别] AS
SELECT A.[ID], A.[编号], COALESCE(P.[编号], '') AS [父编号], A.[名称], A.[备注], A.[连锁], A.[删除], A.[更新时间]
FROM [信息级别] A LEFT JOIN [信息级别] P ON A.[PID] = P.[ID] WHERE A.[类型] = '商品'
GO
CREATE VIEW [视图_查询更新商品级别对应] AS
SELECT R.[ID], B.[编号], COALESCE(C.[编号], '') AS [级别编号], R.[删除], R.[更新时间]
FROM [信息级别对应] R INNER JOIN [基本信息] B ON R.[ID] = B.[ID] LEFT JOIN [信息级别] C ON R.[CID] = C.[ID] WHERE R.[类型] = '商品'
GO
CREATE VIEW [视图_查询更新门店] AS
SELECT B.[ID], B.[编号], B.[名称], B.[子类], B.[内容], B.[删除], B.[禁止], B.[更新时间] FROM [基本信息] B WHERE B.[类型] = '商户' AND B.[子类] = '门店'
GO
CREATE VIEW [视图_查询更新门店级别] AS
SELECT A.[ID], A.[编号], COALESCE(P.[编号], '') AS [父编号], A.[名称], A.[备注], A.[连锁], A.[删除], A.[更新时间]
FROM [信息级别] A LEFT JOIN [信息级别] P ON A.[PID] = P.[ID] WHERE A.[类型] = '门店'
GO
CREATE VIEW [视图_查询更新门店级别对应] AS
SELECT R.[ID], B.[编号], COALESCE(C.[编号], '') AS [级别编号], R.[删除], R.[更新时间]
FROM [信息级别对应] R INNER JOIN [基本信息] B ON R.[ID] = B.[ID] LEFT JOIN [信息级别] C ON R.[CID] = C.[ID] WHERE R.[类型] = '门店'
GO
CREATE VIEW [视图_查询更新客商] AS
SELECT B.[ID], B.[编号], B.[名称], B.[子类], B.[内容], B.[删除], B.[禁止], B.[更新时间] FROM [基本信息] B WHERE B.[类型] = '商户' AND B.[子类] = '客商'
GO
CREATE VIEW [视图_查询更新客商级别] AS
SELECT A.[ID], A.[编号], COALESCE(P.[编号], '') AS [父编号], A.[名称], A.[备注], A.[连锁], A.[删除], A.[更新时间]
FROM [信息级别] A LEFT JOIN [信息级别] P ON A.[PID] = P.[ID] WHERE A.[类型] = '客商'
GO
CREATE VIEW [视图_查询更新客商级别对应] AS
SELECT R.[ID], B.[编号], COALESCE(C.[编号], '') AS [级别编号], R.[删除], R.[更新时间]
FROM [信息级别对应] R INNER JOIN [基本信息] B ON R.[ID] = B.[ID] LEFT JOIN [信息级别] C ON R.[CID] = C.[ID] WHERE R.[类型] = '客商'
GO
-- 供应商: 客商按级别类型 供应商 选取 (004 021 011 的供应商选择器)
CREATE VIEW [视图_查询更新供应商] AS SELECT * FROM [视图_查询更新客商]
GO
CREATE VIEW [视图_查询更新供应商级别] AS SELECT * FROM [视图_查询更新客商级别]
GO
CREATE VIEW [视图_查询更新供应商级别对应] AS SELECT * FROM [视图_查询更新客商级别对应]
GO
CREATE VIEW [视图_查询更新职员] AS
SELECT B.[ID], B.[编号], B.[名称], B.[子类], B.[内容], B.[删除], B.[禁止], B.[更新时间] FROM [基本信息] B WHERE B.[类型] = '职员'
GO
CREATE VIEW [视图_查询更新职员级别] AS
SELECT A.[ID], A.[编号], COALESCE(P.[编号], '') AS [父编号], A.[名称], A.[备注], A.[连锁], A.[删除], A.[更新时间]
FROM [信息级别] A LEFT JOIN [信息级别] P ON A.[PID] = P.[ID] WHERE A.[类型] = '职员'
GO
CREATE VIEW [视图_查询更新职员级别对应] AS
SELECT R.[ID], B.[编号], COALESCE(C.[编号], '') AS [级别编号], R.[删除], R.[更新时间]
FROM [信息级别对应] R INNER JOIN [基本信息] B ON R.[ID] = B.[ID] LEFT JOIN [信息级别] C ON R.[CID] = C.[ID] WHERE R.[类型] = '职员'
GO
CREATE VIEW [视图_查询更新药理] AS
SELECT B.[ID], B.[编号], B.[名称], B.[子类], B.[内容], B.[删除], B.[禁止], B.[更新时间] FROM [基本信息] B WHERE B.[类型] = '药理'
GO
CREATE VIEW [视图_查询更新药理级别] AS
SELECT A.[ID], A.[编号], COALESCE(P.[编号], '') AS [父编号], A.[名称], A.[备注], A.[连锁], A.[删除], A.[更新时间]
FROM [信息级别] A LEFT JOIN [信息级别] P ON A.[PID] = P.[ID] WHERE A.[类型] = '药理'
GO
CREATE VIEW [视图_查询更新药理级别对应] AS
SELECT R.[ID], B.[编号], COALESCE(C.[编号], '') AS [级别编号], R.[删除], R.[更新时间]
FROM [信息级别对应] R INNER JOIN [基本信息] B ON R.[ID] = B.[ID] LEFT JOIN [信息级别] C ON R.[CID] = C.[ID] WHERE R.[类型] = '药理'
GO
CREATE VIEW [视图_查询更新货架] AS
SELECT B.[ID], B.[编号], B.[名称], B.[子类], B.[内容], B.[删除], B.[禁止], B.[更新时间] FROM [基本信息] B WHERE B.[类型] = '货架'
GO
CREATE VIEW [视图_查询更新货架级别] AS
SELECT A.[ID], A.[编号], COALESCE(P.[编号], '') AS [父编号], A.[名称], A.[备注], A.[连锁], A.[删除], A.[更新时间]
FROM [信息级别] A LEFT JOIN [信息级别] P ON A.[PID] = P.[ID] WHERE A.[类型] = '货架'
GO
CREATE VIEW [视图_查询更新货架级别对应] AS
SELECT R.[ID], B.[编号], COALESCE(C.[编号], '') AS [级别编号], R.[删除], R.[更新时间]
FROM [信息级别对应] R INNER JOIN [基本信息] B ON R.[ID] = B.[ID] LEFT JOIN [信息级别] C ON R.[CID] = C.[ID] WHERE R.[类型] = '货架'
GO
CREATE VIEW [视图_查询更新岗位] AS
SELECT B.[ID], B.[编号], B.[名称], B.[子类], B.[内容], B.[删除], B.[禁止], B.[更新时间] FROM [基本信息] B WHERE B.[类型] = '岗位'
GO
CREATE VIEW [视图_查询更新岗位级别] AS
SELECT A.[ID], A.[编号], COALESCE(P.[编号], '') AS [父编号], A.[名称], A.[备注], A.[连锁], A.[删除], A.[更新时间]
FROM [信息级别] A LEFT JOIN [信息级别] P ON A.[PID] = P.[ID] WHERE A.[类型] = '岗位'
GO
CREATE VIEW [视图_查询更新岗位级别对应] AS
SELECT R.[ID], B.[编号], COALESCE(C.[编号], '') AS [级别编号], R.[删除], R.[更新时间]
FROM [信息级别对应] R INNER JOIN [基本信息] B ON R.[ID] = B.[ID] LEFT JOIN [信息级别] C ON R.[CID] = C.[ID] WHERE R.[类型] = '岗位'
GO
-- 连锁商品: 属于 [连锁] = '1' 的商品级别的商品
CREATE VIEW [视图_查询更新连锁商品] AS
SELECT B.[ID], B.[编号], B.[名称], B.[子类], B.[内容], B.[删除], B.[禁止], B.[更新时间] FROM [基本信息] B INNER JOIN [信息级别对应] R ON R.[ID] = B.[ID] INNER JOIN [信息级别] C ON R.[CID] = C.[ID] WHERE B.[类型] = '商品' AND C.[连锁] = '1'
GO
CREATE VIEW [视图_查询更新连锁商品级别] AS
SELECT A.[ID], A.[编号], COALESCE(P.[编号], '') AS [父编号], A.[名称], A.[备注], A.[连锁], A.[删除], A.[更新时间]
FROM [信息级别] A LEFT JOIN [信息级别] P ON A.[PID] = P.[ID] WHERE A.[类型] = '商品' AND A.[连锁] = '1'
GO
CREATE VIEW [视图_查询更新连锁商品级别对应] AS
SELECT R.[ID], B.[编号], COALESCE(C.[编号], '') AS [级别编号], R.[删除], R.[更新时间]
FROM [信息级别对应] R INNER JOIN [基本信息] B ON R.[ID] = B.[ID] LEFT JOIN [信息级别] C ON R.[CID] = C.[ID] WHERE R.[类型] = '商品' AND C.[连锁] = '1'
GO
-- 新记录的编号 (XFormFoundation.NewQueryReset): 记录的类型, 子类和所在级别的编号
CREATE VIEW [视图_基本信息级别] AS
SELECT B.[ID], B.[类型], B.[子类], B.[编号], B.[名称], COALESCE(C.[编号], '') AS [级别]
FROM [基本信息] B LEFT JOIN [信息级别对应] R ON R.[ID] = B.[ID] LEFT JOIN [信息级别] C ON R.[CID] = C.[ID] WHERE B.[删除] <> 'Y'
GO
-- 销售单: 已保存还没有审核(还没有出库和记账)的销售库房单, 销售库房单审核时对照客商的应收限额
CREATE VIEW [销售单] AS
SELECT A.[ID], A.[商户ID], CAST(ExtractValue(A.[目录], '/项/@价税合计') AS DECIMAL(18,4)) AS [金额]
FROM [视图_单据] A WHERE A.[名称] = '销售库房单' AND A.[状态] = '普'
GO
-- 与总店通讯: 分店从总店下载的表 (提示信息.XML 下载表) 按 [更新时间] 取总店的新行 (查询表模板/存取表模板 会员信息)
ALTER TABLE [会员信息] ADD [更新时间] decimal(20,0) NULL
GO
CREATE TRIGGER [会员信息_新增] BEFORE INSERT ON [会员信息] FOR EACH ROW SET NEW.[更新时间] = UNIX_TIMESTAMP(NOW(6)) * 1000000
GO
CREATE TRIGGER [会员信息_修改] BEFORE UPDATE ON [会员信息] FOR EACH ROW SET NEW.[更新时间] = UNIX_TIMESTAMP(NOW(6)) * 1000000
