// Stands in for Berkeley DB's .NET API, which no package registry serves; keeps the records in the database file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace BerkeleyDB
{
    public enum CreatePolicy { IF_NEEDED }

    public class CacheInfo
    {
        public CacheInfo(uint gbytes, uint bytes, int ncaches)
        {
        }
    }

    public class BTreeDatabaseConfig
    {
        public CreatePolicy Creation;
        public uint PageSize;
        public CacheInfo CacheSize;
    }

    public class DatabaseEntry
    {
        public byte[] Data;

        public DatabaseEntry(byte[] data)
        {
            Data = data;
        }
    }

    public class BTreeDatabase
    {
        string file;
        Dictionary<string, byte[]> records = new Dictionary<string, byte[]>();

        /// <summary>
        /// Config is ignored here; Berkeley DB applies its page size, cache size and creation
        /// policy.
        /// </summary>
        public static BTreeDatabase Open(string file, BTreeDatabaseConfig config)
        {
            var database = new BTreeDatabase { file = file };
            if (File.Exists(file))
                database.records = JsonSerializer.Deserialize<Dictionary<string, byte[]>>(File.ReadAllText(file));
            return database;
        }

        public void Put(DatabaseEntry key, DatabaseEntry data)
        {
            records[Convert.ToBase64String(key.Data)] = data.Data;
        }

        public KeyValuePair<DatabaseEntry, DatabaseEntry> Get(DatabaseEntry key)
        {
            // A missing key throws KeyNotFoundException, not Berkeley DB's NotFoundException.
            return new KeyValuePair<DatabaseEntry, DatabaseEntry>(key, new DatabaseEntry(records[Convert.ToBase64String(key.Data)]));
        }

        public void Close()
        {
            File.WriteAllText(file, JsonSerializer.Serialize(records));
        }
    }
}
