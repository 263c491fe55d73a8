/*
 * Checks MExeCuteNonQuery against PostgreSQL over ODBC, asserting its returned row counts. ODBC
 * binds parameters to ? markers by position in Params, not by name. Params persists across calls
 * on one SqlDal, so later statements reuse or edit earlier parameters.
 */
using System.Data;
using System.Data.Odbc;
using MyDal;
using Xunit;

public class SqlDalTests
{
    const string Postgres = "Driver={PostgreSQL Unicode};Server=localhost;Database=app_user;Uid=app_user;Pwd=<password>;";

    [Fact]
    public void RunsStatementOnGivenConnection()
    {
        var dal = new SqlDal(Postgres);
        // Dropping the table first makes the counts below exact on every run.
        dal.MExeCuteNonQuery("drop table if exists given; create table given (id int, name text)");
        dal.Params.Add(new OdbcParameter("id", 1));
        dal.Params.Add("name", "a").OdbcType = OdbcType.VarChar;
        dal.Params.Add("id2", 2).OdbcType = OdbcType.Int;
        dal.Params.Add("name2", "a");
        Assert.Equal(2, dal.MExeCuteNonQuery("insert into given values (?, ?), (?, ?)"));
        dal.Params.Clear();
        dal.Params.Add("name", "b");
        // Replaces the only parameter, so the update binds 'a' and matches both rows inserted
        // above, returning 2.
        dal.Params[0] = new OdbcParameter("name", "a");
        Assert.Equal(2, dal.MExeCuteNonQuery("update given set id = 0 where name = ?"));
    }

    [Fact]
    public void RunsStatementOnDefaultConnection()
    {
        var dal = new SqlDal();
        dal.MExeCuteNonQuery("create table if not exists fallback (id int)");
        dal.Params.Add("id", 1);
        Assert.Equal(1, dal.MExeCuteNonQuery("insert into fallback values (?)"));
    }

    [Fact]
    public void RunsAgainAfterSuccessAndFailure()
    {
        var dal = new SqlDal(Postgres);
        dal.MExeCuteNonQuery("create table if not exists again (id int)");
        dal.Params.Add("id", 5);
        Assert.Equal(1, dal.MExeCuteNonQuery("insert into again values (?)"));
        dal.Params[0].Value = 6;
        Assert.Equal(1, dal.MExeCuteNonQuery("insert into again values (?)"));
        // Fails on a missing table; the asserts that follow show the connection ends closed and
        // the same SqlDal still runs the earlier insert.
        Assert.Throws<OdbcException>(() => dal.MExeCuteNonQuery("insert into missing values (?)"));
        Assert.Equal(ConnectionState.Closed, dal.Conn.State);
        Assert.Equal(1, dal.MExeCuteNonQuery("insert into again values (?)"));
    }
}
