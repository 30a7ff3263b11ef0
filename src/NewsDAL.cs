using System.Data;

/// <summary>
/// NewsDAL 的摘要说明
/// </summary>
public class NewsDAL
{
    public NewsDAL()
    {
    }
    /// <summary>
    /// Id,Title plus KeyName (it starts with a comma)
    /// </summary>
    public DataSet GetList(int Top, string strWhere, string filedOrder, string KeyName)
    {
        return DbHelper.GetList("Id,Title" + KeyName, "News", Top, strWhere, filedOrder);
    }
}
