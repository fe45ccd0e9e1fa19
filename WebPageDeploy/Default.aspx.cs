/*
 * Searches stock by keyword: the query button rewrites the data source's select command with a
 * parameterized substring filter on item id or name, runs it and rebinds.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;

public partial class _Default : System.Web.UI.Page 
  
{
    protected void Page_Load(object sender, EventArgs e)
    {
        
    }
    protected void btnQuery_Click(object sender, EventArgs e)
    {
        try
        {
            //查询商品
            string keyword = tbKeyWord.Text;
            // Wildcards on both sides make the keyword match anywhere in the field.
            string sqlstr = "SELECT [spid], [kc], [spmc], [ckmc] FROM [view_stock_goods_info] Where [spid] like '%' + @keyword + '%' Or [spmc] Like '%' + @keyword + '%' ORDER BY [ck] ";
            sdsStockInfo.SelectCommand = sqlstr;
            // Clearing first keeps repeated clicks from adding a second keyword parameter.
            sdsStockInfo.SelectParameters.Clear();
            Parameter keywordParameter = new Parameter("keyword", TypeCode.String, keyword);
            // An empty box stays an empty string, so the pattern becomes '%%' and every row
            // matches.
            keywordParameter.ConvertEmptyStringToNull = false;
            sdsStockInfo.SelectParameters.Add(keywordParameter);
            sdsStockInfo.Select(DataSourceSelectArguments.Empty);
            sdsStockInfo.DataBind();
        }
        catch ( Exception )
        {
            return;
        }
    }
}
