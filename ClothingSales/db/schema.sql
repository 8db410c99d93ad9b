-- Database of ClothingSales: the tables of the Access file the Core classes read and
-- write, in the types Jet gives (INTEGER Long, CURRENCY, BIT Yes/No, DATETIME, VARCHAR Text, TEXT Memo).
-- Columns stand in the order the positional reads (reader.GetInt32(0)...) of the Core classes expect.
-- Numbers and Yes/No default to 0, as in Access.

CREATE TABLE 服装销售_操作员 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    操作员帐号 VARCHAR(50),
    操作员姓名 VARCHAR(50),
    密码 VARCHAR(50),
    IsMaster BIT DEFAULT 0
);

CREATE TABLE 服装销售_功能权限 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    功能名称 VARCHAR(50),
    功能编号 VARCHAR(50),
    控件名称 VARCHAR(50),
    控件组 VARCHAR(50),
    控件类型 VARCHAR(10)
);

CREATE TABLE 服装销售_操作员权限 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    操作员ID INTEGER DEFAULT 0,
    功能ID INTEGER DEFAULT 0
);

CREATE TABLE 服装销售_系统设置 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    单位全称 VARCHAR(100),
    单位简称 VARCHAR(50),
    联系电话 VARCHAR(50),
    联系地址 VARCHAR(100),
    税号 VARCHAR(50),
    开户银行 VARCHAR(50),
    银行帐号 VARCHAR(50)
);

CREATE TABLE 服装销售_员工信息 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    姓名 VARCHAR(50),
    性别 VARCHAR(10),
    电话 VARCHAR(50),
    地址 VARCHAR(100),
    备注 TEXT
);

CREATE TABLE 服装销售_客户等级 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    客户等级名称 VARCHAR(50)
);

-- Customers and suppliers.
CREATE TABLE 服装销售_商家信息 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    名称 VARCHAR(100),
    联系人 VARCHAR(50),
    联系电话 VARCHAR(50),
    联系地址 VARCHAR(100),
    等级ID INTEGER DEFAULT 0,
    备注 TEXT
);

-- 仓库类型 0: own warehouse; otherwise the customer (商家信息.ID) it belongs to.
CREATE TABLE 服装销售_仓库信息 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    仓库名称 VARCHAR(50),
    仓库类型 INTEGER DEFAULT 0,
    默认仓库 BIT DEFAULT 0,
    品牌ID INTEGER DEFAULT 0
);

-- 属性类型 0: category, 1: brand, 2: unit.
CREATE TABLE 服装销售_商品属性 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    名称 VARCHAR(50),
    属性类型 INTEGER DEFAULT 0
);

CREATE TABLE 服装销售_颜色组 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    颜色组名称 VARCHAR(50)
);

CREATE TABLE 服装销售_颜色 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    颜色编号 VARCHAR(50),
    颜色名称 VARCHAR(50),
    颜色组ID INTEGER DEFAULT 0
);

CREATE TABLE 服装销售_尺码组 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    尺码组名称 VARCHAR(50)
);

CREATE TABLE 服装销售_尺码 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    尺码名称 VARCHAR(50),
    尺码组ID INTEGER DEFAULT 0
);

CREATE TABLE 服装销售_商品信息 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    商品编号 VARCHAR(50),
    商品名称 VARCHAR(100),
    商品类型ID INTEGER DEFAULT 0,
    商品单位ID INTEGER DEFAULT 0,
    商品品牌ID INTEGER DEFAULT 0,
    商品等级 VARCHAR(50),
    商品产地 VARCHAR(50),
    规格型号 VARCHAR(50),
    商品条码 VARCHAR(50),
    颜色组ID INTEGER DEFAULT 0,
    尺码组ID INTEGER DEFAULT 0,
    库存下限 INTEGER DEFAULT 0,
    库存上限 INTEGER DEFAULT 0,
    附加说明 TEXT
);

CREATE TABLE 服装销售_商品售价 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    商品ID INTEGER DEFAULT 0,
    客户等级ID INTEGER DEFAULT 0,
    批发价 CURRENCY DEFAULT 0,
    零售价 CURRENCY DEFAULT 0
);

CREATE TABLE 服装销售_进货价 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    商家ID INTEGER DEFAULT 0,
    商品ID INTEGER DEFAULT 0,
    进货价 CURRENCY DEFAULT 0
);

CREATE TABLE 服装销售_库存 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    仓库ID INTEGER DEFAULT 0,
    商品ID INTEGER DEFAULT 0,
    颜色ID INTEGER DEFAULT 0,
    尺码ID INTEGER DEFAULT 0,
    库存数量 INTEGER DEFAULT 0,
    库存成本 CURRENCY DEFAULT 0,
    库存金额 CURRENCY DEFAULT 0
);

