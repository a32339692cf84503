/*
 * Runs one window that signs a user in to the SOGEXPERT service and lets them browse their
 * dossiers. On load, saved settings fill the sign-in fields. A click on Connexion saves those
 * fields, gets an API token and then a user token, and uses them to fill the user name, the agency
 * and operator lists and the dossier list. The kept JArray matches the list box index for index,
 * so selecting an entry fetches that dossier's detail with the stored user token.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace Omnilink
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Settings store: confFile("out", key) reads a key and confFile("up", key, value) writes
        /// one.
        /// </summary>
        private omnilink conf = new omnilink();
        private SOGEXPERT sogexpert = new SOGEXPERT();
        /// <summary>
        /// Set by the sign-in and reused by the selection handler; stays "" until a sign-in reaches
        /// it.
        /// </summary>
        private string userToken = "";
        /// <summary>
        /// Kept in the same order as listBoxDossiers.Items, so a list index picks its JSON entry
        /// here.
        /// </summary>
        private JArray dossiers = new JArray();

        public FormMain()
        {
            InitializeComponent();
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            labelMdb.Text = new Dossier_LICIEL().configuration();
            textBoxSociete.Text = conf.confFile("out", "societe_id");
            textBoxLogin.Text = conf.confFile("out", "login");
            textBoxPassword.Text = conf.confFile("out", "password");
        }

        private void buttonConnexion_Click(object sender, EventArgs e)
        {
            try
            {
                // Fields are saved before any request, so they persist even when the sign-in fails
                // or stops early.
                conf.confFile("up", "societe_id", textBoxSociete.Text);
                conf.confFile("up", "login", textBoxLogin.Text);
                conf.confFile("up", "password", textBoxPassword.Text);

                string apiToken = sogexpert.getApiToken(conf.confFile("out", "apiLogin"), conf.confFile("out", "apiPassword"));
                // An empty token ends the sign-in without a message, before any list is cleared,
                // so earlier contents stay shown.
                if (apiToken == "")
                    return;
                userToken = sogexpert.getUserToken(apiToken, textBoxLogin.Text, textBoxPassword.Text, textBoxSociete.Text);
                if (userToken == "")
                    return;

                JObject user = sogexpert.GetUserInfo(userToken);
                labelUtilisateur.Text = user["prenom"] + " " + user["nom"];

                comboBoxAgence.Items.Clear();
                // Agencies and operators are fetched with the API token and the society field, not
                // with the user token.
                foreach (JToken agence in sogexpert.getListAgence(apiToken, textBoxSociete.Text))
                    comboBoxAgence.Items.Add(agence["nom"].ToString());

                comboBoxOperateur.Items.Clear();
                foreach (JToken operateur in sogexpert.getListOperateur(apiToken, textBoxSociete.Text))
                    comboBoxOperateur.Items.Add(operateur["nom"].ToString());

                listBoxDossiers.Items.Clear();
                dossiers = sogexpert.getListDossier(userToken);
                foreach (JToken dossier in dossiers)
                    listBoxDossiers.Items.Add(dossier["reference"].ToString());
            }
            catch (Exception ex)
            {
                // Any exception in the chain is logged and shown, and whatever was filled before
                // it stays in place.
                Log.addline(ex.Message, "FormMain");
                MessageBox.Show(ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void listBoxDossiers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 means nothing is selected, as after Items.Clear, so no detail is
            // fetched then.
            if (listBoxDossiers.SelectedIndex < 0)
                return;
            try
            {
                // A missing dossier_id key gives null here, and ToString then throws, which the
                // catch below reports.
                string dossier_id = dossiers[listBoxDossiers.SelectedIndex]["dossier_id"].ToString();
                textBoxDetail.Text = sogexpert.getDetail(userToken, dossier_id).ToString();
            }
            catch (Exception ex)
            {
                Log.addline(ex.Message, "FormMain");
                MessageBox.Show(ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
