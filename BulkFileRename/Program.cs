/*
 * Reads details of an assembly into a WinAppInfo and shows them in a window filled by a
 * PropertyGrid. Main passes the running assembly to GetAppInfo, which is internal so that tests
 * can call it with any assembly.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace BulkFileRename
{
    internal static class Program
    {
        /// <summary>
        /// Shows the details of the running executable in a read-only property grid.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            WinAppInfo info = GetAppInfo(Assembly.GetExecutingAssembly());
            Form form = new Form();
            form.Text = info.Title;
            PropertyGrid grid = new PropertyGrid();
            grid.Dock = DockStyle.Fill;
            grid.SelectedObject = info;
            form.Controls.Add(grid);
            // Blocks until the form is closed.
            Application.Run(form);
        }

        /// <summary>
        /// Fills a WinAppInfo from the attributes, name and file of the given assembly.
        /// </summary>
        internal static WinAppInfo GetAppInfo(Assembly assembly)
        {
            AssemblyName name = assembly.GetName();
            WinAppInfo info = new WinAppInfo();
            info.Title = assembly.GetCustomAttribute<AssemblyTitleAttribute>().Title;
            info.ProductName = assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
            info.AssemblyVersion = name.Version.ToString();
            info.Copyright = assembly.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright;
            info.Description = assembly.GetCustomAttribute<AssemblyDescriptionAttribute>().Description;
            // The build date is the file's last write time, formatted for the current culture.
            info.BuildDate = File.GetLastWriteTime(assembly.Location).ToString();
            info.FullPath = assembly.Location;
            info.Name = name.Name;
            info.Processor = name.ProcessorArchitecture.ToString();
            // Unlike AssemblyVersion above, this is the file version read from the file itself.
            info.Version = FileVersionInfo.GetVersionInfo(assembly.Location).FileVersion;
            return info;
        }
    }
}
