namespace CustomInstallation
{
    using System.ComponentModel;
    using System.Configuration.Install;

    /// <summary>
    /// Shares its name with the global MyInstaller but lives in CustomInstallation and has no
    /// RunInstaller attribute, so it only defines disposal of its components.
    /// </summary>
    internal class MyInstaller : System.Configuration.Install.Installer
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }

}
