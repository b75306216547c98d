/*
 * Tests MyInstaller against the real HKEY_CLASSES_ROOT registry and a fresh temporary folder.
 * xUnit builds a new instance for each test, so the constructor gives every test its own folder
 * and an install context, and Dispose removes both the folder and the registry key afterwards.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using Microsoft.Win32;
using Xunit;

public class MyInstallerTests : IDisposable
{
    private const string SubKeyPath = @"Directory\shell\Bulk_File_Rename";
    private readonly string _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    private readonly MyInstaller _installer = new MyInstaller();

    public MyInstallerTests()
    {
        Directory.CreateDirectory(_folder);
        _installer.Context = new InstallContext();
        // The file need not exist; the checks below show the installer places its log and the
        // command's executable in this folder.
        _installer.Context.Parameters["assemblypath"] = Path.Combine(_folder, "CustomInstallation.dll");
    }

    public void Dispose()
    {
        // Passing false keeps this from throwing when a test has already removed the key.
        Registry.ClassesRoot.DeleteSubKeyTree(SubKeyPath, false);
        Directory.Delete(_folder, true);
    }

    private string LogPath
    {
        get { return Path.Combine(_folder, "Installation.log"); }
    }

    [Fact]
    public void InstallLogsAndRegistersTheFolderCommand()
    {
        Hashtable state = new Hashtable();
        state["marker"] = "kept";
        _installer.Install(state);

        string log = File.ReadAllText(LogPath);
        // Entries of the saved state passed to Install are written to the log.
        Assert.Contains(@"""marker"" = ""kept""", log);
        Assert.Contains(@"reg.exe ADD ""HKEY_CLASSES_ROOT\Directory\shell\Bulk_File_Rename"" /f /v """" /d ""Bulk File Rename""", log);
        Assert.Contains(@"reg.exe ADD ""HKEY_CLASSES_ROOT\Directory\shell\Bulk_File_Rename\command""", log);
        using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(SubKeyPath))
        using (RegistryKey command = Registry.ClassesRoot.OpenSubKey(SubKeyPath + @"\command"))
        {
            Assert.Equal("Bulk File Rename", key.GetValue(""));
            // The command quotes the executable beside the assembly path and passes the clicked
            // folder as "%1".
            Assert.Equal(string.Format(@"""{0}"" ""%1""", Path.Combine(_folder, "BulkFileRename.exe")), command.GetValue(""));
        }

        // A second install must add to the log rather than replace it, so two lines naming the
        // command key are expected.
        _installer.Install(new Hashtable());
        string[] lines = File.ReadAllLines(LogPath);
        Assert.Equal(2, Array.FindAll(lines, line => line.Contains(@"\command""")).Length);
    }

    [Fact]
    public void UninstallRemovesTheKeyAndToleratesItsAbsence()
    {
        _installer.Install(new Hashtable());
        _installer.Uninstall(new Hashtable());
        Assert.Null(Registry.ClassesRoot.OpenSubKey(SubKeyPath));

        // Uninstalling again, with the key already gone, must not throw.
        _installer.Uninstall(new Hashtable());
    }

    [Fact]
    public void RollbackRemovesTheLogAndTheKey()
    {
        _installer.Install(new Hashtable());
        _installer.Rollback(new Hashtable());
        // Rollback removes the log file as well as the registry key.
        Assert.False(File.Exists(LogPath));
        Assert.Null(Registry.ClassesRoot.OpenSubKey(SubKeyPath));
    }
}
