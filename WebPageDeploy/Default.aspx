<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Default.aspx.cs" Inherits="_Default" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <meta name="viewport" content="width=device-width" />
    <title>库存查询</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:TextBox ID="tbKeyWord" runat="server" />
        <asp:Button ID="btnQuery" runat="server" Text="查询" OnClick="btnQuery_Click" />
        <asp:GridView ID="gvStockInfo" runat="server" DataSourceID="sdsStockInfo" />
        <asp:SqlDataSource ID="sdsStockInfo" runat="server"
            ConnectionString="<%$ ConnectionStrings:sysdataConnectionString %>"
            ProviderName="<%$ ConnectionStrings:sysdataConnectionString.ProviderName %>"
            SelectCommand="SELECT [spid], [kc], [spmc], [ckmc] FROM [view_stock_goods_info] ORDER BY [ck]" />
    </form>
</body>
</html>
