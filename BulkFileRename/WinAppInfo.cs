/*
 * Holds ten strings that describe the running application, each behind a plain get/set property.
 * The ComponentModel attributes on each property give it a display label, an Admin or Technical
 * category, help text and a read-only flag. Nothing here fills the values, so a caller must set
 * each property before the object is shown. ReadOnly(true) only blocks edits through a property
 * display, and code can still assign every property directly.
 */
using System.ComponentModel;

namespace BulkFileRename
{
    /// <summary>
    /// The property grid selects Description first when an instance is shown, so renaming that
    /// property means changing this string too, or no default is selected.
    /// </summary>
    [DefaultProperty("Description")]
    internal class WinAppInfo
    {
        /// <summary>
        /// Each backing field stays null until its property is set, and the getters return it
        /// unchanged.
        /// </summary>
        private string _AssemblyVersion;
        private string _BuildDate;
        private string _Copyright;
        private string _Description;
        private string _FullPath;
        private string _Name;
        private string _ProductName;
        private string _Processor;
        private string _Title;
        private string _Version;

        #region properties

        /// <summary>
        /// Category sorts properties into the Admin and Technical groups in the grid, and
        /// DisplayName sets the label shown in place of the property name.
        /// </summary>
        [Category("Admin")]
        [Description("The title assigned to the project")]
        [DisplayName("Title")]
        [ReadOnly(true)]
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }

        /// <summary>
        /// The order of attributes on a property has no effect, because they are looked up by type,
        /// so they may be listed in any sequence.
        /// </summary>
        [DisplayName("Product Name")]
        [Category("Admin")]
        [ReadOnly(true)]
        [Description("The name assigned to the project")]
        public string ProductName
        {
            get { return _ProductName; }
            set { _ProductName = value; }
        }

        [DisplayName("Assembly Version")]
        [Description("The specific build number.")]
        [ReadOnly(true)]
        [Category("Admin")]
        public string AssemblyVersion
        {
            get { return _AssemblyVersion; }
            set { _AssemblyVersion = value; }
        }

        /// <summary>
        /// An empty description leaves the grid's help pane with no text for this row.
        /// </summary>
        [Description("")]
        [Category("Admin")]
        [ReadOnly(true)]
        [DisplayName("Copyright")]
        public string Copyright
        {
            get { return _Copyright; }
            set { _Copyright = value; }
        }

        /// <summary>
        /// The DefaultProperty string on the class names this property by its code name, which here
        /// matches its DisplayName as well.
        /// </summary>
        [Description("")]
        [Category("Admin")]
        [ReadOnly(true)]
        [DisplayName("Description")]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        /// <summary>
        /// The build date is kept as a string, so no date parsing or formatting is applied and the
        /// text the caller stores is shown as is.
        /// </summary>
        [Description("Date this version was constructed.")]
        [ReadOnly(true)]
        [DisplayName("Build Date")]
        [Category("Technical")]
        public string BuildDate
        {
            get { return _BuildDate; }
            set { _BuildDate = value; }
        }

        /// <summary>
        /// The label differs from the code name, so code that looks a property up by name must use
        /// FullPath, not Application Location.
        /// </summary>
        [Description("The location of the specific executable running.")]
        [Category("Technical")]
        [DisplayName("Application Location")]
        [ReadOnly(true)]
        public string FullPath
        {
            get { return _FullPath; }
            set { _FullPath = value; }
        }

        [Description("The name stored within the executable itself.")]
        [ReadOnly(true)]
        [Category("Technical")]
        [DisplayName("Application Name")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        [Category("Technical")]
        [Description("Targeted operating platform")]
        [ReadOnly(true)]
        [DisplayName("Processor")]
        public string Processor
        {
            get { return _Processor; }
            set { _Processor = value; }
        }

        /// <summary>
        /// Version and AssemblyVersion are separate strings shown in different categories, so
        /// setting one leaves the other unchanged.
        /// </summary>
        [DisplayName("Version")]
        [Description("The file version of the executable.")]
        [ReadOnly(true)]
        [Category("Technical")]
        public string Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        #endregion
    }
}
