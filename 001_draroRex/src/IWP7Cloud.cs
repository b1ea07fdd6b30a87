/*
 * Declares a WCF service contract with four operations: registering a phone's channel URI under a
 * Guid, and pushing raw data, a toast title and message, or a tile title, count and image URI.
 */
using System;
using Microsoft.WindowsAzure;
using Microsoft.WindowsAzure.StorageClient;
using Microsoft.WindowsAzure.ServiceRuntime;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;
using System.Data.Services;
using System.Data.Services.Common;

namespace draroRex
{
    [ServiceContract]
    public interface IWP7Cloud
    {
        //Subscribe to Push Notifications
        [OperationContract]
        void SubscribeMyPhone(Guid phoneID, String channelURI);

        [OperationContract]
        void PushRawData(String rawMessage);

        [OperationContract]
        void PushToast(String toastTitle, String toastMessage);

        [OperationContract]
        void PushTileUpdate(String tileTitle, int tileCount, String tileImageURI);
    }
}
