/*
 * Marked with RunInstaller so installation tools pick it up. It registers DeviceRedirSvc to run as
 * LocalSystem with automatic start, then starts the service right after installation.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.Configuration;
using System.ServiceProcess;


namespace Evtelio.DeviceRedir
{
    [RunInstaller(true)]
    public class ProjectInstaller : System.Configuration.Install.Installer
    {
        public ProjectInstaller()
        {
            InitializeComponent();
        }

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
        private void InitializeComponent()
        {
            this.processInstaller = new System.ServiceProcess.ServiceProcessInstaller();
            this.serviceInstaller = new System.ServiceProcess.ServiceInstaller();
 
            this.processInstaller.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
            this.serviceInstaller.ServiceName = "DeviceRedirSvc";
            this.serviceInstaller.DisplayName = "Evtelio Device Redirector";
            this.serviceInstaller.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
            this.serviceInstaller.AfterInstall += new InstallEventHandler(ServiceInstaller_AfterInstall);
            // Add services to project
            this.Installers.AddRange(new System.Configuration.Install.Installer[] { this.processInstaller, this.serviceInstaller });
         }

        /// <summary>
        /// Starts the service at once instead of waiting for the next boot. The sender is the
        /// service installer this handler is attached to, so the cast holds.
        /// </summary>
        private void ServiceInstaller_AfterInstall(object sender, InstallEventArgs e)
        {
            using (var controller = new ServiceController(((ServiceInstaller)sender).ServiceName))
            {
                controller.Start();
            }

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.ServiceProcess.ServiceProcessInstaller processInstaller;
        private System.ServiceProcess.ServiceInstaller serviceInstaller;
    }
}
