// The stored procedures of the Solvatec database, run by the stand-in for SQL Server when an RPC
// names them.
using System.Collections.Generic;

namespace SqlServer
{
    public static class Procedures
    {
        /// <summary>Runs the procedure named; output parameters go into returned. False on an error.</summary>
        public static bool Call(string name, Dictionary<string, object> parameters, Dictionary<string, object> returned, Session session, TokenWriter reply)
        {
            reply.Error("Could not find stored procedure '" + name + "'.");
            return false;
        }
    }
}
