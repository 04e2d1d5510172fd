// Stands in for the installing tool (`installutil /KeyValue=<code> SelvaNo.exe` on Windows), whose Mono
// build passes no parameters: it gives ProjectInstaller the parameters and assemblypath, then calls
// Install and Commit.
using System.Collections;
using System.Configuration.Install;

namespace SelvaNo.Example
{
    static class Program
    {
        static void Main(string[] args)
        {
            ProjectInstaller installer = new ProjectInstaller();
            installer.Context = new InstallContext();
            foreach (string arg in args)
            {
                string[] pair = arg.TrimStart('/').Split(new[] { '=' }, 2);
                installer.Context.Parameters[pair[0]] = pair[1];
            }
            installer.Context.Parameters["assemblypath"] = typeof(ProjectInstaller).Assembly.Location;
            Hashtable state = new Hashtable();
            installer.Install(state);
            installer.Commit(state);
        }
    }
}
