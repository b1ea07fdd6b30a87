using System;
using Microsoft.WindowsAzure.StorageClient;

namespace draroRex
{
    public class SimpleMsg : TableServiceEntity
    {
        public SimpleMsg()
        {
        }

        /// <summary>
        /// All messages share one partition; the RowKey starts with the save time, so the table lists them
        /// in the order they were saved.
        /// </summary>
        public SimpleMsg(string msgText)
        {
            PartitionKey = "SimpleMsg";
            RowKey = String.Format("{0:D19}_{1}", DateTime.UtcNow.Ticks, Guid.NewGuid());
            MsgText = msgText;
        }

        public string MsgText { get; set; }
    }
}
