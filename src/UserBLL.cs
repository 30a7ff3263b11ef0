/// <summary>
/// UserBLL 的摘要说明
/// </summary>
public class UserBLL
{
    /// <summary>
    /// Every call is forwarded unchanged to this one UserDAL instance.
    /// </summary>
    private readonly UserDAL dal = new UserDAL();
    public UserBLL()
    {
    }
    public int chkAdminLogin(string Username, string Passwords)
    {
        return dal.chkAdminLogin(Username, Passwords);
    }
    public void UpLogin(int UserId)
    {
        // Writes the current time as the user's last login.
        dal.UpLogin(UserId);
    }
}
