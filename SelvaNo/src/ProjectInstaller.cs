using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration.Install;
using System.ServiceProcess;
using System.Text;
using System.Configuration;
using System.Xml;

namespace SelvaNo
{
    [System.ComponentModel.RunInstaller(true)]
    public partial class ProjectInstaller : System.Configuration.Install.Installer
    {
        private static string COMPANYCODE;
        #region Constructors
        LogWriter obj = new LogWriter();

        public ProjectInstaller()
        {
            InitializeComponent();
        }
        #endregion
        #region Methods


        // Override the 'Install' method to notify the service. 
        // This occurs before the OnAfterInstall() event.
        public override void Install(IDictionary stateSaver)
        {


            base.Install(stateSaver);
        }
        // This event occurs before the Commit method.  
        // This is the last place where you can access 
        // the state of the uninstalled service.
        protected override void OnAfterInstall(IDictionary savedState)
        {
            base.OnAfterInstall(savedState);

            // The name comes from the ServiceInstaller field, set to "SelvaNo" in
            // InitializeComponent. Starting after base.OnAfterInstall means the service is already
            // registered; the company code is written first, so the service starts with it.
            AddConfigurationFileDetails();
            using (ServiceController sc = new ServiceController(SelvaNo.ServiceName))
            {
                sc.Start();
            }

        }




        // Override the Commit method to write the installer parameters
        // into the configuration file of the service.
        public override void Commit(IDictionary savedState)
        {
            // This runs after OnAfterInstall, which has already written the company code and
            // started the service; it is written again here.
            base.Commit(savedState);
            try
            {
                AddConfigurationFileDetails();
            }
            catch (System.Exception)
            {
                // base.Rollback is called with the saved state, then the exception is rethrown so
                // the failed commit is reported.
                base.Rollback(savedState);
                throw;
            }
        }

        // Override the 'Rollback' method to notify the service. 
        public override void Rollback(IDictionary savedState)
        {
            base.Rollback(savedState);


        }

        // Override the 'Uninstall' method to notify the service. 
        // This occurs before the service is actually uninstalled.
        public override void Uninstall(IDictionary savedState)
        {

            base.Uninstall(savedState);
        }

        private void ShowParameters()
        {
            var sb = new StringBuilder();

            if (Context.Parameters.Count > 0)
            {
                foreach (string key in Context.Parameters.Keys)
                {
                    sb.AppendFormat("String={0} Value= {1}\n", key, Context.Parameters[key]);
                }
            }
        }


        private void AddConfigurationFileDetails()
        {
            try
            {
                // Parameters come from the installer context; a missing "KeyValue" gives null.
                COMPANYCODE = Context.Parameters["KeyValue"];
                obj.LogWrite(COMPANYCODE);
                // The install framework sets assemblypath to this assembly's path, e.g.
                // C:\svc\SelvaNo.exe gives C:\svc\SelvaNo.exe.config.
                string configFile = Context.Parameters["assemblypath"] + ".config";
                obj.LogWrite(configFile);
                /*************For Config File***********/
                XmlDocument doc = new XmlDocument();
                doc.Load(configFile);
                //  Get whole configuration tag 
                XmlNode confignode = null;
                // Only top-level nodes are checked; if several match, the last one wins. The
                // appSettings search below works the same way.
                foreach (XmlNode outernode in doc.ChildNodes)
                {
                    if (outernode.Name == "configuration")
                    {
                        confignode = outernode;
                    }
                }
                // Without a configuration element the file is left unsaved.
                if (confignode != null)
                {
                    XmlNode appsettingnode = null;
                    // Get appSettings tag 
                    foreach (XmlNode innernode in confignode.ChildNodes)
                    {
                        if (innernode.Name == "appSettings")
                        {
                            appsettingnode = innernode;
                        }
                    }
                    if (appsettingnode != null)
                    {
                        // Search appsetting node for tag <add key="CompanyCode" value=" " />
                        foreach (XmlNode configsettingnode in appsettingnode.ChildNodes)
                        {
                            // Non-element children such as comments have no attributes.
                            if (configsettingnode.Attributes != null)
                            {
                                //// Get the value tag and set the given value
                                XmlAttribute valueAttrib = configsettingnode.Attributes["value"];
                                if (configsettingnode.Attributes["key"] != null)
                                {
                                    string attrib = configsettingnode.Attributes["key"].Value;
                                    // The key match is exact and case-sensitive; every matching
                                    // entry is overwritten.
                                    if (attrib == "CompanyCode")
                                    {
                                        valueAttrib.Value = COMPANYCODE;
                                    }

                                }
                            }
                        }
                    }
                    // Save the XML file 
                    doc.Save(configFile);
                }
            }
            catch
            {
                // The rethrow keeps the stack trace, and Commit catches it.
                throw;
            }
        }

        #endregion
    }
}
