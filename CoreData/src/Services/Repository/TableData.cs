/*
 * Registry row naming an entity table and its cache lifetime, read by database clear and cleanup.
 */
using System;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using CoreData.Domains.Contracts;

namespace CoreData.Services.Repository
{
    class TableData
    {
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }

        public String TableName { get; set; }

        public CacheDuration Cache_LifeTime { get; set; }
    }
}
