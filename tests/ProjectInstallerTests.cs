using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Xml;
using SelvaNo;
using Xunit;

namespace Tests
{
    public class ProjectInstallerTests
    {
        // Does what the installing tool does: parameters and assemblypath, then Install and Commit.
        private static ProjectInstaller InstallAndCommit(string folder)
        {
            var installer = new ProjectInstaller();
            installer.Context = new InstallContext();
            installer.Context.Parameters["KeyValue"] = "ACME01";
            installer.Context.Parameters["assemblypath"] = Path.Combine(folder, "SelvaNo.exe");
            var state = new Hashtable();
            installer.Install(state);
            installer.Commit(state);
            return installer;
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
            File.WriteAllText(configFile, "<configuration><appSettings><add key=\"CompanyCode\" value=\"\" /><add key=\"Other\" value=\"kept\" /></appSettings></configuration>");

            InstallAndCommit(folder);

            var doc = new XmlDocument();
            doc.Load(configFile);
            Assert.Equal("ACME01", doc.SelectSingleNode("/configuration/appSettings/add[@key='CompanyCode']/@value").Value);
            Assert.Equal("kept", doc.SelectSingleNode("/configuration/appSettings/add[@key='Other']/@value").Value);
            string log = Path.Combine(Path.GetDirectoryName(typeof(ProjectInstaller).Assembly.Location), "Log.txt");
            Assert.Contains(configFile, File.ReadAllText(log));
        }

        [Fact]
        public void CommitWithoutConfigFileRollsBackWithoutThrowing()
        {
            string folder = NewFolder();

            InstallAndCommit(folder);

            Assert.Empty(Directory.GetFileSystemEntries(folder));
        }

        [Fact]
        public void InstallRegistersTheServiceThatStarts()
        {
            ProjectInstaller installer = InstallAndCommit(NewFolder());

            ServiceProcessInstaller process = installer.Installers.OfType<ServiceProcessInstaller>().Single();
            ServiceInstaller service = installer.Installers.OfType<ServiceInstaller>().Single();
            Assert.Equal(2, installer.Installers.Count);
            Assert.Equal(ServiceAccount.LocalSystem, process.Account);
            Assert.Equal("SelvaNo", service.ServiceName);
            Assert.Equal(ServiceStartMode.Automatic, service.StartType);
            Assert.True(service.DelayedAutoStart);
            Assert.Equal(new SelvaNoService().ServiceName, service.ServiceName);
        }
    }
}
