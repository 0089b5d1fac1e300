/*
 * Adds page-by-page reads to the SQLite-backed repository: Paginate takes the shared lock and
 * delegates to Paginate_Unsafe, which skips offset rows and takes up to limit; for example limit
 * 20, offset 40 yields rows 41 to 60.
 */
using System;
using System.Linq;
using Cirrious.CrossCore;
using System.Collections.Generic;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using CoreData.Domains.Contracts;

namespace CoreData.Services.Repository
{
    public class PaginableRepositoryService<T> :
        RepositoryService<T>, IPaginableRepositoryService<T>
        where T : EntityBase, new()
    {


        public PaginableRepositoryService(ISQLiteConnectionFactory factory, IStorageService storage) : base(factory, storage) {

        }


        public virtual List<T> Paginate(int limit, int offset)
        {
            // Holding m_locker serializes this read with any other code locking the same object,
            // so Paginate_Unsafe should only run while it is held.
            lock (m_locker)
            {
                try
                {
                    return Paginate_Unsafe(limit, offset);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        private List<T> Paginate_Unsafe(int limit, int offset)
        {
            // No ordering is given, so page contents follow SQLite's row order; offset beyond the
            // end gives an empty list.
            return m_Connection.Table<T>().Skip(offset).Take(limit).ToList();
        }



    }
}
