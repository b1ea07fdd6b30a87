// Stand-in for the table part of Microsoft.WindowsAzure.StorageClient (Windows Azure SDK 1.x): entities are
// written and read through Azure.Data.Tables, their public properties mapped by name.
using System;
using System.Collections.Generic;
using System.Linq;
using Azure.Data.Tables;

namespace Microsoft.WindowsAzure.StorageClient
{
    public abstract class TableServiceEntity
    {
        public string PartitionKey { get; set; }
        public string RowKey { get; set; }
        public DateTime Timestamp { get; set; }
    }

    public class CloudTableClient
    {
        readonly TableServiceClient serviceClient;

        internal CloudTableClient(TableServiceClient serviceClient)
        {
            this.serviceClient = serviceClient;
        }

        /// <summary>
        /// In this stub the method returns nothing, unlike the SDK's, which returns whether it
        /// created the table.
        /// </summary>
        public void CreateTableIfNotExist(string tableName)
        {
            serviceClient.CreateTableIfNotExists(tableName);
        }

        public TableServiceContext GetDataServiceContext()
        {
            return new TableServiceContext(serviceClient);
        }
    }

    public class TableServiceContext
    {
        static readonly string[] systemProperties = { "PartitionKey", "RowKey", "Timestamp" };
        readonly TableServiceClient serviceClient;
        readonly List<KeyValuePair<string, TableServiceEntity>> added = new List<KeyValuePair<string, TableServiceEntity>>();

        internal TableServiceContext(TableServiceClient serviceClient)
        {
            this.serviceClient = serviceClient;
        }

        public void AddObject(string entitySetName, object entity)
        {
            added.Add(new KeyValuePair<string, TableServiceEntity>(entitySetName, (TableServiceEntity)entity));
        }

        /// <summary>
        /// Inserts the added entities; Azure.Data.Tables retries a failed request by its own policy.
        /// </summary>
        public void SaveChangesWithRetries()
        {
            foreach (var pending in added)
            {
                var entity = new TableEntity(pending.Value.PartitionKey, pending.Value.RowKey);
                foreach (var property in Properties(pending.Value.GetType()))
                    entity[property.Name] = property.GetValue(pending.Value);
                serviceClient.GetTableClient(pending.Key).AddEntity(entity);
            }
            added.Clear();
        }

        /// <summary>
        /// Each enumeration reads every entity of the table, and LINQ operators on the result run
        /// in memory, unlike the SDK, which sends the query's filter to the table service.
        /// </summary>
        public IQueryable<T> CreateQuery<T>(string entitySetName) where T : TableServiceEntity, new()
        {
            return Query<T>(serviceClient.GetTableClient(entitySetName)).AsQueryable();
        }

        static IEnumerable<T> Query<T>(TableClient table) where T : TableServiceEntity, new()
        {
            foreach (TableEntity entity in table.Query<TableEntity>())
            {
                var item = new T { PartitionKey = entity.PartitionKey, RowKey = entity.RowKey, Timestamp = entity.Timestamp.Value.UtcDateTime };
                foreach (var property in Properties(typeof(T)).Where(p => entity.ContainsKey(p.Name)))
                    property.SetValue(item, entity[property.Name]);
                yield return item;
            }
        }

        static IEnumerable<System.Reflection.PropertyInfo> Properties(Type type)
        {
            return type.GetProperties().Where(p => p.CanRead && p.CanWrite && !systemProperties.Contains(p.Name));
        }
    }

    public static class TableServiceExtensionMethods
    {
        /// <summary>
        /// The query already follows continuation tokens page by page, so it serves as the table service query.
        /// </summary>
        public static IEnumerable<T> AsTableServiceQuery<T>(this IQueryable<T> query)
        {
            return query;
        }
    }
}
