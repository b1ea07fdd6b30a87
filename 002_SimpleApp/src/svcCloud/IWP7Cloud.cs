namespace SimpleApp.svcCloud {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="svcCloud.IWP7Cloud")]
    public interface IWP7Cloud {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWP7Cloud/SubscribeMyPhone", ReplyAction="http://tempuri.org/IWP7Cloud/SubscribeMyPhoneResponse")]
        System.IAsyncResult BeginSubscribeMyPhone(System.Guid phoneID, string channelURI, System.AsyncCallback callback, object asyncState);
        
        void EndSubscribeMyPhone(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWP7Cloud/PushRawData", ReplyAction="http://tempuri.org/IWP7Cloud/PushRawDataResponse")]
        System.IAsyncResult BeginPushRawData(string rawMessage, System.AsyncCallback callback, object asyncState);
        
        void EndPushRawData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWP7Cloud/PushToast", ReplyAction="http://tempuri.org/IWP7Cloud/PushToastResponse")]
        System.IAsyncResult BeginPushToast(string toastTitle, string toastMessage, System.AsyncCallback callback, object asyncState);
        
        void EndPushToast(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWP7Cloud/PushTileUpdate", ReplyAction="http://tempuri.org/IWP7Cloud/PushTileUpdateResponse")]
        System.IAsyncResult BeginPushTileUpdate(string tileTitle, int tileCount, string tileImageURI, System.AsyncCallback callback, object asyncState);
        
        void EndPushTileUpdate(System.IAsyncResult result);
    }
}
