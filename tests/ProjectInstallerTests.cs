using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using System.Xml;
using SelvaNo;
using Xunit;

namespace Tests
{
    public class ProjectInstallerTests
    {
        // Gives the parameters and assemblypath that the installing tool gives.
        private static ProjectInstaller NewInstaller(string folder)
        {
            var installer = new ProjectInstaller();
            installer.Context = new InstallContext();
            installer.Context.Parameters["KeyValue"] = "ACME01";
            // The config file is looked for beside this path, as SelvaNo.exe.config.
            installer.Context.Parameters["assemblypath"] = Path.Combine(folder, "SelvaNo.exe");
            return installer;
        }

        // Then does what the installing tool does: Install and Commit.
        private static void InstallAndCommit(string folder)
        {
            ProjectInstaller installer = NewInstaller(folder);
            // Install and Commit share one state dictionary, as the installing tool passes it.
            var state = new Hashtable();
            installer.Install(state);
            installer.Commit(state);
        }

        private static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        }

        [Fact]
        public void CommitWritesKeyValueIntoCompanyCode()
        {
            string folder = NewFolder();
            string configFile = Path.Combine(folder, "SelvaNo.exe.config");
            // The Other entry proves that only CompanyCode is rewritten.
            File.WriteAllText(configFile, "<configuration><appSettings><add key=\"CompanyCode\" value=\"\" /><add key=\"Other\" value=\"kept\" /></appSettings></configuration>");

            InstallAndCommit(folder);

            var doc = new XmlDocument();
            doc.Load(configFile);
            Assert.Equal("ACME01", doc.SelectSingleNode("/configuration/appSettings/add[@key='CompanyCode']/@value").Value);
            Assert.Equal("kept", doc.SelectSingleNode("/configuration/appSettings/add[@key='Other']/@value").Value);
            // The log goes beside the installer assembly, not the target folder, and names the
            // config file it changed.
            string log = Path.Combine(Path.GetDirectoryName(typeof(ProjectInstaller).Assembly.Location), "Log.txt");
            Assert.Contains(configFile, File.ReadAllText(log));
        }

        [Fact]
        public void CommitWithoutConfigFileRollsBackAndThrows()
        {
            string folder = NewFolder();

            Assert.Throws<FileNotFoundException>(() => InstallAndCommit(folder));

            // The failure must leave the new folder empty.
            Assert.Empty(Directory.GetFileSystemEntries(folder));
        }

        [Fact]
        public void AfterInstallWritesCompanyCodeBeforeStartingTheService()
        {
            string folder = NewFolder();
            string configFile = Path.Combine(folder, "SelvaNo.exe.config");
            File.WriteAllText(configFile, "<configuration><appSettings><add key=\"CompanyCode\" value=\"\" /></appSettings></configuration>");
            // Reached by reflection because the method is not public.
            MethodInfo afterInstall = typeof(ProjectInstaller).GetMethod("OnAfterInstall", BindingFlags.Instance | BindingFlags.NonPublic);

            // Starting the service throws here, with no service manager; the code is written by then.
            Assert.Throws<TargetInvocationException>(() => afterInstall.Invoke(NewInstaller(folder), new object[] { new Hashtable() }));

            // The raw text is checked because the write happens before the start fails.
            Assert.Contains("value=\"ACME01\"", File.ReadAllText(configFile));
        }

        [Fact]
        public void InstallRegistersTheServiceThatStarts()
        {
            var installer = new ProjectInstaller();

            ServiceProcessInstaller process = installer.Installers.OfType<ServiceProcessInstaller>().Single();
            ServiceInstaller service = installer.Installers.OfType<ServiceInstaller>().Single();
            // Exactly two installers: one sets the process account, the other registers the
            // service.
            Assert.Equal(2, installer.Installers.Count);
            Assert.Equal(ServiceAccount.LocalSystem, process.Account);
            Assert.Equal("SelvaNo", service.ServiceName);
            Assert.Equal(ServiceStartMode.Automatic, service.StartType);
            Assert.True(service.DelayedAutoStart);
            // The registered name must equal the name the service sets for itself.
            Assert.Equal(new SelvaNoService().ServiceName, service.ServiceName);
        }
    }
}
