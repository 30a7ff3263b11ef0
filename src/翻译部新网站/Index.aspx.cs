/*
 * Home page code that, on every load including postbacks, binds the newlist repeater to a NewsBLL
 * query.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace 翻译部新网站
{
    public class Index : System.Web.UI.Page
    {
        protected Repeater newlist;

        protected void Page_Load(object sender, EventArgs e)
        {
            NewsBLL bll = new NewsBLL();
            
            // Requests 5 rows matching ClassId=2, ordered by Adddate descending, with
            // ",Summary,Adddate" as the key-name argument.
            newlist.DataSource = bll.GetList(5, "ClassId=2", "Adddate desc", ",Summary,Adddate");
            newlist.DataBind();
        }
    }
}
