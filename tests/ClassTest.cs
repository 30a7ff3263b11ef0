/*
 * Exercises ClassBLL against a freshly created database: the ids handed out by Add, reading back
 * and editing a record, deletion, filtered and ordered lists, names with and without a link, and
 * the HTML menu and checkbox output. Each test starts from an empty table, so ids follow the order
 * of the Add calls.
 */
using System.Data;
using System.Linq;
using Xunit;

public class ClassTest : SiteTest
{
    private readonly ClassBLL bll = new ClassBLL();

    /// <summary>
    /// Fixes Parentid at 0 and Typeid at 1, so each test varies only the name and sort order.
    /// </summary>
    private int Add(string name, int orderid)
    {
        return bll.Add(new ClassEntity { ClassName = name, Parentid = 0, Typeid = 1, Orderid = orderid });
    }

    [Fact]
    public void Records_are_added_read_updated_and_deleted()
    {
        Assert.Equal(1, Add("News", 2));
        int id = Add("Sport", 1);
        Assert.Equal(2, id);

        ClassEntity model = bll.GetEntity(id);
        Assert.Equal("Sport", model.ClassName);
        Assert.Equal(1, model.Orderid);
        model.ClassName = "Games";
        model.Typeid = 3;
        bll.Update(model);
        Assert.Equal("Games", bll.GetEntity(id).ClassName);
        Assert.Equal(3, bll.GetEntity(id).Typeid);
        // Updating record 2 must leave record 1 untouched.
        Assert.Equal("News", bll.GetEntity(1).ClassName);

        Assert.True(bll.Exists(id));
        bll.Delete(id);
        Assert.False(bll.Exists(id));
        Assert.Null(bll.GetEntity(id));
    }

    [Fact]
    public void Lists_and_names_follow_the_callers_sql()
    {
        Add("News", 3);
        Add("Sport", 1);
        Add("Games", 2);

        // ClassId>1 drops News, ordering by Orderid puts Sport (1) before Games (2), and the limit
        // of 2 keeps both.
        DataTable rows = bll.GetList(2, "ClassId>1", "Orderid", ",Orderid").Tables[0];
        Assert.Equal(new[] { "Sport", "Games" }, rows.Rows.Cast<DataRow>().Select(r => r["ClassName"].ToString()));
        // The extra Orderid column comes back as Int64, the type SQLite integers take.
        Assert.Equal(1L, rows.Rows[0]["Orderid"]);
        Assert.Equal(3, bll.GetList(0, "", "", "").Tables[0].Rows.Count);

        Assert.Equal("Sport", bll.GetClassName(2, 0));
        Assert.Equal("<a href=\"List.aspx?ClassId=2\">Sport</a>", bll.GetClassName(2, 1));
        Assert.Equal("", bll.GetClassName(9, 1));
    }

    [Fact]
    public void Menus_list_each_category()
    {
        Add("News", 2);
        Add("Sport", 1);

        // Sorted by Orderid, Sport (1) comes before News (2) even though News was added first.
        Assert.Equal("<option value=\"2\">Sport</option><option value=\"1\">News</option>", bll.GetOptionList("", "Orderid", "1"));
        Assert.Equal("<li><a href=\"List.aspx?ClassId=1\">News</a></li>", bll.GetOptionList("ClassId=1", "", "2"));
        Assert.Equal("<li class=\"right\"><a href=\"List.aspx?ClassId=1\">News</a></li>", bll.GetOptionList("ClassId=1", "", "3"));
        Assert.Equal("<li class=\"middle\"><a href=\"List.aspx?ClassId=1\">News</a></li>", bll.GetOptionList("ClassId=1", "", "4"));
        Assert.Equal("", bll.GetOptionList("", "", "5"));

        Assert.Equal("<input type=\"checkbox\" name=\"ClassId\" value=\"1\" />News<input type=\"checkbox\" name=\"ClassId\" value=\"2\" checked=\"checked\" />Sport",
            bll.GetCheckboxList(2, "", "ClassId"));
    }
}
