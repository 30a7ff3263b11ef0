/*
 * Reads and writes rows of the Class table and renders them as HTML fragments, sending every
 * statement through DbHelper. Add and Update share the parameter set from Parameters, and
 * GetEntity maps one row onto a ClassEntity. GetOptionList and GetCheckboxList format one element
 * for each row that GetList returns, using where and order text that the caller writes.
 */
using System;
using System.Data;
using System.Text;
using Mono.Data.Sqlite;

/// <summary>
/// ClassDAL 的摘要说明
/// </summary>
public class ClassDAL
{
    public ClassDAL()
    {
    }
    public bool Exists(int Id)
    {
        return Convert.ToInt32(DbHelper.GetSingle("select count(1) from Class where ClassId=@ClassId", new SqliteParameter("@ClassId", Id))) > 0;
    }

    /// <summary>
    /// 增加一条数据,返回新的ClassId
    /// </summary>
    public int Add(ClassEntity model)
    {
        // Both statements run in one command, so the value read back is the rowid the insert just
        // created. In the tests the first category gets 1 and the second gets 2.
        return Convert.ToInt32(DbHelper.GetSingle("insert into Class(ClassName,Parentid,Typeid,Orderid) values(@ClassName,@Parentid,@Typeid,@Orderid);select last_insert_rowid()", Parameters(model)));
    }

    public void Update(ClassEntity model)
    {
        DbHelper.ExecuteSql("update Class set ClassName=@ClassName,Parentid=@Parentid,Typeid=@Typeid,Orderid=@Orderid where ClassId=@ClassId", Parameters(model));
    }

    public void Delete(int Id)
    {
        DbHelper.ExecuteSql("delete from Class where ClassId=@ClassId", new SqliteParameter("@ClassId", Id));
    }

    /// <summary>
    /// null for an unknown id
    /// </summary>
    public ClassEntity GetEntity(int Id)
    {
        DataSet ds = DbHelper.Query("select ClassId,ClassName,Parentid,Typeid,Orderid from Class where ClassId=@ClassId", new SqliteParameter("@ClassId", Id));
        // When no row matches, the table is empty and null is returned instead of reading Rows[0].
        if (ds.Tables[0].Rows.Count == 0) return null;
        DataRow row = ds.Tables[0].Rows[0];
        ClassEntity model = new ClassEntity();
        // SQLite integers arrive boxed as Int64, so Convert.ToInt32 is used; a direct (int) cast
        // of the boxed value would throw.
        model.ClassId = Convert.ToInt32(row["ClassId"]);
        model.ClassName = row["ClassName"].ToString();
        model.Parentid = Convert.ToInt32(row["Parentid"]);
        model.Typeid = Convert.ToInt32(row["Typeid"]);
        model.Orderid = Convert.ToInt32(row["Orderid"]);
        return model;
    }

    /// <summary>
    /// Flag 1 gives the name as a link to its list, any other Flag the plain name; "" for an unknown id
    /// </summary>
    public string GetClassName(int classid, int Flag)
    {
        object obj = DbHelper.GetSingle("select ClassName from Class where ClassId=@ClassId", new SqliteParameter("@ClassId", classid));
        // ExecuteScalar yields null when the query returns no row, as for id 9 in the tests.
        if (obj == null) return "";
        // For example, classid 2 named Sport with Flag 1 is wrapped in an anchor pointing to
        // List.aspx?ClassId=2, while Flag 0 returns just Sport.
        return Flag == 1 ? "<a href=\"List.aspx?ClassId=" + classid + "\">" + obj + "</a>" : obj.ToString();
    }

    /// <summary>
    /// ClassId,ClassName plus KeyName (it starts with a comma)
    /// </summary>
    public DataSet GetList(int Top, string strWhere, string filedOrder, string KeyName)
    {
        // KeyName is appended directly to the column list, so ",Orderid" selects
        // ClassId,ClassName,Orderid and "" selects only the two.
        return DbHelper.GetList("ClassId,ClassName" + KeyName, "Class", Top, strWhere, filedOrder);
    }

    /// <summary>
    /// 绑定导航
    /// </summary>
    /// <param name="typeid">1=下拉选项2=导航3=右侧菜单4=中间菜单</param>
    public string GetOptionList(string strWhere, string filedOrder, string typeid)
    {
        string format;
        switch (typeid)
        {
            case "1": format = "<option value=\"{0}\">{1}</option>"; break;
            case "2": format = "<li><a href=\"List.aspx?ClassId={0}\">{1}</a></li>"; break;
            case "3": format = "<li class=\"right\"><a href=\"List.aspx?ClassId={0}\">{1}</a></li>"; break;
            case "4": format = "<li class=\"middle\"><a href=\"List.aspx?ClassId={0}\">{1}</a></li>"; break;
            // Any typeid other than "1" to "4" returns an empty string without querying the table.
            default: return "";
        }
        StringBuilder str = new StringBuilder();
        foreach (DataRow row in GetList(0, strWhere, filedOrder, "").Tables[0].Rows)
        {
            // {0} takes ClassId and {1} takes ClassName. Ordering by Orderid with Sport at 1 and
            // News at 2 puts the Sport item first.
            str.AppendFormat(format, row["ClassId"], row["ClassName"]);
        }
        return str.ToString();
    }

    /// <summary>
    /// 复选框,ClassId等于Flag的一项选中
    /// </summary>
    public string GetCheckboxList(int Flag, string strWhere, string filedOrder)
    {
        StringBuilder str = new StringBuilder();
        foreach (DataRow row in GetList(0, strWhere, filedOrder, "").Tables[0].Rows)
        {
            // Only the row whose ClassId equals Flag is checked; with Flag 2 the second box is
            // checked.
            str.AppendFormat("<input type=\"checkbox\" name=\"ClassId\" value=\"{0}\"{1} />{2}", row["ClassId"],
                Convert.ToInt32(row["ClassId"]) == Flag ? " checked=\"checked\"" : "", row["ClassName"]);
        }
        return str.ToString();
    }

    /// <summary>
    /// Builds one parameter per column, named to match the Add and Update placeholders.
    /// </summary>
    private static SqliteParameter[] Parameters(ClassEntity model)
    {
        return new SqliteParameter[] {
            new SqliteParameter("@ClassId", model.ClassId), new SqliteParameter("@ClassName", model.ClassName),
            new SqliteParameter("@Parentid", model.Parentid), new SqliteParameter("@Typeid", model.Typeid),
            new SqliteParameter("@Orderid", model.Orderid) };
    }
}
