/*
 * Stores, in a text file beside the executable, the folder that holds a LICIEL_Dossiers.mdb
 * database. CreateConfig creates the file, asks the user to pick a folder, and writes the path
 * only if that folder contains the database; otherwise it offers a retry or exits. readConfig
 * loads the saved path into CheminLiciel.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Omnilink
{
    public class Mdb_Config
    {
        /// <summary>
        /// Captured once at startup from the executable's folder, so both config paths stay the
        /// same wherever the program is launched from.
        /// </summary>
        private static string prgmPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
        public string defaultConfigFile = (prgmPath + "\\config.txt");
        public string CheminLiciel;

        public Mdb_Config() {}


        public  bool testExist (string fileToTest, bool config = false)
        { 
            if (config)
                {
                // With config set, the name is resolved against the program folder rather than the
                // working directory.
                return File.Exists(prgmPath + "\\" + fileToTest);
                }
            
            else
                {
                return File.Exists(fileToTest);
                }
                
         
        }

        public  void CreateConfig(string fileToCreate)
        {
            string configCompletePath = (prgmPath + "\\" + fileToCreate);
            // The file is created or emptied before the dialog, so it exists even if no valid
            // folder is chosen.
            File.CreateText(configCompletePath).Close();
            string CheminLiciel = "C:\\LICIEL_Diagnostics\\";   //Chemin par défaut
            //Boite de dialogue pour le chemin d'accès à la configuration du mdb  
            FolderBrowserDialog folder = new FolderBrowserDialog();
            folder.ShowDialog();
            // The trailing backslash lets a file name be appended directly, as in the check below.
            CheminLiciel = folder.SelectedPath + "\\";

            if (!testExist(CheminLiciel + "LICIEL_Dossiers.mdb", config: false))
            {
                DialogResult resultMdb = MessageBox.Show("Aucun dossier Liciel n'est présente ici, souhaitez-vous recommencer?", "Configuration du dossier", MessageBoxButtons.YesNo);
                if (resultMdb == DialogResult.Yes)
                {

                    // A retry always targets "config.txt", whatever name was passed in.
                    CreateConfig("config.txt");
                }
                else if (resultMdb == DialogResult.No)
                {
                    MessageBox.Show("Configuration incomplète \n\nLe programme va s'arrêter", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Application.Exit();
                }

            }
            else
            {
                // The saved text is a folder prefix such as "D:\Diag\", which later code can
                // extend with "LICIEL_Dossiers.mdb".
                File.WriteAllText(configCompletePath, CheminLiciel);
  
            }

        }

        public string readConfig()
        {
            // The whole file is returned unchanged, with no trimming.
            CheminLiciel = File.ReadAllText(defaultConfigFile);
            return CheminLiciel;
            
        }

    }
}
