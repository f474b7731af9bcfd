/*
 * Rewrites XML .config files in the application's base directory so that service URLs, endpoint
 * addresses, database connection strings, SMTP mail settings and a default-database selector hold
 * values the caller supplies. Most methods load one file into an XmlDocument, find sections by
 * XPath, edit attributes or inner XML in place and write the whole file back. ReadConfigValue and
 * ReadDefaultConnectionString work the other way: they parse the chart service file into public
 * string fields or a return value. The fields node, xmlDoc and nodeservice are shared scratch
 * state, so the UpdateInstance methods must load through loadFromConfig or loadFromConfigSampling
 * before reading xmlDoc. Constructing an instance already rewrites the client config file when
 * that file exists, and a separate pair of methods converts strings to Base64 ciphertext and back
 * using the key and iv fields.
 */
using System;
using System.Text;
using System.Xml;
using System.Collections;
using System.Security.Cryptography;


namespace UpdateConfig
{
    /// <summary>
    /// Paths are built from AppDomain.CurrentDomain.BaseDirectory plus a fixed file name, so edits
    /// land in the files beside the running executable. GetServices is the one exception and loads
    /// a relative name. The methods work on XmlDocument directly rather than through the inherited
    /// reader.
    /// </summary>
    public class UpdateConfigClass : System.Configuration.AppSettingsReader
    {
        /// <summary>
        /// The xml node.
        /// </summary>
        XmlNode node = null;

        //Variables to capture data from the existing config file
        private int _configType;

        /// <summary>
        /// Set to the chart service file name each time loadConfigDoc runs, and empty until then.
        /// </summary>
        public string docName = string.Empty;

        /// <summary>
        /// ReadConfigValue fills this with the Data Source part of the Access connection string,
        /// e.g. "C:\data\rep.mdb" from "Provider=...;Data Source=C:\data\rep.mdb".
        /// </summary>
        public string strThird = string.Empty;

        /// <summary>
        /// ReadConfigValue fills this and the next four fields from the SQL-login entry, using the
        /// positional layout UpdateInstance writes. They keep their previous values when that entry
        /// is absent or parsing throws before reaching them.
        /// </summary>
        public string strSqlServerName = string.Empty;

        public string strSqlDatabase = string.Empty;

        public string strSqlUserId = string.Empty;

        /// <summary>
        /// Holds the password text exactly as it stands in the connection string.
        /// </summary>
        public string strSqlPassword = string.Empty;

        /// <summary>
        /// Set only when the fifth ';' field of the SQL-login string contains '='; otherwise it
        /// keeps its old value.
        /// </summary>
        public string strIntSecurity = string.Empty;

        /// <summary>
        /// This field and the next two come from the integrated-security entry named
        /// Connectionstring, with a lowercase s.
        /// </summary>
        public string strSqlWindowServerName = string.Empty;

        public string strSqlWindowDatabse = string.Empty;

        /// <summary>
        /// Receives the text after '=' in the third field of that entry, e.g. "true".
        /// </summary>
        public string strWindowsIntSecurity = string.Empty;

        /// <summary>
        /// SetClientTestValue and SetAutoServicePortValueToConfigurator each overwrite this with
        /// the applicationSettings node of the configurator file.
        /// </summary>
        XmlNode nodeservice;

        /// <summary>
        /// Shared document that loadFromConfig and loadFromConfigSampling replace. The
        /// UpdateInstance methods and SetServicePath read it after calling them, so the load must
        /// come first.
        /// </summary>
        XmlDocument xmlDoc;

        /// <summary>
        /// Encryption.
        /// </summary>
        byte[] key = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        /// <summary>
        /// Encryption.
        /// </summary>
        byte[] iv = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        /// <summary>
        /// Initializes a new instance of the
        /// UpdateConfigClass class.
        /// </summary>
        public UpdateConfigClass()
        {
            // Runs on every construction. If the client config exists, it is rewritten before the
            // caller can use the instance. A missing settings section makes the constructor throw.
            SetServiceURL();
        }

        /// <summary>
        /// Sets or gets the configuration type.
        /// </summary>
        public int ConfigType
        {
            get
            {
                return this._configType;
            }
            set
            {
                this._configType = value;
            }
        }

