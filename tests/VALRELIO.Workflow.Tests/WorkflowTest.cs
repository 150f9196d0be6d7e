/*
 * Gives each test a fresh SQLite database file, opened through RuntimeHost, with module HR and
 * person u1 seeded and u1 signed in. Sql runs raw statements against that file, Direct sends an
 * Ext.Direct request through DirectRouter, and Dispose signs the user out and deletes the file.
 */
using System;
using System.IO;
using Microsoft.Data.Sqlite;
using Newtonsoft.Json.Linq;
using VALRELIO.Runtime;
using VALRELIO.Runtime.WebUI.Direct;
using VALRELIO.Services.Organization;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VALRELIO.Workflow.Tests
{
    /// <summary>Each test gets a fresh database with a module (HR) and a person (u1) signed in.</summary>
    public abstract class WorkflowTest : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each test instance gets its own
        /// file name.
        /// </summary>
        protected readonly string DatabaseFile = Path.Combine(Path.GetTempPath(), "wf-test-" + Guid.NewGuid().ToString("N") + ".db");

        protected WorkflowTest(params string[] metadataFolders)
        {
            RuntimeHost.Open(DatabaseFile, metadataFolders);
            Sql("INSERT INTO T_SYS_MODULE_TREE (F_CODE, F_NAME, F_FULL_CODE, F_FULL_NAME, F_LEVEL) VALUES ('HR', '人事', 'HR', '人事', 1)");
            AddPerson("u1", "张三", "ORG.HR");
            OrgDirectory.CurrentUserID = "u1";
        }

        protected void AddPerson(string id, string name, string unitFullID)
        {
            // The full ID is unit, "/", id, ".S", so u1 in ORG.HR becomes "ORG.HR/u1.S".
            // F_PARENT_ID holds the unit's full ID.
            Sql(string.Format("INSERT INTO T_SYS_ORG (F_ID, F_NAME, F_FULL_ID, F_FULL_NAME, F_KIND, F_TREE_KIND, F_PARENT_ID) VALUES ('{0}', '{1}', '{2}/{0}.S', '公司/{1}', 'Person', 'Org', '{2}')", id, name, unitFullID));
        }

        protected object Sql(string sql)
        {
            // Pooling is off, so no pooled connection keeps the file open once the call ends, and
            // Dispose can delete it.
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + DatabaseFile + ";Pooling=False"))
            {
                connection.Open();
                // ExecuteScalar returns the first column of the first row, so it serves both
                // queries and inserts.
                using (SqliteCommand command = new SqliteCommand(sql, connection)) return command.ExecuteScalar();
            }
        }

        /// <summary>An Ext.Direct call, as the host hands it to the router; the answer.</summary>
        protected static JObject Direct(string action, string method, params object[] data)
        {
            // The request always carries tid 1, and the data array holds the call's arguments in
            // order.
            JObject request = new JObject { ["type"] = "rpc", ["tid"] = 1, ["action"] = action, ["method"] = method, ["data"] = JArray.FromObject(data) };
            return JObject.Parse(DirectRouter.Handle(request.ToString()));
        }

        public void Dispose()
        {
            // Signs the user out before removing the file, so the next test starts from its own
            // sign-in.
            OrgDirectory.CurrentUserID = null;
            File.Delete(DatabaseFile);
        }
    }
}
