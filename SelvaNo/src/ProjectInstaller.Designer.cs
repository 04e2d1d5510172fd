namespace SelvaNo
{
    partial class ProjectInstaller
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.SelvanoProcessInstaller = new System.ServiceProcess.ServiceProcessInstaller();
            this.SelvaNo = new System.ServiceProcess.ServiceInstaller();

            // 
            // SelvanoProcessInstaller
            // 
            this.SelvanoProcessInstaller.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
            this.SelvanoProcessInstaller.Password = null;
            this.SelvanoProcessInstaller.Username = null;
            // 
            // SelvaNo
            // 
            this.SelvaNo.DelayedAutoStart = true;
            this.SelvaNo.ServiceName = "SelvaNo";
            this.SelvaNo.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
            // 
            // ProjectInstaller
            // 
            this.Installers.AddRange(new System.Configuration.Install.Installer[] {
            this.SelvanoProcessInstaller,
            this.SelvaNo});

        }

        #endregion

        private System.ServiceProcess.ServiceProcessInstaller SelvanoProcessInstaller;
        private System.ServiceProcess.ServiceInstaller SelvaNo;
    }
}
