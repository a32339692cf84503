namespace Omnilink
{
    partial class FormMain
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        private void InitializeComponent()
        {
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.labelMdb = new System.Windows.Forms.Label();
            this.labelSociete = new System.Windows.Forms.Label();
            this.textBoxSociete = new System.Windows.Forms.TextBox();
            this.labelLogin = new System.Windows.Forms.Label();
            this.textBoxLogin = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.buttonConnexion = new System.Windows.Forms.Button();
            this.labelUtilisateur = new System.Windows.Forms.Label();
            this.labelAgence = new System.Windows.Forms.Label();
            this.comboBoxAgence = new System.Windows.Forms.ComboBox();
            this.labelOperateur = new System.Windows.Forms.Label();
            this.comboBoxOperateur = new System.Windows.Forms.ComboBox();
            this.labelDossiers = new System.Windows.Forms.Label();
            this.listBoxDossiers = new System.Windows.Forms.ListBox();
            this.textBoxDetail = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Location = new System.Drawing.Point(12, 12);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(200, 60);
            this.pictureBoxLogo.TabIndex = 0;
            this.pictureBoxLogo.Image = global::Omnilink.Properties.Resources.logoomni;
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxLogo.TabStop = false;
            // 
            // labelMdb
            // 
            this.labelMdb.AutoSize = true;
            this.labelMdb.Location = new System.Drawing.Point(12, 80);
            this.labelMdb.Name = "labelMdb";
            this.labelMdb.TabIndex = 1;
            // 
            // labelSociete
            // 
            this.labelSociete.AutoSize = true;
            this.labelSociete.Location = new System.Drawing.Point(12, 110);
            this.labelSociete.Name = "labelSociete";
            this.labelSociete.TabIndex = 2;
            this.labelSociete.Text = "Société :";
            // 
            // textBoxSociete
            // 
            this.textBoxSociete.Location = new System.Drawing.Point(110, 107);
            this.textBoxSociete.Name = "textBoxSociete";
            this.textBoxSociete.Size = new System.Drawing.Size(180, 20);
            this.textBoxSociete.TabIndex = 3;
            // 
            // labelLogin
            // 
            this.labelLogin.AutoSize = true;
            this.labelLogin.Location = new System.Drawing.Point(12, 138);
            this.labelLogin.Name = "labelLogin";
            this.labelLogin.TabIndex = 4;
            this.labelLogin.Text = "Identifiant :";
            // 
            // textBoxLogin
            // 
            this.textBoxLogin.Location = new System.Drawing.Point(110, 135);
            this.textBoxLogin.Name = "textBoxLogin";
            this.textBoxLogin.Size = new System.Drawing.Size(180, 20);
            this.textBoxLogin.TabIndex = 5;
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new System.Drawing.Point(12, 166);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.TabIndex = 6;
            this.labelPassword.Text = "Mot de passe :";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(110, 163);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(180, 20);
            this.textBoxPassword.TabIndex = 7;
            this.textBoxPassword.PasswordChar = '*';
            // 
            // buttonConnexion
            // 
            this.buttonConnexion.Location = new System.Drawing.Point(110, 192);
            this.buttonConnexion.Name = "buttonConnexion";
            this.buttonConnexion.Size = new System.Drawing.Size(180, 27);
            this.buttonConnexion.TabIndex = 8;
            this.buttonConnexion.Text = "Connexion";
            this.buttonConnexion.UseVisualStyleBackColor = true;
            this.buttonConnexion.Click += new System.EventHandler(this.buttonConnexion_Click);
            // 
            // labelUtilisateur
            // 
            this.labelUtilisateur.AutoSize = true;
            this.labelUtilisateur.Location = new System.Drawing.Point(12, 228);
            this.labelUtilisateur.Name = "labelUtilisateur";
            this.labelUtilisateur.TabIndex = 9;
            // 
            // labelAgence
            // 
            this.labelAgence.AutoSize = true;
            this.labelAgence.Location = new System.Drawing.Point(12, 256);
            this.labelAgence.Name = "labelAgence";
            this.labelAgence.TabIndex = 10;
            this.labelAgence.Text = "Agence :";
            // 
            // comboBoxAgence
            // 
            this.comboBoxAgence.Location = new System.Drawing.Point(110, 253);
            this.comboBoxAgence.Name = "comboBoxAgence";
            this.comboBoxAgence.Size = new System.Drawing.Size(180, 21);
            this.comboBoxAgence.TabIndex = 11;
            this.comboBoxAgence.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // labelOperateur
            // 
            this.labelOperateur.AutoSize = true;
            this.labelOperateur.Location = new System.Drawing.Point(12, 284);
            this.labelOperateur.Name = "labelOperateur";
            this.labelOperateur.TabIndex = 12;
            this.labelOperateur.Text = "Opérateur :";
            // 
            // comboBoxOperateur
            // 
            this.comboBoxOperateur.Location = new System.Drawing.Point(110, 281);
            this.comboBoxOperateur.Name = "comboBoxOperateur";
            this.comboBoxOperateur.Size = new System.Drawing.Size(180, 21);
            this.comboBoxOperateur.TabIndex = 13;
            this.comboBoxOperateur.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // labelDossiers
            // 
            this.labelDossiers.AutoSize = true;
            this.labelDossiers.Location = new System.Drawing.Point(12, 312);
            this.labelDossiers.Name = "labelDossiers";
            this.labelDossiers.TabIndex = 14;
            this.labelDossiers.Text = "Dossiers :";
            // 
            // listBoxDossiers
            // 
            this.listBoxDossiers.Location = new System.Drawing.Point(12, 330);
            this.listBoxDossiers.Name = "listBoxDossiers";
            this.listBoxDossiers.Size = new System.Drawing.Size(278, 160);
            this.listBoxDossiers.TabIndex = 15;
            this.listBoxDossiers.SelectedIndexChanged += new System.EventHandler(this.listBoxDossiers_SelectedIndexChanged);
            // 
            // textBoxDetail
            // 
            this.textBoxDetail.Location = new System.Drawing.Point(310, 107);
            this.textBoxDetail.Name = "textBoxDetail";
            this.textBoxDetail.Size = new System.Drawing.Size(300, 383);
            this.textBoxDetail.TabIndex = 16;
            this.textBoxDetail.Multiline = true;
            this.textBoxDetail.ReadOnly = true;
            this.textBoxDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 502);
            this.Controls.Add(this.textBoxDetail);
            this.Controls.Add(this.listBoxDossiers);
            this.Controls.Add(this.labelDossiers);
            this.Controls.Add(this.comboBoxOperateur);
            this.Controls.Add(this.labelOperateur);
            this.Controls.Add(this.comboBoxAgence);
            this.Controls.Add(this.labelAgence);
            this.Controls.Add(this.labelUtilisateur);
            this.Controls.Add(this.buttonConnexion);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textBoxLogin);
            this.Controls.Add(this.labelLogin);
            this.Controls.Add(this.textBoxSociete);
            this.Controls.Add(this.labelSociete);
            this.Controls.Add(this.labelMdb);
            this.Controls.Add(this.pictureBoxLogo);
            this.Name = "FormMain";
            this.Text = "Omnilink";
            this.Load += new System.EventHandler(this.FormMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.Label labelMdb;
        private System.Windows.Forms.Label labelSociete;
        private System.Windows.Forms.TextBox textBoxSociete;
        private System.Windows.Forms.Label labelLogin;
        private System.Windows.Forms.TextBox textBoxLogin;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Button buttonConnexion;
        private System.Windows.Forms.Label labelUtilisateur;
        private System.Windows.Forms.Label labelAgence;
        private System.Windows.Forms.ComboBox comboBoxAgence;
        private System.Windows.Forms.Label labelOperateur;
        private System.Windows.Forms.ComboBox comboBoxOperateur;
        private System.Windows.Forms.Label labelDossiers;
        private System.Windows.Forms.ListBox listBoxDossiers;
        private System.Windows.Forms.TextBox textBoxDetail;
    }
}
