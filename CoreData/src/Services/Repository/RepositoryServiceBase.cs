/*
 * Holds the single SQLite connection and lock shared by all repositories, and offers static
 * maintenance over every table registered in TableData.
 */
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using System;
using System.Linq;
using Cirrious.CrossCore;
using CoreData.Domains.Contracts;

namespace CoreData.Services.Repository
{
    public class RepositoryServiceBase
    {
        protected static object m_locker = new object();
        protected static ISQLiteConnection m_Connection;

        public RepositoryServiceBase(
            ISQLiteConnectionFactory factory,
            IStorageService storage)
        {
            lock (m_locker)
            {
                try
                {
                    // Only the first construction opens the connection and creates TableData;
                    // later factory and storage arguments are ignored.
                    if (m_Connection == null)
                    {
                        m_Connection = factory.Create(storage.GetDatabaseFile());
                        m_Connection.CreateTable<TableData>();
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }


        public static void ClearDatabase()
        {
            lock (m_locker)
            {
                if (m_Connection == null)
                {
                    return;
                }
                // Drops every registered table and empties the registry. TableData itself remains,
                // and a dropped table comes back only when a repository for it is constructed
                // again.
                var tableData = m_Connection.Table<TableData>().ToList();
                foreach (var table in tableData)
                {
                    var query = String.Format("drop table if exists \"{0}\"", table.TableName);
                    m_Connection.Execute(query);
                }
                m_Connection.DeleteAll<TableData>();
            }
        }

        public static void CleanupDatabase()
        {
            lock (m_locker)
            {
                if (m_Connection == null)
                {
                    return;
                }
                var tableData = m_Connection.Table<TableData>().ToList();

                //delete all entities (in tables) older than configured TableData lifetime
                foreach (var table in tableData)
                {
                    var query = String.Format("delete from \"{0}\" where \"Timestamp\" < ?", table.TableName);
                    // The cutoff is now minus the table's lifetime in seconds; e.g. 86400 deletes
                    // rows stamped more than a day ago. Both maintenance methods return at once if
                    // no repository has opened the connection.
                    var expire_date = DateTime.Now.AddSeconds(-(int)table.Cache_LifeTime);
                    m_Connection.Execute(query, expire_date);
                }
            }
        }




    }
}
