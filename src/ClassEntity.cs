/*
 * Plain data holder for one category row, with its id, name, parent id, type and sort order. The
 * integers start at 0 and the name stays null until it is set.
 */
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

/// <summary>
/// ClassEntity 的摘要说明
/// </summary>
public class ClassEntity
{
    private int _ClassId = 0;
	private string _ClassName;
	/// <summary>
	/// A value of 0 is the default when no parent is assigned.
	/// </summary>
	private int _Parentid = 0;
	private int _Typeid = 0;
	private int _Orderid = 0;

    public ClassEntity()
	{
    }

	public int ClassId
	{
		set{_ClassId=value;}
		get{return _ClassId;}
	}
	public string ClassName
	{
		set{_ClassName=value;}
		get{return _ClassName;}
	}
	public int Parentid
	{
		set{_Parentid=value;}
		get{return _Parentid;}
    }
    public int Typeid
    {
        set { _Typeid = value; }
        get { return _Typeid; }
    }
	public int Orderid
	{
		set{_Orderid=value;}
		get{return _Orderid;}
	}

}
