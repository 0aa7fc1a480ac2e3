/*
 * Runs the script executor and the connection checker against live test databases made by
 * TestDatabase; the queries use PostgreSQL catalogs and pg_sleep. The helpers build a script list
 * from text (each item checked and named script0.sql, script1.sql and so on), build a database
 * list, read one database's per-script statuses from the results, and ask the server whether a
 * pg_sleep query is running. GuiOptions is a shared singleton. Tests that switch it to parallel or
 * to a new connection per script set it back in finally.
 */
using System.Linq;
using System.Threading;
using SelsaRen.Propagate.Core;
using SelsaRen.Propagate.Core.Enums;
using SelsaRen.Propagate.UI;
using Xunit;

namespace SelsaRen.Propagate.Tests
{
    public class DatabaseTests
    {
        private static ScriptFileList Scripts(params string[] texts)
        {
            var list = new ScriptFileList();
            for (int i = 0; i < texts.Length; i++)
            {
                // The text is set directly on the item, so the name serves only to tell the
                // results apart.
                list.Add(new ScriptFileListItem(true, "script" + i + ".sql") { ScriptText = texts[i] });
            }
            return list;
        }

        private static DeploymentDatabaseList Databases(params DeploymentDatabase[] dbs)
        {
            var list = new DeploymentDatabaseList();
            foreach (var db in dbs)
            {
                list.Add(db);
            }
            return list;
        }

        private static ScriptExecutionStatus[] Statuses(ScriptExecutor executor, DeploymentDatabase db)
        {
            // Single throws if the results have no row, or more than one, for this database.
            return executor.Results.ResultsByDatabase.Single(r => r.Database == db).ChildResults.Select(r => r.Status).ToArray();
        }

        private static bool Running(DeploymentDatabase db)
        {
            // This counts active sessions on this database whose query starts with "select
            // pg_sleep". In PostgreSQL count(*) is a bigint, hence the cast to long.
            return (long)TestDatabase.Run(db, "select count(*) from pg_stat_activity where datname = current_database() and state = 'active' and query like 'select pg_sleep%'") > 0;
        }

        [Fact]
        public void TwoScriptsOnTwoDatabasesCreateWhatTheySay()
        {
            DeploymentDatabase one = TestDatabase.Create(), two = TestDatabase.Create();
            // The first script has two batches split by GO: a create, then an insert of two rows.
            // The second script selects the row count. The last argument false runs the scripts;
            // the parse test passes true.
            var executor = new ScriptExecutor(Databases(one, two),
                Scripts("create table customers(id int);\nGO\ninsert into customers values (1), (2);", "select count(*) as n from customers;"),
                ScriptExecuteErrorHandlingType.ContinueExecuting, false);

            executor.Execute();

            foreach (var db in new[] { one, two })
            {
                Assert.Equal(2L, TestDatabase.Run(db, "select count(*) from customers"));
                Assert.Equal(new[] { ScriptExecutionStatus.Succeeded, ScriptExecutionStatus.Succeeded }, Statuses(executor, db));
                // The second script's ResultData holds one result set with column n and one row
                // whose value is the bigint 2.
                var rows = executor.Results.ResultsByDatabase.Single(r => r.Database == db).ChildResults[1].ResultData.Single();
                Assert.Equal("n", rows.Columns.Single());
                Assert.Equal(2L, rows.Rows.Single().Data[0]);
            }
            // Two scripts on two databases succeed: 2 × 2 = 4.
            Assert.Equal(4, executor.Results.TotalSucceeded);
        }

        /// <summary>
        /// Expected results for each mode after the first batch fails on database one.
        /// ContinueExecuting runs the rest of the script, and the next script succeeds. SkipScript
        /// drops the rest of the script but runs the next. StopExecutingDatabase skips the next
        /// script on one, yet database two still runs and fails. StopExecuting skips everything
        /// after the failure.
        /// </summary>
        [Theory]
        [InlineData(ScriptExecuteErrorHandlingType.ContinueExecuting, true, ScriptExecutionStatus.Succeeded, ScriptExecutionStatus.Failed)]
        [InlineData(ScriptExecuteErrorHandlingType.SkipScript, false, ScriptExecutionStatus.Succeeded, ScriptExecutionStatus.Failed)]
        [InlineData(ScriptExecuteErrorHandlingType.StopExecutingDatabase, false, ScriptExecutionStatus.Skipped, ScriptExecutionStatus.Failed)]
        [InlineData(ScriptExecuteErrorHandlingType.StopExecuting, false, ScriptExecutionStatus.Skipped, ScriptExecutionStatus.Skipped)]
        public void AFailingScriptGivesTheStatusesOfTheErrorHandlingMode(ScriptExecuteErrorHandlingType mode,
            bool restOfScriptRuns, ScriptExecutionStatus nextScript, ScriptExecutionStatus secondDatabase)
        {
            DeploymentDatabase one = TestDatabase.Create(), two = TestDatabase.Create();
            // Serial order runs database one before database two, so database two's status follows
            // from what happened on database one.
            GuiOptions.Instance.ScriptExecutionParallel = ScriptExecutionParallelType.Serial;
            var executor = new ScriptExecutor(Databases(one, two),
                Scripts("select 1/0;\nGO\ncreate table after_failure(id int);", "create table next_script(id int);"), mode, false);

            executor.Execute();

            Assert.Equal(new[] { ScriptExecutionStatus.Failed, nextScript }, Statuses(executor, one));
            // The failure's Description carries PostgreSQL's error text.
            Assert.Contains("division by zero", executor.Results.ResultsByDatabase[0].ChildResults[0].Description);
            // after_failure exists on database one only if the rest of the failing script ran,
            // which happens only under ContinueExecuting.
            Assert.Equal(restOfScriptRuns ? 1L : 0L, TestDatabase.Run(one, "select count(*) from pg_tables where tablename = 'after_failure'"));
            Assert.Equal(secondDatabase, Statuses(executor, two)[0]);
        }

