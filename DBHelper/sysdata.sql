-- The sysdata database (SQLite): the goods table that goodsinfoTableAdapter writes, and the stock view
-- that the stock-query page reads.
CREATE TABLE [goodsinfo] (
    [id] TEXT NOT NULL PRIMARY KEY,
    [lbid] INTEGER, [spmc] TEXT, [jm] TEXT, [dw] TEXT, [ggxh] TEXT, [ys] TEXT,
    [jj] DECIMAL, [sj] DECIMAL, [zdkc] INTEGER, [tjsp] BIT NOT NULL DEFAULT 0, [sccs] TEXT, [bz] TEXT,
    [kc] INTEGER, [scjj] DECIMAL, [bzq] TEXT, [cbj] DECIMAL, [cgpl] INTEGER, [xspl] INTEGER, [zhghs] INTEGER,
    [jy] BIT NOT NULL DEFAULT 0, [tssp] BIT NOT NULL DEFAULT 0, [jf] DECIMAL, [zp] BIT NOT NULL DEFAULT 0,
    [sxjf] DECIMAL, [zpck] INTEGER, [zk] DECIMAL, [hytj] DECIMAL, [tj] DECIMAL, [jzrq] TEXT, [tm] TEXT,
    [kcsp] INTEGER, [tclb] INTEGER, [tc] DECIMAL, [dxdz] BIT NOT NULL DEFAULT 0, [dzdasy] INTEGER
);

CREATE TABLE [warehouseinfo] (
    [id] INTEGER NOT NULL PRIMARY KEY,
    [ckmc] TEXT
);

CREATE TABLE [stockinfo] (
    [spid] TEXT NOT NULL REFERENCES [goodsinfo] ([id]),
    [ck] INTEGER NOT NULL REFERENCES [warehouseinfo] ([id]),
    [kc] INTEGER NOT NULL DEFAULT 0,
    PRIMARY KEY ([spid], [ck])
);

CREATE VIEW [view_stock_goods_info] AS
SELECT [stockinfo].[spid], [stockinfo].[kc], [goodsinfo].[spmc], [warehouseinfo].[ckmc], [stockinfo].[ck]
FROM [stockinfo]
JOIN [goodsinfo] ON [goodsinfo].[id] = [stockinfo].[spid]
JOIN [warehouseinfo] ON [warehouseinfo].[id] = [stockinfo].[ck];
