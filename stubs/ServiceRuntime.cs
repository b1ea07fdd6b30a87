// Stand-in for Microsoft.WindowsAzure.ServiceRuntime (Windows Azure SDK 1.x) and the role host: settings come
// from ServiceConfiguration.cscfg in the web root, and the web role's entry point is started before the
// application, as the role host would start it.
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Compilation;
using System.Xml.Linq;
using Microsoft.WindowsAzure.ServiceRuntime;

[assembly: PreApplicationStartMethod(typeof(RoleHost), "StartRole")]

namespace Microsoft.WindowsAzure.ServiceRuntime
{
    public abstract class RoleEntryPoint
    {
        public virtual bool OnStart()
        {
            return true;
        }
    }

    public static class RoleEnvironment
    {
        public static string GetConfigurationSettingValue(string configurationSettingName)
        {
            var configuration = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServiceConfiguration.cscfg"));
            return configuration.Descendants().First(e => e.Name.LocalName == "Setting" && (string)e.Attribute("name") == configurationSettingName).Attribute("value").Value;
        }
    }

    /// <summary>
    /// Stands in for the role host, which starts each RoleEntryPoint of the role's assemblies.
    /// </summary>
    public static class RoleHost
    {
        public static void StartRole()
        {
            string runtime = typeof(RoleEntryPoint).Assembly.GetName().Name;
            foreach (var role in BuildManager.GetReferencedAssemblies().Cast<System.Reflection.Assembly>()
                .Where(a => a.GetReferencedAssemblies().Any(r => r.Name == runtime))
                .SelectMany(a => a.GetTypes()).Where(t => t.IsSubclassOf(typeof(RoleEntryPoint)) && !t.IsAbstract))
            {
                if (!((RoleEntryPoint)Activator.CreateInstance(role)).OnStart())
                    throw new InvalidOperationException(role.FullName + ".OnStart did not start the role.");
            }
        }
    }
}
