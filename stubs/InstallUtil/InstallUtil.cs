// A plain stand-in for the host's part of InstallUtil.exe, so that the installers of an assembly
// can be run here: Mono's installutil gives them no Context and no "assemblypath".
// Usage: InstallUtil [/u] ASSEMBLY
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using System.Reflection;

internal static class InstallUtil
{
    private static int Main(string[] args)
    {
        bool uninstall = args.Length == 2 && args[0] == "/u";
        if (args.Length != (uninstall ? 2 : 1))
        {
            Console.Error.WriteLine("Usage: InstallUtil [/u] ASSEMBLY");
            return 2;
        }
        string assemblyPath = Path.GetFullPath(args[args.Length - 1]);
        Assembly assembly = Assembly.LoadFrom(assemblyPath);
        foreach (Type type in assembly.GetExportedTypes())
        {
            RunInstallerAttribute runInstaller = (RunInstallerAttribute)Attribute.GetCustomAttribute(type, typeof(RunInstallerAttribute));
            if (!typeof(Installer).IsAssignableFrom(type) || runInstaller == null || !runInstaller.RunInstaller)
            {
                continue;
            }
            Installer installer = (Installer)Activator.CreateInstance(type);
            installer.Context = new InstallContext();
            installer.Context.Parameters["assemblypath"] = assemblyPath;
            IDictionary state = new Hashtable();
            // InstallUtil.exe passes Uninstall the state it saved at install, where this stub
            // passes an empty table.
            if (uninstall)
            {
                installer.Uninstall(state);
                Console.WriteLine("Uninstalled {0}", type.FullName);
                continue;
            }
            try
            {
                installer.Install(state);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Install of {0} failed, rolling back: {1}", type.FullName, ex.Message);
                installer.Rollback(state);
                return 1;
            }
            // InstallUtil.exe commits only after every installer has installed, where this stub
            // commits each installer alone.
            installer.Commit(state);
            Console.WriteLine("Installed {0}", type.FullName);
        }
        return 0;
    }
}