        [Fact]
        public void ParseRunsAScriptAsAWholeAndLeavesTheDatabaseUnchanged()
        {
            DeploymentDatabase db = TestDatabase.Create();
            // The true argument is parse mode. The first script is valid; the second has a
            // misspelled first batch followed by two valid batches.
            var executor = new ScriptExecutor(Databases(db), Scripts("create table parsed(id int);\nGO\ninsert into parsed values (1);",
                "creat table broken(id int);\nGO\ncreate table later(id int);\nGO\ninsert into later values (1);"),
                ScriptExecuteErrorHandlingType.ContinueExecuting, true);

            executor.Execute();

            Assert.Equal(new[] { ScriptExecutionStatus.Succeeded, ScriptExecutionStatus.Failed }, Statuses(executor, db));
            // Only the bad batch fails: the batches after it still run.
            string description = executor.Results.ResultsByDatabase[0].ChildResults[1].Description;
            Assert.Contains("syntax error", description);
            // In PostgreSQL, a statement after an error inside the same transaction fails with
            // "current transaction is aborted"; that text is absent here, so the later batches
            // were not run in the failed transaction's state.
            Assert.DoesNotContain("transaction is aborted", description);
            // Neither the valid script's table nor the later batches' table exists afterwards, so
            // parsing changes nothing in the database.
            Assert.Equal(0L, TestDatabase.Run(db, "select count(*) from pg_tables where tablename in ('parsed', 'later')"));
        }

        [Theory]
        [InlineData(ScriptExecutionParallelType.Serial)]
        [InlineData(ScriptExecutionParallelType.Parallel)]
        public void StopCancelsTheRunningScript(ScriptExecutionParallelType parallel)
        {
            DeploymentDatabase one = TestDatabase.Create(), two = TestDatabase.Create();
            GuiOptions.Instance.ScriptExecutionParallel = parallel;
            // Two threads let both databases run at once in parallel mode.
            GuiOptions.Instance.ThreadCount = 2;
            try
            {
                var executor = new ScriptExecutor(Databases(one, two), Scripts("select pg_sleep(10);"),
                    ScriptExecuteErrorHandlingType.ContinueExecuting, false);
                // Execute runs on its own thread so that the test can abort it.
                var worker = new Thread(executor.Execute);
                worker.Start();
                // Stop comes once the script runs on the server: Mono can crash on an abort while connecting.
                while (!Running(one) || (parallel == ScriptExecutionParallelType.Parallel && !Running(two)))
                {
                    Thread.Sleep(20);
                }

                // What the progress window's Stop does.
                worker.Abort();
                // Join waits until the aborted thread has finished unwinding, so the results read
                // below are final.
                worker.Join();

                Assert.Equal(ScriptExecutionStatus.Canceled, Statuses(executor, one)[0]);
                // In parallel mode both databases were running, so both are Canceled. In serial
                // mode database two had not started, so it stays Pending.
                Assert.Equal(parallel == ScriptExecutionParallelType.Parallel ? ScriptExecutionStatus.Canceled : ScriptExecutionStatus.Pending,
                    Statuses(executor, two)[0]);
            }
            finally
            {
                GuiOptions.Instance.ScriptExecutionParallel = ScriptExecutionParallelType.Serial;
            }
        }

        [Fact]
        public void ParallelRunReachesEveryDatabase()
        {
            DeploymentDatabase one = TestDatabase.Create(), two = TestDatabase.Create(), three = TestDatabase.Create();
            GuiOptions.Instance.ScriptExecutionParallel = ScriptExecutionParallelType.Parallel;
            GuiOptions.Instance.ThreadCount = 2;
            // Three databases with two threads means at least one thread handles more than one
            // database.
            GuiOptions.Instance.NewConnectionForEachScript = true;
            try
            {
                var executor = new ScriptExecutor(Databases(one, two, three), Scripts("create table a(id int);", "create table b(id int);"),
                    ScriptExecuteErrorHandlingType.ContinueExecuting, false);

                executor.Execute();

                // Two scripts on three databases: 3 × 2 = 6.
                Assert.Equal(6, executor.Results.TotalSucceeded);
            }
            finally
            {
                GuiOptions.Instance.ScriptExecutionParallel = ScriptExecutionParallelType.Serial;
                GuiOptions.Instance.NewConnectionForEachScript = false;
            }
        }

        [Fact]
        public void ConnectionCheckMarksOnlyTheBadEntries()
        {
            DeploymentDatabase good = TestDatabase.Create();
            // The login is given with a wrong password.
            var wrongPassword = new DeploymentDatabase { ServerName = TestDatabase.Server, DatabaseName = "sales", Login = "propagate", Password = "wrong" };
            // A trusted connection to a database name that does not exist.
            var wrongDatabase = new DeploymentDatabase { ServerName = TestDatabase.Server, DatabaseName = "no_such_database", TrustedConnection = true };

            // CheckConnections returns true here, where two of the three entries fail, and sets
            // ConnectionFailed separately on each entry.
            bool oneFailed = new CheckConnectionHelper(Databases(good, wrongPassword, wrongDatabase)).CheckConnections();

            Assert.True(oneFailed);
            Assert.False(good.ConnectionFailed);
            Assert.True(wrongPassword.ConnectionFailed);
            Assert.True(wrongDatabase.ConnectionFailed);
        }
    }
}
