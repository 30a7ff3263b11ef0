/*
 * Passes news list requests straight through to the NewsDAL instance the object holds for its
 * lifetime.
 */
using System.Data;

/// <summary>
/// NewsBLL 的摘要说明
/// </summary>
public class NewsBLL
{
    private readonly NewsDAL dal = new NewsDAL();
    public NewsBLL()
    {
    }
    public DataSet GetList(int Top, string strWhere, string filedOrder, string KeyName)
    {
        return dal.GetList(Top, strWhere, filedOrder, KeyName);
    }
}