        /// <summary>
        /// Sets the service value in Chart Service exe.config file.
        /// </summary>
        /// <param name="ipaddress">IP address of the machine.</param>
        /// <returns>Returns True value on success and false on failure.</returns>
        public bool SetClientValue(String ipaddress)
        {
            // loadConfigDoc loads the chart service file, which is also the file saved at the end
            // of this method.
            XmlDocument xmlConfigDoc = new XmlDocument();
            loadConfigDoc(xmlConfigDoc);

            node = xmlConfigDoc.SelectSingleNode("configuration/appSettings");
            string strFolder = string.Empty;
            // This check sits outside the try, so a missing appSettings section throws instead of
            // returning false.
            if (node == null)
            {
                throw new InvalidOperationException("Appsettings section not found");
            }
            try
            {
                // Every child must be an element with a key attribute. A comment node has null
                // Attributes, and the resulting NullReferenceException is caught, so the method
                // returns false without saving.
                foreach (XmlNode child in node)
                {
                    if (child.Attributes["key"].Value == "ChartInfoURL")
                    {
                        strFolder = "Service";
                        strFolder = "http://" + ipaddress + "/" + strFolder;
                        child.Attributes["value"].Value = strFolder;
                    }
                }
                XmlNode servicenode = xmlConfigDoc.SelectSingleNode("//system.serviceModel");
                if (servicenode == null)
                {
                    throw new InvalidOperationException("Services section not found");
                }
                XmlNode svcnode;
                // The leading // makes XPath search the whole document, not only below
                // servicenode, so the first services element anywhere is taken.
                svcnode = servicenode.SelectSingleNode("//services");
                string svcstrFolder = string.Empty;
                if (svcnode != null)
                {
                    // Every service element gets the same address. A child with no endpoint
                    // element makes child["endpoint"] null, and the method ends with false.
                    foreach (XmlNode child in svcnode)
                    {
                        svcstrFolder = "Service";
                        svcstrFolder = "http://" + ipaddress + "/" + svcstrFolder;
                        child["endpoint"].Attributes["address"].Value = svcstrFolder;
                    }
                }

                // Reached only after all edits succeeded. An exception before this point returns
                // false with the file unwritten.
                saveConfigDoc(xmlConfigDoc, AppDomain.CurrentDomain.BaseDirectory + "FENROTOR FlexReport Chart Service.exe.config");
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool SetClientTestValue(String ipaddress)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(AppDomain.CurrentDomain.BaseDirectory + "FENROTOR FlexReport Service Configurator.exe.config");

            nodeservice = doc.SelectSingleNode("//applicationSettings");
            if (nodeservice == null)
            {
                throw new InvalidOperationException("applicationSettings section not found");
            }

            try
            {
                // The XPath starts with //, so it searches the whole document. Each match is a
                // value element under a setting of the JalroLio.Properties.Settings section.
                var appsettingnode = nodeservice.SelectNodes("//JalroLio.Properties.Settings/setting/value");
                string strFolder = string.Empty;
                if (appsettingnode != null)
                {
                    foreach (XmlNode child in appsettingnode)
                    {
                        // The setting is found by plain text search in the parent's markup, so its
                        // name attribute must appear exactly as in the literal, with double
                        // quotes.
                        if (child.ParentNode.OuterXml.Contains("name=\"FENROTORFlexReportService\""))
                        {
                            // Both branches write the same URL and stop at the first matching
                            // setting, so a later duplicate of that setting keeps its old value.
                            if (child.InnerXml.Contains("FlexReportService/"))
                            {
                                strFolder = "Service";
                                // Assigning InnerXml parses the string as markup. An address
                                // holding '<' or '&' throws, and the method returns false.
                                child.InnerXml = "http://" + ipaddress + "/" + strFolder;
                                break;
                            }
                            else
                            {
                                strFolder = "Service";
                                child.InnerXml = "http://" + ipaddress + "/" + strFolder;
                                break;
                            }
                        }
                    }
                }
                // The file is rewritten even when no setting matched.
                saveConfigDoc(doc, AppDomain.CurrentDomain.BaseDirectory + "FENROTOR FlexReport Service Configurator.exe.config");
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Sets the value in config file.
        /// </summary>
        /// <param name="value">IP address.</param>
        /// <param name="foldername">Folder name.</param>
        /// <returns>Returns true value on success and false value on failure.</returns>
        public bool SetValue(string value, string foldername)
        {
            // Loads the chart service file outside any try, so a missing file or malformed XML
            // throws out of the method.
            XmlDocument xmlConfigDoc = new XmlDocument();
            xmlConfigDoc.Load(AppDomain.CurrentDomain.BaseDirectory + "FENROTOR FlexReport Chart Service.exe.config");

            // Both missing-section checks in this method sit outside a try, so they throw instead
            // of returning false.
            node = xmlConfigDoc.SelectSingleNode("//system.serviceModel");
            if (node == null)
            {
                throw new InvalidOperationException("applicationSettings section not found");
            }

            try
            {
                XmlNode servicenode;
                servicenode = node.SelectSingleNode("//services");
                if (servicenode != null)
                {

                    foreach (XmlNode child in servicenode)
                    {
                        try
                        {
                            // The segment is removed first so it does not appear twice: without
                            // the Replace, the substring after the host would still contain it.
                            if (child["endpoint"].Attributes["address"].Value.Contains("GreyhoundSE/"))
                            {
                                child["endpoint"].Attributes["address"].Value = child["endpoint"].Attributes["address"].Value.Replace("GreyhoundSE/", "");
                                child["endpoint"].Attributes["address"].Value = "http://" + value + "/GreyhoundSE" + child["endpoint"].Attributes["address"].Value.Substring(child["endpoint"].Attributes["address"].Value.IndexOf("/", 7));
                            }
                            else
                            {
                                child["endpoint"].Attributes["address"].Value = "http://" + value + "/GreyhoundSE" + child["endpoint"].Attributes["address"].Value.Substring(child["endpoint"].Attributes["address"].Value.IndexOf("/", 7));
                            }
                        }
                        catch { }
                    }
                }

                // This is the first save. The document stays loaded, so the second save below
                // writes these endpoint edits again together with the behavior edits.
                saveConfigDoc(xmlConfigDoc, AppDomain.CurrentDomain.BaseDirectory + "FENROTOR FlexReport Chart Service.exe.config");
            }
            catch
            {
                return false;
            }

            // Another document-wide search: the first behaviors element anywhere is used.
            node = xmlConfigDoc.SelectSingleNode("//behaviors");
            if (node == null)
            {
                throw new InvalidOperationException("applicationSettings section not found");
            }

            try
            {
                XmlNode behaviorsnode;
                behaviorsnode = node.SelectSingleNode("//serviceBehaviors");
                if (behaviorsnode != null)
                {

                    foreach (XmlNode child in behaviorsnode)
                    {
                        try
                        {
                            if (child["serviceMetadata"].Attributes["httpGetUrl"].Value.Contains("/GreyhoundSE"))
                            {
                                child["serviceMetadata"].Attributes["httpGetUrl"].Value = child["serviceMetadata"].Attributes["httpGetUrl"].Value.Replace("/GreyhoundSE", "");
                                child["serviceMetadata"].Attributes["httpGetUrl"].Value = "http://" + value + "/GreyhoundSE" + child["serviceMetadata"].Attributes["httpGetUrl"].Value.Substring(child["serviceMetadata"].Attributes["httpGetUrl"].Value.IndexOf("/", 7));
                            }
                            else
                            {
                                child["serviceMetadata"].Attributes["httpGetUrl"].Value = "http://" + value + "/GreyhoundSE" + child["serviceMetadata"].Attributes["httpGetUrl"].Value.Substring(child["serviceMetadata"].Attributes["httpGetUrl"].Value.IndexOf("/", 7));
                            }
                        }
                        catch { }
                    }
                }
                // A failure in this save returns false, even though the first save has already
                // written the endpoint edits.
                saveConfigDoc(xmlConfigDoc, AppDomain.CurrentDomain.BaseDirectory + "FENROTOR FlexReport Chart Service.exe.config");                
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Load setting from the config file.
        /// </summary>
        /// <param name="foldername">Folder name.</param>
        /// <returns>Returns handler to the XmlDocument.</returns>
        public XmlDocument loadFromConfig(string foldername)
        {
            // Replaces the shared xmlDoc field, which is how callers such as UpdateInstance
            // actually receive the loaded document.
            xmlDoc = new XmlDocument();
            xmlDoc.Load(AppDomain.CurrentDomain.BaseDirectory + "FENROTOR FlexReport Chart Service.exe.config");
            XmlNode appSettingsNode = xmlDoc.SelectSingleNode("configuration/connectionStrings");

            return xmlDoc;
        }

        /// <summary>
        /// Updates instance values SQL in the node.
        /// </summary>
        /// <param name="username"> User name.</param>
        /// <param name="pwd"> Password.</param>
        /// <param name="servername"> Server name.</param>
        /// <param name="DBName">Database name.</param>
        /// <param name="foldername">Folder name.</param>
        /// <param name="authmode">Authentication mode.</param>
        public void UpdateInstance(string username, string pwd, string servername, string DBName, string foldername, string authmode)
        {
            // This fresh document is replaced straight away inside loadFromConfig.
            xmlDoc = new XmlDocument();
            string strConnection = "";

            // Must run before the InstanceExists check and the lookups, because they read the
            // field it sets. When no ConnectionStringServer entry exists on disk, the
            // ArgumentNullException below is thrown before anything is edited.
            loadFromConfig(foldername);

            //Raise Execption if the Key does not exist
            if (!InstanceExists("ConnectionStringServer", foldername))
                throw new System.ArgumentNullException("name", "<ConnectionStringServer> does not exist in the configuration. Update failed.");
            
            XmlNode appSettingsNode = xmlDoc.SelectSingleNode("configuration/connectionStrings");

            // Only the exact, case-sensitive string "SQL" selects SQL login. Any other value,
            // including null, takes the integrated-security branch.
            if (authmode == "SQL")
            {
                // With servername "db1", DBName "Rep", username "sa" and pwd "x", this yields
                // "server=db1; Initial Catalog=Rep; User ID=sa; Password=x; Integrated
                // Security=false;". ReadConfigValue later splits this layout by position.
                strConnection = "server=" + servername + "; Initial Catalog=" + DBName + "; User ID=" + username + "; Password=" + pwd + "; Integrated Security=false;";

                foreach (XmlNode child in appSettingsNode)
                {
                    // Only the entry named ConnectionStringServer changes. Every child needs a
                    // name attribute, otherwise a NullReferenceException escapes, since there is
                    // no try here.
                    if (child.Attributes["name"].Value == "ConnectionStringServer")
                        child.Attributes["connectionString"].Value = strConnection;
                }
                // Switches the selector read by ReadDefaultConnectionString to the SQL-login
                // entry. A missing dataConfiguration section throws.
                xmlDoc.SelectSingleNode("configuration/dataConfiguration").Attributes["defaultDatabase"].Value = "ConnectionStringServer";
            }

            else
            {
                // The integrated-security string has three fields, e.g. "server=db1; Initial
                // Catalog=Rep; Integrated Security=true;". username and pwd take no part in it.
                strConnection = "server=" + servername + "; Initial Catalog=" + DBName + "; Integrated Security=true;";

                // Writes to the entry named Connectionstring, lowercase s, which is a different
                // key from ConnectionStringServer. The existence check above looked only for the
                // latter.
                for (int i = 0; i < appSettingsNode.ChildNodes.Count; i++)
                {
                    if (appSettingsNode.ChildNodes[i].Attributes["name"].Value == "Connectionstring")
                        appSettingsNode.ChildNodes[i].Attributes["connectionString"].Value = strConnection;
                }
                xmlDoc.SelectSingleNode("configuration/dataConfiguration").Attributes["defaultDatabase"].Value = "Connectionstring";
            }

            // Saved straight through XmlDocument.Save. An exception in any earlier step leaves the
            // file untouched.
            xmlDoc.Save(AppDomain.CurrentDomain.BaseDirectory + "FENROTOR FlexReport Chart Service.exe.config");

        }

        /// <summary>
        /// Load setting from the sampling config file.
        /// </summary>
        /// <param name="foldername">Folder name.</param>
        /// <returns>Returns handler to the XmlDocument.</returns>
        public XmlDocument loadFromConfigSampling(string foldername)
        {
            // Works like loadFromConfig but reads the sampling service file, and it also replaces
            // the shared xmlDoc.
            xmlDoc = new XmlDocument();
            xmlDoc.Load(AppDomain.CurrentDomain.BaseDirectory + "FENROTOR FlexReport Sampling Service.exe.config");

            XmlNode appSettingsNode = xmlDoc.SelectSingleNode("configuration/connectionStrings");

            return xmlDoc;
        }

        /// <summary>
        /// Updates instance sampling values SQL in the node.
        /// </summary>
        /// <param name="username"> User name.</param>
        /// <param name="pwd"> Password.</param>
        /// <param name="servername"> Server name.</param>
        /// <param name="DBName">Database name.</param>
        /// <param name="foldername">Folder name.</param>
        /// <param name="authmode">Authentication mode.</param>
        public void UpdateInstanceSampling(string username, string pwd, string servername, string DBName, string foldername, string authmode)
        {

            xmlDoc = new XmlDocument();
            string strConnection = string.Empty;

            // The existence check that follows reads the chart service file through
            // InstanceExists, not the sampling file loaded here. So the update goes ahead only
            // when the chart service file has a ConnectionStringServer entry.
            loadFromConfigSampling(foldername);

            //Raise Execption if the Key does not exist
            if (!InstanceExists("ConnectionStringServer", foldername))
                throw new System.ArgumentNullException("name", "<ConnectionStringServer> does not exist in the configuration. Update failed.");
            
            XmlNode appSettingsNode = xmlDoc.SelectSingleNode("configuration/connectionStrings");

            if (authmode == "SQL")
            {
                // There is no space after the separators here, e.g. "server=db1;Initial
                // Catalog=Rep;User ID=sa;Password=x; Integrated Security=false;". It still splits
                // into the same fields on ';' and '='.
                strConnection = "server=" + servername + ";Initial Catalog=" + DBName + ";User ID=" + username + ";Password=" + pwd + "; Integrated Security=false;";

                foreach (XmlNode child in appSettingsNode)
                {
                    if (child.Attributes["name"].Value == "ConnectionStringServer")
                        child.Attributes["connectionString"].Value = strConnection;
                }
                xmlDoc.SelectSingleNode("configuration/dataConfiguration").Attributes["defaultDatabase"].Value = "ConnectionStringServer";
            }

            else
            {
                // Same three-field form with this file's spacing, stored in the sampling file's
                // Connectionstring entry.
                strConnection = "server=" + servername + ";Initial Catalog=" + DBName + "; Integrated Security=true;";

                for (int i = 0; i < appSettingsNode.ChildNodes.Count; i++)
                {
                    if (appSettingsNode.ChildNodes[i].Attributes["name"].Value == "Connectionstring")
                        appSettingsNode.ChildNodes[i].Attributes["connectionString"].Value = strConnection;
                    
                }
                xmlDoc.SelectSingleNode("configuration/dataConfiguration").Attributes["defaultDatabase"].Value = "Connectionstring";
            }

            // Writes the sampling file only. An exception before this line leaves it untouched.
            xmlDoc.Save(AppDomain.CurrentDomain.BaseDirectory + "FENROTOR FlexReport Sampling Service.exe.config");

        }

        /// <summary>
        /// Updates instance  values MDB in the node.
        /// </summary>
        /// <param name="mdbPath"> Database name.</param>
        /// <param name="folderName">Folder name.</param>
        public void UpdateInstancemdb(string mdbPath, string folderName)
        {
            xmlDoc = new XmlDocument();
            string strConnection = "";

            // There is no existence check here. If no ConnectionstringAccess entry exists, only
            // the defaultDatabase selector changes.
            loadFromConfig(folderName);

            XmlNode appSettingsNode = xmlDoc.SelectSingleNode("configuration/connectionStrings");

            // mdbPath "C:\data\rep.mdb" gives "Provider=Microsoft.Jet.OLEDB.4.0;Data
            // Source=C:\data\rep.mdb". ReadConfigValue reads the path back as the text after '='
            // in the second ';' field, so the path must contain no ';' or '=' to come back whole.
            strConnection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + mdbPath + "";

            foreach (XmlNode child in appSettingsNode)
            {
                if (child.Attributes["name"].Value == "ConnectionstringAccess")
                    child.Attributes["connectionString"].Value = strConnection;
            }
            // Selects the Access entry as the default even when the loop above found no entry to
            // update.
            xmlDoc.SelectSingleNode("configuration/dataConfiguration").Attributes["defaultDatabase"].Value = "ConnectionstringAccess";

            xmlDoc.Save(AppDomain.CurrentDomain.BaseDirectory + "FENROTOR FlexReport Chart Service.exe.config");

        }

        /// <summary>
        /// Updates instance sampling values MDB in the node.
        /// </summary>
        /// <param name="mdbPath"> Database name.</param>
        /// <param name="folderName">Folder name.</param>
        public void UpdateInstancemdbSampling(string mdbPath, String folderName)
        {

            xmlDoc = new XmlDocument();

            string strConnection = "";

            loadFromConfigSampling(folderName);

            XmlNode appSettingsNode = xmlDoc.SelectSingleNode("configuration/connectionStrings");

            // Same Access string as UpdateInstancemdb, stored in the sampling file's
            // ConnectionstringAccess entry.
            strConnection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + mdbPath + "";

            foreach (XmlNode child in appSettingsNode)
            {
                if (child.Attributes["name"].Value == "ConnectionstringAccess")
                    child.Attributes["connectionString"].Value = strConnection;
            }
            xmlDoc.SelectSingleNode("configuration/dataConfiguration").Attributes["defaultDatabase"].Value = "ConnectionstringAccess";

            xmlDoc.Save(AppDomain.CurrentDomain.BaseDirectory + "FENROTOR FlexReport Sampling Service.exe.config");
        }


        /// <summary>
        /// Decides if the instance exists or not.
        /// </summary>
        /// <param name="strKey">Key value</param>
        /// <param name="foldername">Folder name.</param>
        /// <returns>Returns true value if the instance if exists, else false.</returns>
        public bool InstanceExists(string strKey, string foldername)
        {
            // Loads its own copy of the chart service file, so it sees what is on disk, not
            // unsaved edits held in xmlDoc.
            XmlDocument checkDoc = new XmlDocument();
            checkDoc.Load(AppDomain.CurrentDomain.BaseDirectory + "FENROTOR FlexReport Chart Service.exe.config");
            XmlNode appSettingsNode = checkDoc.SelectSingleNode("configuration/connectionStrings");
            // A missing connectionStrings section leaves appSettingsNode null, and the foreach
            // throws.
            foreach (XmlNode child in appSettingsNode)
            {
                // Uses an ordinal, case-sensitive match, so "Connectionstring" and
                // "ConnectionString" are different keys.
                if (child.Attributes["name"].Value == strKey)
                    return true;
            }

            return false;

        }

        /// <summary>
        /// Gets Services information.
        /// </summary>
        /// <returns>Returns handler to ArrayList.</returns>
        public ArrayList GetServices()
        {
            XmlDocument xmlConfigDoc = new XmlDocument();
            ArrayList arrList = new ArrayList();
            // A relative name, resolved against the process's current directory rather than
            // BaseDirectory like the other files.
            xmlConfigDoc.Load("Services.Xml");

            node = xmlConfigDoc.SelectSingleNode("//Services");

            if (node == null)
            {
                throw new InvalidOperationException("Services section not found");
            }
            try
            {
                // Collects each child's name attribute in document order. If a child lacks one, or
                // is a comment, the names gathered up to that point are returned.
                foreach (XmlNode child in node)
                {
                    arrList.Add(child.Attributes["name"].Value);
                }
                return arrList;
            }
            catch
            {
                return arrList;
            }
        }
        
       /// <summary>
       /// Read the values from the config file.
       /// </summary>
       /// <param name="mdbPath">Path for the mdb file.</param>
        public void ReadConfigValue(string mdbPath)
        {
            XmlDocument doc = new XmlDocument();
            // Parses the chart service file. The node field is overwritten on the next line.
            loadConfigDoc(doc);

            node = doc.SelectSingleNode("configuration/connectionStrings");

            string strValue = string.Empty;
            string sqlValue = string.Empty;
            string checkValue = string.Empty;
            string winConnValue = string.Empty;
            string winstrValue = string.Empty;

            if (node == null)
            {
                throw new InvalidOperationException("connectionStrings section not found");
            }
            try
            {
                // Entries are recognised by exact name, and all others are skipped. Any exception,
                // such as a field missing from a connection string, ends the loop silently: fields
                // already assigned keep their new values and the rest keep their earlier ones.
                foreach (XmlNode child in node)
                {
                    if (child.Attributes["name"].Value == "ConnectionstringAccess")
                    {
                        // Takes the text after '=' in the second field, so "Provider=P;Data
                        // Source=C:\a.mdb" gives "C:\a.mdb".
                        string[] textSplit = child.Attributes["connectionString"].Value.Split(';');
                        string[] secondSplit = textSplit[1].ToString().Split('=');
                        strThird = secondSplit[1].ToString();

                    }
                    else if (child.Attributes["name"].Value == "ConnectionStringServer")
                    {

                        // Positional parse of the layout UpdateInstance writes. For "server=db1;
                        // Initial Catalog=Rep; User ID=sa; Password=x; Integrated Security=false;"
                        // the fields give "db1", "Rep", "sa", "x" and then "false". Leading spaces
                        // sit before '=', so they fall into the discarded key half.
                        string[] textAllSplit = child.Attributes["connectionString"].Value.Split(';');
                        string[] serverValueSplit = textAllSplit[0].ToString().Split('=');
                        strSqlServerName = serverValueSplit[1].ToString();
                        string[] sqlDatabaseSplit = textAllSplit[1].ToString().Split('=');
                        strSqlDatabase = sqlDatabaseSplit[1].ToString();
                        string[] sqlUserIdSplit = textAllSplit[2].ToString().Split('=');
                        strSqlUserId = sqlUserIdSplit[1].ToString();
                        string[] sqlPasswordSplit = textAllSplit[3].ToString().Split('=');
                        strSqlPassword = sqlPasswordSplit[1].ToString();
                        string chkSqlPasswordSplit = textAllSplit[4].ToString();
                        string[] strlastSet = chkSqlPasswordSplit.ToString().Split('=');
                        // Guards the fifth field: without '=', strlastSet has one element and
                        // indexing [1] would throw. In that case strIntSecurity keeps its old
                        // value.
                        if (Convert.ToBoolean((chkSqlPasswordSplit.ToString()).Contains("=")))
                        {
                            strIntSecurity = strlastSet[1].ToString();

                        }
                    }
                    else if (child.Attributes["name"].Value == "Connectionstring")
                    {
                        // The three-field form "server=db1; Initial Catalog=Rep; Integrated
                        // Security=true;" gives "db1", "Rep" and "true". A value containing a
                        // further '=' is cut off at it.
                        string[] textAllSplit = child.Attributes["connectionString"].Value.Split(';');
                        string[] serverValueSplit = textAllSplit[0].ToString().Split('=');
                        strSqlWindowServerName = serverValueSplit[1].ToString();
                        string[] sqlDatabaseSplit = textAllSplit[1].ToString().Split('=');
                        strSqlWindowDatabse = sqlDatabaseSplit[1].ToString();
                        string[] sqlUserIdSplit = textAllSplit[2].ToString().Split('=');
                        strWindowsIntSecurity = sqlUserIdSplit[1].ToString();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Read the values from the default connection database name.
        /// </summary>
        /// <returns>
        /// Value.
        /// </returns>
        public string ReadDefaultConnectionString()
        {
            string connectionStringName = String.Empty;
            XmlDocument doc = new XmlDocument();
            loadConfigDoc(doc);

            XmlNode Node = doc.SelectSingleNode("configuration/dataConfiguration");

            if (Node == null)
            {
                throw new InvalidOperationException("connectionStrings section not found");
            }
            try
            {

                // Returns the selector only when it is one of the three names the UpdateInstance
                // methods write. Any other value, or a missing defaultDatabase attribute (whose
                // NullReferenceException is swallowed), yields an empty string.
                if (Node.Attributes["defaultDatabase"].Value == "ConnectionstringAccess")
                {
                    connectionStringName = Node.Attributes["defaultDatabase"].Value.ToString();
                }
                else if (Node.Attributes["defaultDatabase"].Value == "ConnectionStringServer")
                {
                    connectionStringName = Node.Attributes["defaultDatabase"].Value.ToString();
                }
                else if (Node.Attributes["defaultDatabase"].Value == "Connectionstring")
                {
                    connectionStringName = Node.Attributes["defaultDatabase"].Value.ToString();
                }
            }
            catch
            {
            }
            return connectionStringName;
        }

        /// <summary>
        /// Set the Service path.
        /// </summary>
        /// <param name="FolderName"> Name of the folder.</param>
        public void SetServicePath(string FolderName)
        {
            xmlDoc = new XmlDocument();
            string path = string.Empty;
            XmlDocument xmlConfigDoc = new XmlDocument();
            // Loads the chart service file into xmlDoc. The next line selects a node that is not
            // edited, and the document is then saved back to the same path, so the visible effect
            // is re-serialising that file.
            loadFromConfig(FolderName);

            XmlNode appSettingsNode=xmlDoc.SelectSingleNode("configuration/userSettings/log4net/appender/file");
            xmlDoc.Save(AppDomain.CurrentDomain.BaseDirectory + "FENROTOR FlexReport Chart Service.exe.config");

        }

        #region PrivateMembers

        /// <summary>
        /// Loads the selected config file. If the ConfigType for the class is AppConfig, 
        /// then it will load the app config file of the executing assembly
        /// </summary>
        /// <param name="cfgDoc">XmlDoc Object model of the config file.</param>
        /// <returns>Returns handler to XmlDocument.</returns>
        private System.Xml.XmlDocument loadConfigDoc(XmlDocument cfgDoc)
        {
            // load the config file
            docName = "FENROTOR FlexReport Chart Service.exe.config";
            // Loads into the caller's document and returns that same instance, so callers can
            // ignore the return value. The file loaded does not depend on ConfigType.
            cfgDoc.Load(AppDomain.CurrentDomain.BaseDirectory + docName);
            return cfgDoc;
        }

        /// <summary>
        /// Saves the selected config file based on the config type for the class.
        /// </summary>
        /// <param name="cfgDoc">XmlDoc Object model of the config file.</param>
        /// <param name="cfgDocPath">The path of the config file.</param>
        public void saveConfigDoc(XmlDocument cfgDoc, string cfgDocPath)
        {
                try
                {
                    // Opening XmlTextWriter on a path creates or overwrites the file, and a null
                    // encoding writes UTF-8. Indented formatting puts each element on its own
                    // line.
                    System.Xml.XmlTextWriter xtw =
                    new System.Xml.XmlTextWriter(cfgDocPath, null);
                    xtw.Formatting = System.Xml.Formatting.Indented;
                    cfgDoc.WriteTo(xtw);
                    xtw.Flush();
                    xtw.Close();
                }
                catch
                {
                    // Rethrows with the original stack. Most callers wrap the call in a try and
                    // turn the exception into false, while SetServiceURL lets it reach the
                    // constructor.
                    throw;

                }
            
        }
        #endregion

        #region PublicMembers

        /// <summary>
        /// Sets service port value for Chart Service and Configurator.
        /// </summary>
        /// <param name="ipaddress"> Value for IP Address.</param>
        /// <param name="FlexServiceIP"> Value for Flex Service IP Address.</param>
        /// <returns> Returns value True if success else false.</returns>
        public bool SetAutoServicePortValue(string ipaddress, string FlexServiceIP)
        {

            //// For Auto Chart Service
            try
            {
                XmlDocument doc = new XmlDocument();

                // Everything, including the load and the missing-section checks, is inside the
                // try, so any failure returns false instead of throwing.
                doc.Load(AppDomain.CurrentDomain.BaseDirectory + "FENROTOR FlexReport Auto Chart Service.exe.config");
                node = doc.SelectSingleNode("configuration/appSettings");
                string strFolder = string.Empty;
                if (node == null)
                {
                    throw new InvalidOperationException("Appsettings section not found");
                }
                foreach (XmlNode child in node)
                {
                    if (child.Attributes["key"].Value == "ServiceURL")
                    {
                        strFolder = "AutoChartService";
                        strFolder = "http://" + ipaddress + "/" + strFolder;
                        child.Attributes["value"].Value = strFolder;
                    }
                }
                XmlNode servicenode = doc.SelectSingleNode("//system.serviceModel");
                if (servicenode == null)
                {
                    throw new InvalidOperationException("Services section not found");
                }
                
                //// Service Node Configuration.
                XmlNode svcnode;
                // Document-wide XPath: every child of the first services element gets the same
                // endpoint address.
                svcnode = servicenode.SelectSingleNode("//services");
                string svcstrFolder = string.Empty;

                //// Sets for Auto Chart Service Configuration.
                if (svcnode != null)
                {
                    foreach (XmlNode child in svcnode)
                    {
                        svcstrFolder = "AutoChartService";
                        svcstrFolder = "http://" + ipaddress + "/" + svcstrFolder;
                        child["endpoint"].Attributes["address"].Value = svcstrFolder;
                    }
                }

                //// Client Node Configuration.
                svcnode = null;
                // The client endpoints take FlexServiceIP and the Service path, whereas the lines
                // above used ipaddress. Each child of client must carry an address attribute.
                svcnode = servicenode.SelectSingleNode("//client");

                svcstrFolder = string.Empty;
                //// Sets for Flex Chart Service Configuration.
                if (svcnode != null)
                {
                    foreach (XmlNode child in svcnode)
                    {
                        svcstrFolder = "Service";
                        svcstrFolder = "http://" + FlexServiceIP + "/" + svcstrFolder;
                        child.Attributes["address"].Value = svcstrFolder;
                    }
                }


                //// Application Settings Configuration.
                XmlNodeList nodeAppSettings;
                nodeAppSettings = null;

                nodeAppSettings = doc.SelectNodes("//applicationSettings/FENROTOR_Auto_Chart_Service.Properties.Settings/setting/value");

                strFolder = string.Empty;
                if (nodeAppSettings != null)
                {
                    foreach (XmlNode child in nodeAppSettings)
                    {
                        if (child.ParentNode.OuterXml.Contains("name=\"FENROTOR_Auto_Chart_Service_localhost_MyService\""))
                        {
                            if (child.InnerXml.Contains("FlexReportService/"))
                            {
                                strFolder = "AutoChartService";
                                child.InnerXml = "http://" + FlexServiceIP + "/" + strFolder;
                                break;
                            }
                            else
                            {
                                strFolder = "AutoChartService";
                                child.InnerXml = "http://" + FlexServiceIP + "/" + strFolder;
                                break;
                            }
                        }
                    }
                }

                // One save covers all four edits, so a failure anywhere before it leaves the file
                // unwritten.
                saveConfigDoc(doc, AppDomain.CurrentDomain.BaseDirectory + "FENROTOR FlexReport Auto Chart Service.exe.config");
                return true;

            }

            catch
            {
                return false;
            }


        }

        /// <summary>
        /// Sets service port value for Chart Service and Configurator.
        /// </summary>
        /// <param name="ipaddress">IP Address.</param>
        /// <returns> Returns true if success else returns false.</returns>
        public bool SetAutoServicePortValueToConfigurator(string ipaddress)
        {
            //// For Service Configurator
            XmlDocument doc = new XmlDocument();
            // The load and the applicationSettings check sit outside the try, so those failures
            // throw while later ones return false.
            doc.Load(AppDomain.CurrentDomain.BaseDirectory + "FENROTOR FlexReport Service Configurator.exe.config");

            nodeservice = doc.SelectSingleNode("//applicationSettings");
            if (nodeservice == null)
            {
                throw new InvalidOperationException("applicationSettings section not found");
            }

            try
            {
                var appsettingnode = nodeservice.SelectNodes("//JalroLio.Properties.Settings/setting/value");
                string strFolder = string.Empty;
                if (appsettingnode != null)
                {
                    foreach (XmlNode child in appsettingnode)
                    {
                        if (child.ParentNode.OuterXml.Contains("name=\"FENROTORAutoChartService\""))
                        {
                            if (child.InnerXml.Contains("AutoChartGenerateService/"))
                            {
                                strFolder = "AutoChartService";
                                child.InnerXml = "http://" + ipaddress + "/" + strFolder;
                                break;
                            }
                            else
                            {
                                strFolder = "AutoChartService";
                                child.InnerXml = "http://" + ipaddress + "/" + strFolder;
                                break;
                            }
                        }
                    }
                }
                saveConfigDoc(doc, AppDomain.CurrentDomain.BaseDirectory + "FENROTOR FlexReport Service Configurator.exe.config");
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Sets service URL value for Chart Service and Configurator.
        /// </summary>
        private void SetServiceURL()
        {
            //// Check the file is exist
            if (!System.IO.File.Exists(System.AppDomain.CurrentDomain.BaseDirectory + "FENROTOR FlexReportClient.exe.config"))
                return;

            XmlDocument doc = new XmlDocument();
            doc.Load(AppDomain.CurrentDomain.BaseDirectory + "FENROTOR FlexReportClient.exe.config");

            if (doc != null)
            {
                // Assumes the settings section exists. If it does not, appsettingnode is null and
                // the next assignment throws out of the constructor.
                XmlNode appsettingnode = doc.SelectSingleNode("//applicationSettings//JalroLio.Properties.Settings");
                // Replaces the whole section content with exactly two settings holding fixed
                // localhost URLs. Any other settings, or values stored there earlier, are
                // discarded each time an instance is created.
                appsettingnode.InnerXml = " <setting name=\"FENROTORAutoChartService\" serializeAs=\"String\"> <value>http://localhost:2001/AutoChartService</value></setting> <setting name=\"FENROTORFlexReportService\" serializeAs=\"String\"> <value>http://localhost:2000/Service</value> </setting>";
                {
                    // Outside any try, so a write failure propagates to whoever constructed the
                    // instance.
                    saveConfigDoc(doc, AppDomain.CurrentDomain.BaseDirectory + "FENROTOR FlexReportClient.exe.config");
                }
            }
        }

        /// <summary>
        /// Sets the auto service mail setting.
        /// </summary>
        /// <param name="strmailPort"> Value for mail port.</param>
        /// <param name="strMailHost"> Value for mail host.</param>
        /// <param name="strMailUserName"> Value for mail user name.</param>
        /// <param name="strMailPwd"> Value for mail password.</param>
        /// <param name="strDefaultCredential"> Value for default credential.</param>
        /// <param name="strMailFrom"> Value for email from.</param>
        /// <param name="strEnabelSSl"> Value for enable SSL</param>
        /// <param name="strMailTo"> Value for email to.</param>
        /// <returns> Returns True if success else False.</returns> 
        public bool SetAutoServiceMailSetting(string strmailPort, string strMailHost, string strMailUserName, string strMailPwd, string strDefaultCredential, string strMailFrom, string strEnabelSSl, string strMailTo)
        {

            //// For Auto Chart Service
            try
            {
                XmlDocument doc = new XmlDocument();

                doc.Load(AppDomain.CurrentDomain.BaseDirectory + "FENROTOR FlexReport Auto Chart Service.exe.config");

                // When the mailSettings section is absent, a skeleton
                // system.net/mailSettings/smtp/network with empty attributes is built, so the
                // assignments below have attributes to write to.
                node = doc.SelectSingleNode("configuration/system.net/mailSettings");
                
                if (node == null)
                {
                    node = doc.SelectSingleNode("configuration");

                    XmlNode systemNetNode = doc.CreateNode(XmlNodeType.Element, "system.net", null);
                    XmlNode mailSettingsNode = doc.CreateNode(XmlNodeType.Element, "mailSettings", null);
                    XmlNode smtpNode = doc.CreateNode(XmlNodeType.Element, "smtp", null);

                    XmlAttribute smttpattributefrom = doc.CreateAttribute("from");
                    smttpattributefrom.Value = "";
                    smtpNode.Attributes.Append(smttpattributefrom);


                    XmlNode networkNode = doc.CreateNode(XmlNodeType.Element, "network", null);

                    XmlAttribute networkHost = doc.CreateAttribute("host");
                    networkHost.Value = "";
                    networkNode.Attributes.Append(networkHost);

                    XmlAttribute networkPort = doc.CreateAttribute("port");
                    networkPort.Value = "";
                    networkNode.Attributes.Append(networkPort);

                    XmlAttribute networkUserName = doc.CreateAttribute("userName");
                    networkUserName.Value = "";
                    networkNode.Attributes.Append(networkUserName);

                    XmlAttribute networkPassword = doc.CreateAttribute("password");
                    networkPassword.Value = "";
                    networkNode.Attributes.Append(networkPassword);

                    XmlAttribute networkDefaultCredentials = doc.CreateAttribute("defaultCredentials");
                    networkDefaultCredentials.Value = "";
                    networkNode.Attributes.Append(networkDefaultCredentials);
                    
                    XmlAttribute networkenableSsl = doc.CreateAttribute("enableSsl");
                    networkenableSsl.Value = "";
                    networkNode.Attributes.Append(networkenableSsl);

                    smtpNode.AppendChild(networkNode);
                    
                    mailSettingsNode.AppendChild(smtpNode);

                    systemNetNode.AppendChild(mailSettingsNode);

                    // The new section is appended as the last child of configuration.
                    node.AppendChild(systemNetNode);

                    // The skeleton is saved at once. If a later step fails and the method returns
                    // false, the file keeps the empty attributes.
                    saveConfigDoc(doc, AppDomain.CurrentDomain.BaseDirectory + "FENROTOR FlexReport Auto Chart Service.exe.config");

                    // Re-selecting reaches the new section through the document, giving the same
                    // mailSettings element for both the existing and the newly built case.
                    node = doc.SelectSingleNode("configuration/system.net/mailSettings");
                }

                // Only the first child of mailSettings (expected to be smtp) and its first child
                // (expected to be network) are written, and both breaks stop after one item. If
                // the first child is a comment or lacks one of these attributes, a
                // NullReferenceException makes the method return false.
                foreach (XmlNode child in node)
                {
                    child.Attributes["from"].Value = strMailFrom;
                    foreach (XmlNode child1 in child)
                    {
                        child1.Attributes["host"].Value = strMailHost;
                        child1.Attributes["port"].Value = strmailPort;
                        child1.Attributes["userName"].Value = strMailUserName;
                        child1.Attributes["password"].Value = strMailPwd;
                        child1.Attributes["defaultCredentials"].Value = strDefaultCredential;
                        child1.Attributes["enableSsl"].Value = strEnabelSSl;
                        break;
                    }
                    break;
                }

                // A missing appSettings section leaves mailTo null, so the loop throws and the
                // method returns false.
                XmlNode mailTo = doc.SelectSingleNode("configuration/appSettings");
                foreach (var child in mailTo.ChildNodes)
                {
                    // Every appSettings child needs a key attribute. All entries keyed EmailTo
                    // receive strMailTo.
                    if (((XmlNode)child).Attributes["key"].Value.ToString() == "EmailTo")
                    {
                        ((XmlNode)child).Attributes["value"].Value = strMailTo;
                    }
                }

                // The second save writes the supplied strings exactly as given, replacing whatever
                // the skeleton or the file held.
                saveConfigDoc(doc, AppDomain.CurrentDomain.BaseDirectory + "FENROTOR FlexReport Auto Chart Service.exe.config");
                return true;

            }

            catch
            {
                return false;
            }
        }
        #endregion

        #region Encryption


        /// <summary>
        /// Encrypt the data.
        /// </summary>
        /// <param name="plainText">Normal text.</param>
        /// <returns>Returns the encrypted data with base64 format.</returns>
        public String Encrypt(String plainText)
        {
             try
             {
                 // RijndaelManaged keeps its default 128-bit block, CBC mode and PKCS7 padding.
                 // The 32-byte key field makes this a 256-bit key, and the 16-byte iv matches one
                 // block.
                 var rijndaelManaged = new RijndaelManaged();
                 var cryptoTransform = rijndaelManaged.CreateEncryptor(key, iv);
                 // Encoding.Unicode is UTF-16 little-endian, two bytes per character. "abc"
                 // becomes 6 bytes, padding fills one 16-byte block, and Base64 of 16 bytes is 24
                 // characters.
                 byte[] toEncryptedArray = Encoding.Unicode.GetBytes(plainText);
                 return Convert.ToBase64String(cryptoTransform.TransformFinalBlock(toEncryptedArray, 0, toEncryptedArray.Length));
             }
             catch
             {
                 // Any failure, such as a null plainText, yields an empty string. Encrypt("")
                 // still produces a 24-character result, so an empty return always means failure.
                 return "";
             }
        }

        
         /// <summary>
        /// Decrypt the text.
        /// </summary>
        /// <param name="encryptedText">Encrypted text.</param>
        /// <returns>Returns the decrypted text from the encrypted text.</returns>
        public String Decrypt(String encryptedText)
        {
            try
            {

                var rijndaelManaged = new RijndaelManaged();
                // Decryption needs the same key, iv, padding and text encoding that Encrypt uses.
                var cryptoTransform = rijndaelManaged.CreateDecryptor(key, iv);
                // Malformed Base64 throws FormatException, and a wrong key or damaged data usually
                // fails the padding check. Both cases end in the empty string.
                byte[] fromEncrytpedArray = Convert.FromBase64String(encryptedText);
                return Encoding.Unicode.GetString(cryptoTransform.TransformFinalBlock(fromEncrytpedArray, 0, fromEncrytpedArray.Length));
            }
            catch
            {
                // An empty return is ambiguous here, because decrypting the ciphertext of an empty
                // string also gives "".
                return "";
            }
        }

        #endregion
    }
}

/// <summary>
/// Declared outside the namespace, so it belongs to the global namespace. Its numbers are explicit
/// and stay fixed if the members are reordered.
/// </summary>
public enum ConfigFileType
{
    WebConfig = 0,
    AppConfig = 1,
}
