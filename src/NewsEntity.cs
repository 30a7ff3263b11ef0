/*
 * Plain data holder for one news item, with its category id, text fields, author, date and flag.
 * Strings stay null until they are set.
 */
using System;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

/// <summary>
/// NewsEntity 的摘要说明
/// </summary>
public class NewsEntity
{
    private int _Id = 0;
	private int _ClassId = 0;
	private string _Title;
	private string _Content;
	private string _Summary;
	private string _Author;
    /// <summary>
    /// Stays DateTime.MinValue until it is assigned.
    /// </summary>
    private DateTime _Adddate;
	/// <summary>
	/// Defaults to 1 rather than 0.
	/// </summary>
	private int _Flag = 1;

    public NewsEntity()
	{
    }

	public int Id
	{
		set{_Id=value;}
		get{return _Id;}
	}
	public int ClassId
	{
		set{_ClassId=value;}
		get{return _ClassId;}
	}
	public string Title
	{
		set{_Title=value;}
		get{return _Title;}
	}
	public string Author
	{
		set{_Author=value;}
		get{return _Author;}
	}
	public string Summary
	{
		set{_Summary=value;}
		get{return _Summary;}
	}
	public string Content
	{
		set{_Content=value;}
		get{return _Content;}
	}
	public DateTime Adddate
	{
		set{_Adddate=value;}
		get{return _Adddate;}
	}
	public int Flag
	{
		set{_Flag=value;}
		get{return _Flag;}
	}

}
