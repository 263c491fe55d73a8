/*
 * Runs non-query SQL over ODBC with a shared parameter list: callers fill Params, then
 * MExeCuteNonQuery opens Conn, copies the parameters onto a new command, executes, and in its
 * finally detaches them and closes the connection. Params persist between calls, so callers must
 * clear or replace them themselves.
 */
using System;
using System.Data.Odbc;
namespace MyDal
{
    public class SqlDal
    {
        OdbcConnection _Conn;
        public OdbcConnection Conn
        {
            get { return _Conn; }
            set { _Conn = value; }
        }
        OracleParameterCollection _Params;
        public  OracleParameterCollection Params
        {
            get { return _Params; }
            set { _Params = value; }
        }

        /// <summary>
        /// The default constructor points Conn at a fixed connection string, while the other
        /// constructor takes one from the caller.
        /// </summary>
        public SqlDal()
        {
            Params = new OracleParameterCollection();
            Conn = new OdbcConnection();
            Conn.ConnectionString = "Driver={Microsoft ODBC for Oracle}; Server =XE; Uid=app_user;Pwd=<password>;" ; 
        }
        public SqlDal(String Connection)
        {
            Params = new OracleParameterCollection();
            Conn = new OdbcConnection();
            Conn.ConnectionString = Connection;
        }
        void AddParameterToOrac(OdbcCommand comm)
        {
            // Each call's finally clears them from its command so that running again can add them to a
            // new one; ODBC binds by position, so collection order must match the placeholders.
            comm.Parameters.Clear();
            foreach (OdbcParameter prm in Params)
                comm.Parameters.Add(prm);
        }
        void CloseConnection()
        {
            Conn.Close();
        }
       void OpenConnection()
        {
           Conn.Open();
        }
       public int MExeCuteNonQuery(string query)
        {
            OdbcCommand comm = new OdbcCommand(query, Conn);
            // Opened before the try, so if Open throws, the finally that closes the connection is
            // not reached.
            OpenConnection();
            try
            {
                AddParameterToOrac(comm);
                return comm.ExecuteNonQuery();
            }
            finally
            {
                comm.Parameters.Clear();
                CloseConnection();
            }
        }

    }
}
