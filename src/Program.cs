/*
 * Opens or creates a Berkeley DB B-tree file, stores the text under integer key 1, then reads it
 * back and prints it.
 */
using BerkeleyDB;
using System;
using System.Text;

namespace BDBDemo
{
    class Program
    {
        static void Main(string[] args)
        {
            var bTreeDatabaseConfig = new BTreeDatabaseConfig();
            bTreeDatabaseConfig.Creation = CreatePolicy.IF_NEEDED;//如果没有则创建
            bTreeDatabaseConfig.PageSize = 512;//页大小512Byte
            // One cache region of 0 GB plus 65536 bytes.
            bTreeDatabaseConfig.CacheSize = new CacheInfo(0, 65536, 1);

            var database = BTreeDatabase.Open("demo.db", bTreeDatabaseConfig);

            var value = "HelloWorld";

            // The key is the 4-byte int in machine byte order.
            var keyEntry = new DatabaseEntry(BitConverter.GetBytes(1));
            var dataEntry = new DatabaseEntry(Encoding.ASCII.GetBytes(value));

            database.Put(keyEntry, dataEntry);//写

            Console.WriteLine("写入成功");

            var resultEntry = database.Get(keyEntry);//读

            Console.WriteLine("读取写入");

            // Decoded as ASCII to match how it was written.
            Console.WriteLine(Encoding.ASCII.GetString(resultEntry.Value.Data));

            database.Close();
        }
    }
}
