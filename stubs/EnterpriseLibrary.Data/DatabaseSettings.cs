// Part of the stand-in for Microsoft.Practices.EnterpriseLibrary.Data (see Database.cs): the
// dataConfiguration section, of which the Sampling service reads only defaultDatabase.
using System.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.Data.Configuration
{
    public class DatabaseSettings : ConfigurationSection
    {
        [ConfigurationProperty("defaultDatabase")]
        public string DefaultDatabase
        {
            get { return (string)this["defaultDatabase"]; }
        }
    }
}
