/*
 * Tests the connection to each database in a list and records each outcome on that database's
 * ConnectionFailed flag. InitializeSteps names the steps in list order, and StartWork numbers them
 * from 1 in that same order, so ProgressUpdate must be set before StartWork runs. Each failure
 * shows its error message, and a single summary message follows once every database has been
 * tried. CancelWork only clears a flag, which StartWork checks before each database and after a
 * failure.
 */
using SelsaRen.Common.MsSQL.Db;
using SelsaRen.Common.UI.Controls;
using SelsaRen.Propagate.Properties;
using SelsaRen.Common.UI;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Propagate.Core;
using SelsaRen.Propagate.UI.Forms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SelsaRen.Propagate.UI
{
    internal class ConnectionChecker : IProgressInfo
    {
        private List<DeploymentDatabase> m_dbList;

        private List<string> m_steps;

        /// <summary>
        /// Starts true and is never set back, so a cancelled checker cannot be rerun.
        /// </summary>
        private bool m_isRunning = true;

        public ConnectionChecker(List<DeploymentDatabase> databaseList)
        {
            m_dbList = databaseList;
        }

        public void CancelWork()
        {
            m_isRunning = false;
        }

        public List<string> InitializeSteps()
        {
            m_steps = new List<string>();

            foreach (DeploymentDatabase db in m_dbList)
            {
                //Add database name to database list
                m_steps.Add(db.DatabaseName);
            }

            return m_steps;
        }

        public IProgressUpdate ProgressUpdate { get; set; }

        public bool StartWork()
        {
            bool atLeastOneFailed = false;
            int counter = 1;
            foreach(DeploymentDatabase db in m_dbList)
            {
                if (m_isRunning == false) return false;

                ProgressUpdate.StartStep(counter);

                MsSQLConnection dbConnection = new MsSQLConnection();
                try
                {
                    dbConnection.DatabaseInfo.CopyFrom(db.DatabaseInfo);

                    dbConnection.Connect();
                    db.ConnectionFailed = false;
                }
                catch (Exception ex)
                {
                    if (m_isRunning == false) return false;

                    // A failure raised from the method named here is skipped. The database keeps
                    // its previous ConnectionFailed value and no message is shown, but the finally
                    // block still closes the connection and advances the step number.
                    if (ex.TargetSite.Name == "CheckSupportedSqlServerVersionAzure")
                    {
                        continue;
                    }
                    db.ConnectionFailed = true;
                    atLeastOneFailed = true;
                    
                    MetroMessage.Info(ScriptsForm.Instance, ex.Message);
                }
                finally
                {
                    dbConnection.CloseConnection();
                    counter++;
                }
            }

            if (atLeastOneFailed == true)
            {
                MetroMessage.Message(ScriptsForm.Instance, GuiStrings.ProblemConnectingToDatabases, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                MetroMessage.Message(ScriptsForm.Instance, GuiStrings.SuccesfullConnectingToDatabases, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // True means at least one connection failed; a cancelled run returns false and shows
            // no summary.
            return atLeastOneFailed;
        }
    }
}
