/*
 * Checks whether a provider name and connection string reach a database with the expected tables
 * and key generation. RunTest builds a new object factory and connection, then runs TestTables
 * over the descriptors added beforehand through AddTableDescriptor, and then TestSequences.
 * Message holds the reason whenever the result is false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using Tracer = Concevis.Diagnostics.CTrace;

using Concevis.Data.Common;

namespace EVSARA.UIHelpers
{
    public class DbTest
    {
        protected CDbObjectFactory m_DbObjectFactory;
        protected DbConnection m_DbConnection;
        protected String m_sMessage = "";
        /// <summary>
        /// Filled through AddTableDescriptor before RunTest. With an empty list TestTables succeeds
        /// without touching the database.
        /// </summary>
        protected List<TableDescriptor> m_TableDescriptorList = new List<TableDescriptor>();

        public DbTest()
        {
        }

        public void AddTableDescriptor(TableDescriptor tableDescriptor)
        {
            m_TableDescriptorList.Add(tableDescriptor);
        }

        public String Message
        {
            get { return m_sMessage; }
        }

        /// <summary>
        /// Here bResult means failure, and the method returns its negation. Table check passes and
        /// key query succeeds: true with an empty Message. Either check fails: false with the
        /// not-an-EVSARA3-database text. Factory initialisation fails: false with the
        /// connection-test text plus the factory's last error. Each call resets Message and
        /// replaces the factory.
        /// </summary>
        public virtual Boolean RunTest(String sProviderName, String sConnectionString)
        {
            bool bResult = false;
            m_sMessage = string.Empty;

            m_DbObjectFactory = new CDbObjectFactory();

            if (m_DbObjectFactory.Initialize(sProviderName, sConnectionString))
            {
                m_DbConnection = m_DbObjectFactory.CreateConnection();
                if (TestTables())
                {
                    if (!TestSequences())
                        bResult = true;
                }
                else
                    bResult = true;

                if (bResult)
                    m_sMessage = Properties.Resources.IDS_NOT_EVSARA3_DATABASE;
            }
            else
            {
                bResult = true;
                m_sMessage = Properties.Resources.IDS_TEST_CONNECTION + " ";
                m_sMessage += String.Format(Properties.Resources.IDS_ERROR + ": {0}\n", m_DbObjectFactory.LastErrorMessage);
            }

            return !bResult;
        }

        /// <summary>
        /// Selects each descriptor's key column from its table and loads only the schema, so no
        /// rows are read. A failing table does not stop the loop: its m_bTestOk keeps its previous
        /// value and the overall result becomes false.
        /// </summary>
        private bool TestTables()
        {
            bool bError = false;
            foreach (TableDescriptor tableDescriptor in m_TableDescriptorList)
            {
                try
                {
                    DataTable dataTable = new DataTable(tableDescriptor.m_sTableName);

                    DbCommand dbCommand = m_DbObjectFactory.CreateCommand("SELECT " + tableDescriptor.m_sKeyName + " FROM " + tableDescriptor.m_sTableName);
                    DbDataAdapter dbDataAdapter = m_DbObjectFactory.CreateDataAdapter(dbCommand);

                    dbCommand.Connection.Open();
                    dbDataAdapter.FillSchema(dataTable, SchemaType.Source);
                    dbCommand.Connection.Close();

                    tableDescriptor.m_bTestOk = true;
                }
                catch
                {
                    bError = true;
                }
            }

            return !bError;
        }

        /// <summary>
        /// Asks CDbKey for a new key with a dummy Int32 key element. Any exception counts as
        /// failure.
        /// </summary>
        private bool TestSequences()
        {
            bool bResult = false;
            try
            {
                CDbKey dbKey = new CDbKey();
                dbKey.AddKeyElement("dummy_id", Type.GetType("System.Int32"));

                bResult = dbKey.QueryNewKey("dummy", m_DbObjectFactory);
            }
            catch
            {
                bResult = false;
            }
            return bResult;
        }
    }
}