-- 单据类型 0 sale, 1 sale return, 2 purchase, 3 purchase return, 4 customer sales summary.
CREATE TABLE 服装销售_商品单据 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    单据编号 VARCHAR(50),
    单据类型 INTEGER DEFAULT 0,
    商家ID INTEGER DEFAULT 0,
    销售日期 DATETIME,
    仓库ID INTEGER DEFAULT 0,
    品牌ID INTEGER DEFAULT 0,
    经办人ID INTEGER DEFAULT 0,
    操作员ID INTEGER DEFAULT 0,
    应收金额 CURRENCY DEFAULT 0,
    附加说明 TEXT,
    过账 BIT DEFAULT 0
);

CREATE TABLE 服装销售_商品单据明细 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    主表ID INTEGER DEFAULT 0,
    商品ID INTEGER DEFAULT 0,
    单价 CURRENCY DEFAULT 0,
    数量 INTEGER DEFAULT 0,
    金额 CURRENCY DEFAULT 0,
    尺码ID INTEGER DEFAULT 0,
    颜色ID INTEGER DEFAULT 0
);

CREATE TABLE 服装销售_盘点单 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    单据编号 VARCHAR(50),
    盘点日期 DATETIME,
    盘点仓库ID INTEGER DEFAULT 0,
    经办人ID INTEGER DEFAULT 0,
    操作员ID INTEGER DEFAULT 0,
    附加说明 TEXT
);

CREATE TABLE 服装销售_盘点单明细 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    主表ID INTEGER DEFAULT 0,
    商品ID INTEGER DEFAULT 0,
    颜色ID INTEGER DEFAULT 0,
    尺码ID INTEGER DEFAULT 0,
    库存数量 INTEGER DEFAULT 0,
    盘点数量 INTEGER DEFAULT 0
);

-- 单位类型 '经销商' (customer) or '供货商' (supplier).
CREATE TABLE 服装销售_应收应付 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    单位ID INTEGER DEFAULT 0,
    单位类型 VARCHAR(50),
    期初应收 CURRENCY DEFAULT 0,
    期初应付 CURRENCY DEFAULT 0,
    应收金额 CURRENCY DEFAULT 0,
    应付金额 CURRENCY DEFAULT 0,
    应收上限 CURRENCY DEFAULT 0,
    应付上限 CURRENCY DEFAULT 0,
    品牌ID INTEGER DEFAULT 0
);

CREATE TABLE 服装销售_客户预付款 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    客户ID INTEGER DEFAULT 0,
    品牌ID INTEGER DEFAULT 0,
    余额 CURRENCY DEFAULT 0
);

CREATE TABLE 服装销售_银行账户类型 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    银行账户名称 VARCHAR(50),
    初期余额 CURRENCY DEFAULT 0,
    余额 CURRENCY DEFAULT 0
);

CREATE TABLE 服装销售_收款单 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    单据编号 VARCHAR(50),
    收款日期 DATETIME,
    品牌ID INTEGER DEFAULT 0,
    付款单位ID INTEGER DEFAULT 0,
    收款总金额 CURRENCY DEFAULT 0,
    经办人ID INTEGER DEFAULT 0,
    操作员ID INTEGER DEFAULT 0,
    附加说明 TEXT,
    过账 BIT DEFAULT 0
);

CREATE TABLE 服装销售_收款单明细 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    主表ID INTEGER DEFAULT 0,
    收款账户类型ID INTEGER DEFAULT 0,
    收款金额 CURRENCY DEFAULT 0,
    备注 TEXT
);

CREATE TABLE 服装销售_付款单 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    单据编号 VARCHAR(50),
    收款单位ID INTEGER DEFAULT 0,
    付款日期 DATETIME,
    付款金额 CURRENCY DEFAULT 0,
    经办人ID INTEGER DEFAULT 0,
    操作员ID INTEGER DEFAULT 0,
    摘要 VARCHAR(255),
    附加说明 TEXT,
    品牌ID INTEGER DEFAULT 0,
    过账 BIT DEFAULT 0
);

CREATE TABLE 服装销售_付款单明细 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    主表ID INTEGER DEFAULT 0,
    付款账户类型ID INTEGER DEFAULT 0,
    付款金额 CURRENCY DEFAULT 0,
    备注 TEXT
);

-- 类型: true for costs, false for income.
CREATE TABLE 服装销售_收入支出类型 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    名称 VARCHAR(50),
    类型 BIT DEFAULT 0
);

