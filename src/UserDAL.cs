using System;
using Mono.Data.Sqlite;

/// <summary>
/// UserDAL 的摘要说明
/// </summary>
public class UserDAL
{
    public UserDAL()
    {
    }
    /// <summary>
    /// The user's id, or 0 when the pair is rejected
    /// </summary>
    public int chkAdminLogin(string Username, string Passwords)
    {
        object obj = DbHelper.GetSingle("select UserId from Users where Username=@Username and Passwords=@Passwords",
            new SqliteParameter("@Username", Username), new SqliteParameter("@Passwords", Passwords));
        return obj == null ? 0 : Convert.ToInt32(obj);
    }
    /// <summary>
    /// 更新最后一次登陆时间
    /// </summary>
    public void UpLogin(int UserId)
    {
        DbHelper.ExecuteSql("update Users set Lastlogin=@Lastlogin where UserId=@UserId",
            new SqliteParameter("@Lastlogin", DateTime.Now), new SqliteParameter("@UserId", UserId));
    }
}
