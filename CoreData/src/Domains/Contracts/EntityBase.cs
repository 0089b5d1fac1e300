/*
 * Stored entity base: an auto-increment SQLite key plus a Timestamp set at construction, which the
 * cache-age checks compare against.
 */
using System;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;

namespace CoreData.Domains.Contracts
{
    public abstract class EntityBase
    {
        [PrimaryKey]
        [AutoIncrement]
        public virtual int ID { get; set; }
        public DateTime Timestamp { get; set; }

        public EntityBase()
        {
            Timestamp = DateTime.Now;
        }
    }
}
