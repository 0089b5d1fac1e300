/*
 * Stores league-table rows. Find_WithChild loads one row through the base Find and then fills its
 * Team from an ITeamRepositoryService resolved through Mvx, using the row's TeamID. FindAll takes
 * m_locker and runs raw SQL that returns the rows in standings order.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Cirrious.MvvmCross.Community.Plugins.Sqlite;

using CoreData.Domains;
using CoreData.Services;
using CoreData.Services.Repository;

using Cynevio.Domains;

using Cirrious.CrossCore;

namespace Cynevio.Services.Repository
{
    /// <summary>
    /// RepositoryService for class: Table
    /// </summary>
    public class TableRepositoryService : RepositoryService<Table>, ITableRepositoryService
    {
        public TableRepositoryService (ISQLiteConnectionFactory factory, IStorageService storage) : base(factory, storage)
        {
        }

        public Table Find_WithChild(int id)
        {
            Table item = base.Find (id);
            
            // The team repository is resolved on every call rather than injected, so an
            // ITeamRepositoryService must be registered with Mvx before this runs.
            item.Team = Mvx.Resolve<ITeamRepositoryService> ().Find (item.TeamID);
            
            return item;
        }

        public List<Table> FindAll()
        {
            lock (m_locker) {
                try {
                    return FindAll_Unsafe ();
                } catch(Exception e) {
                    throw e;
                }
            }
        }                

        public List<Table> FindAll_Unsafe()
        {
            // The order is Points, then goal difference, then Goals, then Counter_Goals, all
            // descending. For example, with 30 points each, 40:20 ranks above 35:15 because the
            // differences tie at 20 and 40 goals beat 35. Table is quoted because TABLE is an SQL
            // keyword.
            var query = @"SELECT * FROM ""Table"" ORDER BY""Points"" DESC,(""Goals"" - ""Counter_Goals"") DESC,""Goals"" DESC,""Counter_Goals"" DESC";
               
            return m_Connection.Query<Table> (query).ToList ();
        }
    }
}