CREATE TABLE 服装销售_收入支出单 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    单据编号 VARCHAR(50),
    录入日期 DATETIME,
    经办人ID INTEGER DEFAULT 0,
    操作员ID INTEGER DEFAULT 0,
    付款账户类型ID INTEGER DEFAULT 0,
    付款金额 CURRENCY DEFAULT 0,
    附加说明 TEXT,
    收入支出类型ID BIT DEFAULT 0
);

CREATE TABLE 服装销售_收入支出明细 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    主表ID INTEGER DEFAULT 0,
    收入支出类型ID INTEGER DEFAULT 0,
    金额 CURRENCY DEFAULT 0,
    备注 TEXT
);

CREATE TABLE 服装销售_期初费用 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    费用类型ID INTEGER DEFAULT 0,
    费用金额 CURRENCY DEFAULT 0
);

CREATE TABLE 服装销售_客户销售记录录入 (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    商品ID INTEGER DEFAULT 0,
    仓库ID INTEGER DEFAULT 0,
    颜色ID INTEGER DEFAULT 0,
    尺码ID INTEGER DEFAULT 0,
    客户ID INTEGER DEFAULT 0,
    销售数量 INTEGER DEFAULT 0,
    录入日期 DATETIME,
    开始日期 DATETIME,
    结束日期 DATETIME
);

-- Fresh install: the master operator (account admin, password admin; 操作员信息.UserLogin compares
-- the password as stored).
INSERT INTO 服装销售_操作员 (操作员帐号, 操作员姓名, 密码, IsMaster) VALUES ('admin', '管理员', 'admin', 1);

-- Size group 1, which frmAddProduct gives every product, and its sizes, named as frmXiaoShouBillCount
-- counts them.
INSERT INTO 服装销售_尺码组 (尺码组名称) VALUES ('标准尺码');
INSERT INTO 服装销售_尺码 (尺码名称, 尺码组ID) VALUES
    ('155(S)', 1), ('160(M)', 1), ('165(L)', 1), ('170(XL)', 1), ('175(2XL)', 1), ('180(3XL)', 1), ('185(4XL)', 1), ('190(5XL)', 1);

-- The frmMain controls a permission row can hide. 控件类型 T: ribbon button (控件组 names its
-- RibbonBar), M: menu, B: workspace tab.
INSERT INTO 服装销售_功能权限 (功能名称, 功能编号, 控件名称, 控件组, 控件类型) VALUES
    ('进货单', 'T01', 'Tool_InvBill', 'ribbonBarInv', 'T'),
    ('进货退货单', 'T02', 'Tool_InvReturn', 'ribbonBarInv', 'T'),
    ('销售单', 'T03', 'Tool_SaleBill', 'ribbonBarSale', 'T'),
    ('销售退货单', 'T04', 'Tool_SaleReturn', 'ribbonBarSale', 'T'),
    ('库存明细', 'T05', 'Tool_StockItem', 'ribbonBarSale', 'T'),
    ('收款单', 'T06', 'Tool_ReceiveBill', 'ribbonBarMoney', 'T'),
    ('付款单', 'T07', 'Tool_PaymentBill', 'ribbonBarMoney', 'T'),
    ('其他收入', 'T08', 'Tool_IncomeBill', 'ribbonBarStock', 'T'),
    ('费用单', 'T09', 'Tool_CotstBill', 'ribbonBarStock', 'T'),
    ('应收应付', 'T10', 'Tool_YingShouYingFu', 'ribbonBarStock', 'T'),
    ('资产负债表', 'T11', 'Tool_ZiChanFuZhai', 'ribbonBarStock', 'T'),
    ('进货管理菜单', 'M01', 'Menu_Item_Inv', '', 'M'),
    ('销售管理菜单', 'M02', 'Menu_Item_Sale', '', 'M'),
    ('库存管理菜单', 'M03', 'Menu_Item_Stock', '', 'M'),
    ('财务管理菜单', 'M04', 'Menu_Item_CaiWu', '', 'M'),
    ('经营报表菜单', 'M05', 'Menu_Item_Report', '', 'M'),
    ('基础设置菜单', 'M06', 'Menu_Item_Util', '', 'M'),
    ('系统维护菜单', 'M07', 'Menu_Item_System', '', 'M'),
    ('操作员管理', 'M08', 'Menu_Sys_Operator', '', 'M'),
    ('进货管理页', 'B01', 'Tabs_InvPanel', '', 'B'),
    ('销售管理页', 'B02', 'Tabs_SalePanel', '', 'B'),
    ('库存管理页', 'B03', 'Tabs_StockItem', '', 'B'),
    ('钱流管理页', 'B04', 'Tabs_MoneyPanel', '', 'B');
