/*
 * Checks that GetAppInfo, given the application's own assembly, fills WinAppInfo from its
 * attributes and file.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using BulkFileRename;
using Xunit;

public class WinAppInfoTests
{
    [Fact]
    public void GetAppInfoFillsTheDetailsOfTheExecutable()
    {
        Assembly assembly = typeof(WinAppInfo).Assembly;
        WinAppInfo info = Program.GetAppInfo(assembly);

        Assert.Equal("Bulk File Rename", info.Title);
        Assert.Equal("Bulk File Rename", info.ProductName);
        Assert.Equal("Renames the files of a folder in bulk.", info.Description);
        Assert.Equal("BulkFileRename", info.Name);
        Assert.Equal(assembly.Location, info.FullPath);
        Assert.Equal("1.0.0.0", info.Version);
        // Version is the file version, not AssemblyVersion.
        Assert.Equal(FileVersionInfo.GetVersionInfo(assembly.Location).FileVersion, info.Version);

        PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(info);
        // Distinct display names keep the two rows in the property grid apart.
        Assert.NotEqual(properties["FullPath"].DisplayName, properties["Name"].DisplayName);
    }
}
