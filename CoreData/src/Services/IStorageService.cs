/*
 * Supplies the database file location as a string.
 */
using System;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Platform;

namespace CoreData.Services
{
    public interface IStorageService
    {
        String GetDatabaseFile();
    }
}
