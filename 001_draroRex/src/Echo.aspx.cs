/*
 * Stores a non-empty Msg query value as a new SimpleMsg table row, then writes all stored messages
 * back, HTML-encoded, one per line; without Msg it writes a usage hint. Each helper builds its own
 * table client from the DataConnectionString setting.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.WindowsAzure;
using Microsoft.WindowsAzure.StorageClient;

namespace draroRex
{
    public partial class Echo : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(Request.QueryString["Msg"]))
            {
                SaveMessages(Request.QueryString["Msg"]);
                // Called after the save, which creates the table, so the query finds it and
                // includes the new message.
                EchoMessages();
            }
            else Response.Write("Say Something...echo.aspx?Msg='Hello World'");
        }

        void EchoMessages()
        {
            var tableStorage = CloudStorageAccount.FromConfigurationSetting("DataConnectionString").CreateCloudTableClient();

            foreach (SimpleMsg msg in tableStorage.GetDataServiceContext().CreateQuery<SimpleMsg>("SimpleMsg").AsTableServiceQuery())
            {
                Response.Write(HttpUtility.HtmlEncode(msg.MsgText) + "<br />");
            }

        }

        void SaveMessages(string msgText)
        {
            var tableStorage = CloudStorageAccount.FromConfigurationSetting("DataConnectionString").CreateCloudTableClient();
            // Ensures the first insert works on a new storage account.
            tableStorage.CreateTableIfNotExist("SimpleMsg");

            var context = tableStorage.GetDataServiceContext();
            context.AddObject("SimpleMsg", new SimpleMsg(msgText));
            context.SaveChangesWithRetries();
        }
    }
}
