// Stand-in for CloudStorageAccount of the Windows Azure SDK 1.x: the account is the connection string that
// the configuration setting publisher gives, and its tables are served through Azure.Data.Tables.
using System;
using Azure.Core.Pipeline;
using Azure.Data.Tables;
using Microsoft.WindowsAzure.StorageClient;

namespace Microsoft.WindowsAzure
{
    public class CloudStorageAccount
    {
        static Action<string, Func<string, bool>> settingPublisher;
        readonly string connectionString;

        CloudStorageAccount(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public static void SetConfigurationSettingPublisher(Action<string, Func<string, bool>> configurationSettingPublisher)
        {
            settingPublisher = configurationSettingPublisher;
        }

        public static CloudStorageAccount FromConfigurationSetting(string settingName)
        {
            if (settingPublisher == null)
                throw new InvalidOperationException("SetConfigurationSettingPublisher needs to be called before FromConfigurationSetting can be used.");
            string value = null;
            settingPublisher(settingName, setting => { value = setting; return true; });
            return new CloudStorageAccount(value);
        }

        /// <summary>
        /// Requests go through HttpClient: under Mono, the default HttpWebRequest transport now and then aborts
        /// a request that the table service has already carried out, and its retry of an insert then fails.
        /// </summary>
        public CloudTableClient CreateCloudTableClient()
        {
            return new CloudTableClient(new TableServiceClient(connectionString, new TableClientOptions { Transport = HttpClientTransport.Shared }));
        }
    }
}
