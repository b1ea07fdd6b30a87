using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Routing;
using System.Data.Services;
using System.ServiceModel;
using System.ServiceModel.Activation;
using Microsoft.WindowsAzure;
using System.Data.Services.Common;
using Microsoft.WindowsAzure.ServiceRuntime;

namespace draroRex
{
    public class Global : System.Web.HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            CloudStorageAccount.SetConfigurationSettingPublisher(configSettingPublisher);
        }

        /// <summary>
        /// Empty handlers are kept as the places for application and session lifetime code.
        /// </summary>
        protected void Application_End(object sender, EventArgs e)
        {
            //  Code that runs on application shutdown
        }

        protected void Application_Error(object sender, EventArgs e)
        {
            // Code that runs when an unhandled error occurs
        }

        protected void Session_Start(object sender, EventArgs e)
        {
            // Code that runs when a new session is started
        }

        protected void Session_End(object sender, EventArgs e)
        {
            // Code that runs when a session ends. 
            // Note: The Session_End event is raised only when the sessionstate mode
            // is set to InProc in the Web.config file. If session mode is set to StateServer 
            // or SQLServer, the event is not raised.
        }
        /// <summary>
        /// Hands each named setting's value from the role configuration to the setter it is given.
        /// </summary>
        private static Action<string, Func<string, bool>> configSettingPublisher = (configName, configSetter) =>
             {
                 // The setter's bool result is ignored here.
                 configSetter(RoleEnvironment.GetConfigurationSettingValue(configName));
             };
    }
}
