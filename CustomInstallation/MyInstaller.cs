/*
 * Adds a "Bulk File Rename" entry to the Explorer context menu for folders during setup, and
 * removes it on rollback or uninstall. Install finds the install folder from the "assemblypath"
 * context parameter and appends a timestamp and the saved state to Installation.log there. It then
 * writes the menu label and the launch command. SetRegKey logs through the shared logfile field,
 * so it works only while Install holds that writer open.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Configuration.Install;
using Microsoft.Win32;
using System.IO;

/// <summary>
/// RunInstaller(true) lets installer tooling find and run this class.
/// </summary>
[RunInstaller(true)]
public class MyInstaller : Installer
{
    private const string ASSEMBLYPATH_STATENAME = "assemblypath";
    private System.ComponentModel.Container components;
    private StreamWriter logfile;
    string Key = @"HKEY_CLASSES_ROOT\Directory\shell\Bulk_File_Rename";
    string Key_Cmd = @"HKEY_CLASSES_ROOT\Directory\shell\Bulk_File_Rename\command";
    private string SubKeyPath = @"Directory\shell\Bulk_File_Rename";
    string SetupLogPath = string.Empty;

    public MyInstaller()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
    }

    #endregion
    #region overrides


    public override void Install(IDictionary stateSaver)
    {
        base.Install(stateSaver);
        SetupLogPath = Path.Combine(Path.GetDirectoryName(this.Context.Parameters[ASSEMBLYPATH_STATENAME]), "Installation.log");
        using (logfile = new StreamWriter(SetupLogPath, true))
        {
            logfile.WriteLine(DateTime.Now.ToString("F"));
            logfile.WriteLine("------------------------------------------------------");
            foreach (string key in stateSaver.Keys)
            {
                logfile.WriteLine(string.Format(@"""{0}"" = ""{1}""", key, stateSaver[key]));
            }
            logfile.WriteLine("------------------------------------------------------");
            //REGISTRY
            SetRegKey(Key, string.Empty, @"Bulk File Rename");
            // With the assembly in C:\App, the command value becomes "C:\App\BulkFileRename.exe"
            // "%1", and Explorer puts the clicked folder's path in place of %1.
            SetRegKey(Key_Cmd, string.Empty, string.Format(@"""{0}"" ""%1""", Path.Combine(Path.GetDirectoryName(this.Context.Parameters[ASSEMBLYPATH_STATENAME]), "BulkFileRename.exe")));
            //close log file
            logfile.Close();
        }
    }

    public override void Rollback(IDictionary savedState)
    {
        SetupLogPath = Path.Combine(Path.GetDirectoryName(this.Context.Parameters[ASSEMBLYPATH_STATENAME]), "Installation.log");
        if (File.Exists(SetupLogPath)) File.Delete(SetupLogPath);

        base.Rollback(savedState);

        RegistryKey keyHKCR = Registry.ClassesRoot;
        // OpenSubKey returns null when the key is absent, so the tree is deleted only if it
        // exists; the key opened for this check is closed first.
        keyHKCR = keyHKCR.OpenSubKey(SubKeyPath);
        if (keyHKCR != null)
        {
            keyHKCR.Close();
            Registry.ClassesRoot.DeleteSubKeyTree(SubKeyPath, false);
        }
    }

    public override void Commit(IDictionary savedState)
    {
        base.Commit(savedState);
    }

    public override void Uninstall(System.Collections.IDictionary savedState)
    {
        base.Uninstall(savedState);
        RegistryKey keyHKCR = Registry.ClassesRoot;
        try
        {
            // Without the second argument, DeleteSubKeyTree throws if the key is missing; the
            // empty catch lets uninstall go on.
            keyHKCR.DeleteSubKeyTree(SubKeyPath);
        }
        catch { }
    }
    #endregion overrides
    private void SetRegKey(string key, string valueName, object value)
    {
        string strCommandLine = string.Empty;
        try
        {
            // This reg.exe-style text is only written to the log; Registry.SetValue below does the
            // actual write.
            strCommandLine = string.Format(@"ADD ""{0}"" /f /v ""{1}"" /d ""{2}""",
                key, valueName, value.ToString());
            logfile.WriteLine(string.Format("reg.exe {0}", strCommandLine));

            // An empty value name sets the key's default value, and SetValue creates the key if it
            // is missing.
            Registry.SetValue(key, valueName, value);
        }
        catch (Exception ex)
        {
            // Failures are logged and not rethrown, so Install carries on past them.
            logfile.WriteLine(string.Format(@"-- Error setting registry key {0}", key));
            logfile.WriteLine(ex.ToString());
        }
    }
}
