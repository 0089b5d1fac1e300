/*
 * Generic SQLite repository for one entity type, using the connection and lock shared through
 * RepositoryServiceBase. Construction creates the type's table and registers it in TableData with
 * its cache lifetime, which CleanupDatabase later uses. Each operation has a locked public form
 * that delegates to an _Unsafe form. The _Unsafe forms take no lock, which lets one locked call
 * combine several steps, as Clear_And_InsertAll and UpdateOrInsert do.
 */
using System;
using System.Linq;
using Cirrious.CrossCore;
using System.Collections.Generic;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using CoreData.Domains.Contracts;

namespace CoreData.Services.Repository
{
    public abstract class RepositoryService<T> :
        RepositoryServiceBase,
        IRepositoryService<T>
        where T : EntityBase, new()
    {

        /// <summary>
        /// The lifetime recorded for this table in TableData; subclasses may override the
        /// three-month default.
        /// </summary>
        public virtual CacheDuration Cache_LifeTime
        {
            get { return CacheDuration.THREE_MONTH; }
        }


        public RepositoryService(ISQLiteConnectionFactory factory, IStorageService storage) : base(factory, storage) {
            // The lock is static, so construction of any repository type is serialized with every
            // other database access.
            lock (m_locker)
            {
                try
                {
                    m_Connection.CreateTable<T>();
                    var tableName = m_Connection.GetMapping(typeof(T)).TableName;
                    // Registration happens only once per table name; an existing row keeps the
                    // lifetime it was first stored with, even if the override now returns another.
                    var doExist = (m_Connection.Table<TableData>().Where(x => x.TableName == tableName).Count() > 0);
                    if (doExist == false)
                    {
                        var tableData = new TableData();
                        tableData.TableName = tableName;
                        tableData.Cache_LifeTime = Cache_LifeTime;
                        m_Connection.Insert(tableData);
                    }


                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }


        /// <summary>
        /// Locked wrappers like this one only add the shared lock around the _Unsafe call and
        /// rethrow any failure.
        /// </summary>
        public T Find(int id)
        {
            lock (m_locker)
            {
                try
                {
                    return Find_Unsafe(id);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Takes no lock, so call it only while already holding m_locker. Returns null when no row
        /// has the ID.
        /// </summary>
        public T Find_Unsafe(int id)
        {
            return m_Connection.Table<T>()
            .Where(x => x.ID == id)
            .FirstOrDefault();
        }

        public List<T> FindAll()
        {
            lock (m_locker)
            {
                try
                {
                    return FindAll_Unsafe();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        public List<T> FindAll_Unsafe()
        {
            return m_Connection.Table<T>().ToList();
        }

        public void Insert(T entity)
        {
            lock (m_locker)
            {
                try
                {
                    Insert_Unsafe(entity);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        public void Insert_Unsafe(T entity)
        {
            m_Connection.Insert(entity);
        }

        public void InsertAll(List<T> entities)
        {
            lock (m_locker)
            {
                try
                {
                    InsertAll_Unsafe(entities);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        public void InsertAll_Unsafe(List<T> entities)
        {
            m_Connection.InsertAll(entities);
        }

        public void Clear_And_InsertAll(List<T> entities)
        {
            lock (m_locker)
            {
                try
                {
                    Clear_And_InsertAll_Unsafe(entities);
                }
                catch (Exception ex)
                {
                    throw ex;
                }

            }
        }

        /// <summary>
        /// Both steps run under the single lock taken by Clear_And_InsertAll, so no other locked
        /// access sees the empty table in between; an empty list leaves the table empty.
        /// </summary>
        public void Clear_And_InsertAll_Unsafe(List<T> entities)
        {
            Clear_Unsafe();
            InsertAll_Unsafe(entities);
        }

        public void UpdateOrInsert(T entity)
        {
            lock (m_locker)
            {
                try
                {
                    UpdateOrInsert_Unsafe(entity);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Chooses by a lookup on ID: e.g. ID 7 absent inserts, ID 7 present updates the stored
        /// row. Takes no lock, so use UpdateOrInsert when not already holding m_locker.
        /// </summary>
        public void UpdateOrInsert_Unsafe(T entity)
        {
            if (Find_Unsafe(entity.ID) == null)
            {
                Insert_Unsafe(entity);
            }
            else
            {
                Update_Unsafe(entity);
            }
        }

        public void Update(T entity)
        {
            lock (m_locker)
            {
                try
                {
                    Update_Unsafe(entity);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }


        public void Update_Unsafe(T entity)
        {
            m_Connection.Update(entity);
        }

        public void Delete(T entity)
        {
            lock (m_locker)
            {
                try
                {
                    Delete_Unsafe(entity);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        public void Delete_Unsafe(T entity)
        {
            m_Connection.Delete(entity);
        }

        public void Clear()
        {
            lock (m_locker)
            {
                try
                {
                    Clear_Unsafe();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        public void Clear_Unsafe()
        {
            // Removes every row of this type's table but keeps the table and its TableData entry.
            m_Connection.DeleteAll<T>();
        }


        public int Count
        {
            get
            {
                lock (m_locker)
                {
                    try
                    {
                        return Count_Unsafe;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// Counts the rows in SQLite on each read; the value is not cached.
        /// </summary>
        public int Count_Unsafe
        {
            get
            {
                return m_Connection.Table<T>().Count();
            }
        }



    }
}
