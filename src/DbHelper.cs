/*
 * Gives the data-access classes static entry points that run SQL against the SQLite database named
 * by the ConnectionString setting. Each call opens its own connection in PrepareCommand and closes
 * it when its using block ends, so no connection is shared between calls. GetList builds a select
 * statement from its arguments and hands it to Query.
 */
using System.Configuration;
using System.Data;
using Mono.Data.Sqlite;

/// <summary>
/// DbHelper: the data helper that NewsDAL, UserDAL and ClassDAL share
/// </summary>
public class DbHelper
{
    /// <summary>
    /// Read once, when the type is first used.
    /// </summary>
    private static readonly string connectionString = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;

    private static SqliteCommand PrepareCommand(SqliteConnection conn, string SQLString, SqliteParameter[] cmdParms)
    {
        SqliteCommand cmd = new SqliteCommand(SQLString, conn);
        cmd.Parameters.AddRange(cmdParms);
        conn.Open();
        return cmd;
    }

    public static DataSet Query(string SQLString, params SqliteParameter[] cmdParms)
    {
        using (SqliteConnection conn = new SqliteConnection(connectionString))
        {
            DataSet ds = new DataSet();
            // The adapter is given an already open connection, so it leaves the closing to the
            // using block.
            new SqliteDataAdapter(PrepareCommand(conn, SQLString, cmdParms)).Fill(ds);
            return ds;
        }
    }

    public static int ExecuteSql(string SQLString, params SqliteParameter[] cmdParms)
    {
        using (SqliteConnection conn = new SqliteConnection(connectionString))
        {
            return PrepareCommand(conn, SQLString, cmdParms).ExecuteNonQuery();
        }
    }

    public static object GetSingle(string SQLString, params SqliteParameter[] cmdParms)
    {
        using (SqliteConnection conn = new SqliteConnection(connectionString))
        {
            return PrepareCommand(conn, SQLString, cmdParms).ExecuteScalar();
        }
    }

    /// <summary>
    /// select Fields from Table, with strWhere, filedOrder and Top applied when given
    /// </summary>
    public static DataSet GetList(string Fields, string Table, int Top, string strWhere, string filedOrder)
    {
        string strSql = "select " + Fields + " from " + Table;
        if (!string.IsNullOrEmpty(strWhere)) strSql += " where " + strWhere;
        if (!string.IsNullOrEmpty(filedOrder)) strSql += " order by " + filedOrder;
        // A Top of zero or less adds no limit clause, so every matching row is returned.
        if (Top > 0) strSql += " limit " + Top;
        return Query(strSql);
    }
}
