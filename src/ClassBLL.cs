/*
 * Business layer for category records that hands every call to one ClassDAL instance created with
 * the object. Each method passes its arguments through unchanged and returns what the DAL returns,
 * with no checks or caching here.
 */
using System.Data;

using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

/// <summary>
/// ClassBLL 的摘要说明
/// </summary>
public class ClassBLL
{
    private readonly ClassDAL dal = new ClassDAL();
    public ClassBLL()
    {
    }
    public bool Exists(int Id)
    {
        return dal.Exists(Id);
    }

    public int Add(ClassEntity model)
    {
        return dal.Add(model);
    }

    public void Update(ClassEntity model)
    {
        dal.Update(model);
    }

    public void Delete(int Id)
    {
        dal.Delete(Id);
    }

    public ClassEntity GetEntity(int Id)
    {
        return dal.GetEntity(Id);
    }

    public string GetClassName(int classid, int Flag)
    {
        return dal.GetClassName(classid, Flag);
    }
    public DataSet GetList(int Top, string strWhere, string filedOrder, string KeyName)
    {
        // Top, strWhere, filedOrder and KeyName reach the DAL exactly as given, so any filtering
        // text is built by the caller.
        return dal.GetList(Top, strWhere, filedOrder, KeyName);
    }
    /// <summary>
    /// 绑定导航
    /// </summary>
    /// <param name="typeid">1=下拉选项2=导航3=右侧菜单4=中间菜单</param>
    public string GetOptionList(string strWhere, string filedOrder, string typeid)
    {
        // typeid stays a string here and picks the output form listed in the summary.
        return dal.GetOptionList(strWhere, filedOrder, typeid);
        
    }
   
    /// <summary>
    /// 复选框
    /// </summary>
    public string GetCheckboxList(int Flag, string strWhere, string filedOrder)
    {
        return dal.GetCheckboxList(Flag, strWhere, filedOrder);
    }

}
