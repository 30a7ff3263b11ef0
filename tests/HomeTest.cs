/*
 * Checks that the home page's load handler binds its news repeater to the five newest news items
 * of category 2 and leaves out the item from another category.
 */
using System;
using System.Data;
using System.Linq;
using System.Web.UI.WebControls;
using Xunit;

public class HomeTest : SiteTest
{
    private class Page : 翻译部新网站.Index
    {
        public Repeater Bind()
        {
            // Set before the call so the handler's binding can be read back afterwards.
            newlist = new Repeater();
            Page_Load(this, EventArgs.Empty);
            return newlist;
        }
    }

    [Fact]
    public void Page_Load_binds_the_five_newest_news_of_category_2()
    {
        // Seven category 2 items with rising Adddate values; only the latest five, newest first,
        // should be bound.
        for (int i = 1; i <= 7; i++)
            DbHelper.ExecuteSql("insert into News(ClassId,Title,Summary,Adddate) values(2,'T" + i + "','S" + i + "','2026-12-0" + i + "')");
        DbHelper.ExecuteSql("insert into News(ClassId,Title,Summary,Adddate) values(1,'Other','S','2026-12-09')");

        Repeater list = new Page().Bind();

        DataTable rows = ((DataSet)list.DataSource).Tables[0];
        Assert.Equal(new[] { "T7", "T6", "T5", "T4", "T3" }, rows.Rows.Cast<DataRow>().Select(r => r["Title"].ToString()));
        Assert.Equal("S7", rows.Rows[0]["Summary"]);
        Assert.Equal(new DateTime(2026, 12, 7), rows.Rows[0]["Adddate"]);
        Assert.Equal(5, list.Items.Count);
    }
}
