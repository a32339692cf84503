/*
 * Stores application settings and calls a remote JSON API over HTTP, and it builds the path of a
 * LICIEL database file. SOGEXPERT reads its base URL through omnilink.confFile when an instance is
 * created. Every one of its methods sends a POST to a path under that URL, waits for the reply by
 * blocking on Result, and passes the token it is given as a raw Authorization header. On failure,
 * most of its methods show a message box and return an empty string, JObject or JArray rather than
 * throwing. Dossier_LICIEL asks Mdb_Config for a folder and adds the file name LICIEL_Dossiers.mdb
 * to it.
 */
using System;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Windows.Forms;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Data.OleDb;
using System.Linq;
using System.Configuration;
using System.Net;
using Newtonsoft.Json.Converters;


namespace Omnilink
{
    /// <summary>
    /// Each confFile call opens the executable's configuration again, so settings saved by another
    /// call are visible to the next one.
    /// </summary>
    class omnilink
    {
        /// <summary>
        /// Initialise, read or update a key of the application settings
        /// </summary>
        /// <param name="type">"in" (create if missing), "out" (read) or "up" (write)</param>
        /// <param name="key">settings key</param>
        /// <param name="value">value to write for "up"</param>
        /// <returns>the value read for "out", otherwise ""</returns>
        public string confFile(string type, string key, string value = "")
        {
            //Init
            System.Configuration.Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // This is the live collection of the opened configuration. Edits reach the file only
            // through configuration.Save.
            KeyValueConfigurationCollection confCollection = configuration.AppSettings.Settings;
            
            // Any type other than "in", "out" or "up" returns "" without reading or writing the
            // file.
            switch (type)
            {
                case "in":
                    {
                        // "in" only makes sure the key exists. It adds the key with an empty value
                        // and leaves any existing value as it is.
                        if (confCollection[key] == null)
                        {
                            confCollection.Add(key, "");
                            configuration.Save(ConfigurationSaveMode.Modified);
                            // RefreshSection makes ConfigurationManager.AppSettings reload from
                            // disk; without it, the cached section would not yet contain the key
                            // that was just saved.
                            ConfigurationManager.RefreshSection(configuration.AppSettings.SectionInformation.Name);
                        }

                        return "";
                    };

                case "out":
                    {
                        if (confCollection[key] == null)
                        {
                            confCollection.Add(key, "");
                            configuration.Save(ConfigurationSaveMode.Modified);
                            ConfigurationManager.RefreshSection(configuration.AppSettings.SectionInformation.Name);
                        }
                        // The value is read through ConfigurationManager.AppSettings and not
                        // through confCollection. Because of the refresh above, a key that was
                        // just created reads as "".
                        return ConfigurationManager.AppSettings.Get(key);
                    };

                // "up" writes value whether or not the key exists, adding the key if needed. It
                // always returns "".
                case "up":
                    {

                        if (confCollection[key] == null)
                        {
                            confCollection.Add(key, value);
                            configuration.Save(ConfigurationSaveMode.Modified);
                            ConfigurationManager.RefreshSection(configuration.AppSettings.SectionInformation.Name);
                        }
                        else
                        {
                            confCollection[key].Value = value;
                            configuration.Save(ConfigurationSaveMode.Modified);
                            ConfigurationManager.RefreshSection(configuration.AppSettings.SectionInformation.Name);
                            
                        }
                        return "";
                    };
                default:
                    return "";
            }
        }
        
    }


    /// <summary>
    /// Each method creates its own HttpClient and blocks the calling thread until the reply
    /// arrives.
    /// </summary>
    class SOGEXPERT
    {
        /// <summary>
        /// This initializer runs once for each new SOGEXPERT, so a urlApi value changed later is
        /// not seen by an existing instance. If the key is missing, it is created empty and every
        /// request path starts with "/".
        /// </summary>
        private string urlApi = new omnilink().confFile("out", "urlApi");

        /// <summary>
        /// Returns the "token" field of the /auth reply. When that field is missing or null, it
        /// shows the reason phrase and returns "". A reply body that is not JSON makes
        /// JObject.Parse throw, and nothing here catches it.
        /// </summary>
        public string getApiToken(string id, string mdp)
        {
            string token = "";
            string status="";
            using (var client = new HttpClient())
            {
                using (var request = new HttpRequestMessage(new HttpMethod("POST"), urlApi + "/auth"))
                {
                    request.Headers.TryAddWithoutValidation("accept", "application/json");
                    // JsonConvert.ToString returns a quoted, escaped JSON string. For example,
                    // login abc and password x"y give {"login":"abc","password":"x\"y"}.
                    request.Content = new StringContent("{\"login\":" + JsonConvert.ToString(id) + ",\"password\":" + JsonConvert.ToString(mdp) + "}");
                    request.Content.Headers.ContentType = MediaTypeHeaderValue.Parse("application/json");
                    var response = client.SendAsync(request).Result;
                    JObject joResponse = JObject.Parse(response.Content.ReadAsStringAsync().Result);
                    status = response.ReasonPhrase.ToString();
                    // The ?. and ?? operators turn a missing or null token field into "", which
                    // selects the error branch below.
                    token = joResponse["token"]?.ToString() ?? "";
                }
                if (token == "")
                {
                    MessageBox.Show("Erreur :\r" + status + "\r", "Erreur de connexion", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
                }
                else
                { 
                    return token;
                }
            }
        }

        /// <summary>
        /// Exchanges the given token, company id and user credentials for a user token. It returns
        /// "" when the status is not 200, and it shows the status in a message box.
        /// </summary>
        public string getUserToken(string apiToken,string idUser ,string PassUser,string socId)
        {
            string token = "";
            string status = "";
            
            try
            {
                using (var client = new HttpClient())
                {
                    using (var request = new HttpRequestMessage(new HttpMethod("POST"), urlApi + "/liciel/auth"))
                    {
                        request.Headers.TryAddWithoutValidation("accept", "application/json");
                        request.Headers.TryAddWithoutValidation("Authorization", apiToken);
                        // Unlike login and password, socId is placed between the quotes without
                        // escaping. For example, socId 12 gives "societe_id":"12".
                        request.Content = new StringContent("{\"societe_id\":\"" + socId + "\",\"login\":" + JsonConvert.ToString(idUser) + ",\"password\":" + JsonConvert.ToString(PassUser) + "}");
                        request.Content.Headers.ContentType = MediaTypeHeaderValue.Parse("application/json");
                        var response = client.SendAsync(request).Result;

                        status = response.ReasonPhrase.ToString();

                        // StatusCode.ToString() gives the enum name, so only status 200 ("OK")
                        // counts as success.
                        if (response.StatusCode.ToString() == "OK")
                        {
                            JObject joResponse = JObject.Parse(response.Content.ReadAsStringAsync().Result);
                            // If the reply has no "token" field, this line throws a
                            // NullReferenceException. The catch below handles it.
                            token = joResponse["token"].ToString();

                            if (token == "")
                            {
                                // A token that is empty returns "" at once, and no message box is
                                // shown.
                                return "";
                            }
                        }
                        else {


                            // A reason phrase containing "Unauthorized" is replaced with a French
                            // message asking the user to update their Sogexpert credentials in
                            // Omnilink.
                            if (status.Contains("Unauthorized") == true)
                            {
                                status = "Identifiants incorrects \n\rSi vous avez modifié récemment vos identifiant Sogexpert, \n\rmerci de les mettre à jour dans Omnilink";
                            }

                            MessageBox.Show("Erreur :\r" + status + "\r", "Erreur de connexion", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return "";
                        }

                    }

                    if (token == "" || token == null)
                    {
                        if (status.Contains("Unauthorized") == true)
                        {
                            status = "Identifiants incorrects \n\rSi vous avez modifié récemment vos identifiant Sogexpert, \n\rmerci de les mettre à jour dans Omnilink";
                        }

                        MessageBox.Show("Erreur :\r" + status + "\r", "Erreur de connexion", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return "";
                    }

                    else
                    {
                        return token;
                    }
                    
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a missing token field, ends here: its message is shown
                // and whatever token held, normally an empty string, is returned.
                MessageBox.Show("Erreur :\r" + ex.Message + "\r", "Erreur de connexion", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return token;
            }
        }

        /// <summary>
        /// An empty token skips the request and yields an empty object.
        /// </summary>
        public JObject GetUserInfo(string userToken)
        {
            // Only a non-empty token starts the /liciel/userinfo request. The request has no body.
            if (userToken.Length>0)
            {
                using (var client = new HttpClient())
                {
                    using (var request = new HttpRequestMessage(new HttpMethod("POST"), urlApi + "/liciel/userinfo"))
                    {
                        request.Headers.TryAddWithoutValidation("accept", "application/json");
                        request.Headers.TryAddWithoutValidation("Authorization", userToken);

                        var response = client.SendAsync(request).Result;

                        if (response.StatusCode.ToString() == "OK")
                        {
                            // The JSON object is returned as parsed. The caller gets the same
                            // empty JObject for an error as for an empty reply, and only the
                            // message box tells the two apart.
                            return JObject.Parse(response.Content.ReadAsStringAsync().Result);
                        }
                        else
                        {
                            string status = response.ReasonPhrase.ToString();
                            if (status.Contains("Unauthorized") == true)
                            {
                                status= "Identifiants incorrects \n\rSi vous avez modifié récemment vos identifiant Sogexpert, \n\rmerci de les mettre à jour dans Omnilink";
                            }
                            MessageBox.Show("Erreur :\r" + status + "\r", "Erreur de connexion", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return new JObject();
                        }
                    }
                }
            }
            else
            {
                return new JObject();
            }
        }

        /// <summary>
        /// The response body must be a JSON array, otherwise parsing throws.
        /// </summary>
        public JArray getListDossier(string userToken)
        {
            if (userToken.Length > 0)
            {
                using (var client = new HttpClient())
                {
                    using (var request = new HttpRequestMessage(new HttpMethod("POST"), urlApi + "/liciel/liste"))
                    {
                        request.Headers.TryAddWithoutValidation("accept", "application/json");
                        request.Headers.TryAddWithoutValidation("Authorization", userToken);

                        var response = client.SendAsync(request).Result;
                        if (response.StatusCode.ToString() == "OK")
                        {
                            return JArray.Parse(response.Content.ReadAsStringAsync().Result);
                        }
                        else
                        {
                            MessageBox.Show("Erreur :\r" + response.ReasonPhrase.ToString() + "\r", "Erreur de connexion", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return new JArray();
                        }
                    }

                }
            }
            else
            {
                return new JArray();
            }

        }

        /// <summary>
        /// Lists companies for CodeAgence. An empty APIToken returns an empty array without sending
        /// a request.
        /// </summary>
        public JArray getListAgence(string APIToken, string CodeAgence)
        {
            if (APIToken.Length>0)
            {
                using (var client = new HttpClient())
                {
                    using (var request = new HttpRequestMessage(new HttpMethod("POST"), urlApi + "/liciel/societes"))
                    {
                        request.Headers.TryAddWithoutValidation("accept", "application/json");
                        request.Headers.TryAddWithoutValidation("Authorization", APIToken);

                        // CodeAgence is placed unescaped in the body. For example, CodeAgence 7
                        // gives {"societe_id":"7"}.
                        request.Content = new StringContent("{\"societe_id\":\"" + CodeAgence+"\"}");
                        request.Content.Headers.ContentType =   MediaTypeHeaderValue.Parse("application/json");

                        var response = client.SendAsync(request).Result;
                        if (response.StatusCode.ToString() == "OK")
                        {
                            return JArray.Parse(response.Content.ReadAsStringAsync().Result);
                        }
                        else
                        {
                            MessageBox.Show("Erreur :\r" + response.ReasonPhrase.ToString() + "\r", "Erreur - Liste Agence", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return new JArray();
                        }
                    }
                }
            }
            else
            {
                return new JArray();
            }
            
        }

        /// <summary>
        /// Uses the same body as getListAgence but sends it to /liciel/operateurs.
        /// </summary>
        public JArray getListOperateur(string APIToken, string CodeAgence)
        {
            if (APIToken.Length > 0)
            {
                using (var client = new HttpClient())
                {
                    using (var request = new HttpRequestMessage(new HttpMethod("POST"), urlApi + "/liciel/operateurs"))
                    {
                        
                        request.Headers.TryAddWithoutValidation("accept", "application/json");
                        request.Headers.TryAddWithoutValidation("Authorization", APIToken);
                        request.Content = new StringContent("{\"societe_id\":\"" + CodeAgence + "\"}");
                        request.Content.Headers.ContentType = MediaTypeHeaderValue.Parse("application/json");

   
                        var response = client.SendAsync(request).Result;
                        if (response.StatusCode.ToString() == "OK")
                        {
                            return JArray.Parse(response.Content.ReadAsStringAsync().Result);
                        }
                        else
                        {
                            // Unlike the other methods, this failure message does not include the
                            // status. It tells the user to restart Omnilink.
                            MessageBox.Show("Connexion à SOGEXPERT perdue ; Merci de relancer Omnilink", "Erreur");
                            return new JArray();
                        }
                    }
                }
            }
            else
            {
                return new JArray();
            }
        }

        /// <summary>
        /// Unlike the other token methods, this one does not check for an empty token first, and it
        /// returns an empty JObject for any non-200 reply without showing a message.
        /// </summary>
        public JObject getDetail(string userToken, string IdDossier)
        {
            using (var client = new HttpClient())
            {
                using (var request = new HttpRequestMessage(new HttpMethod("POST"), urlApi + "/liciel/detail"))
                {
                    request.Headers.TryAddWithoutValidation("accept", "application/json");
                    request.Headers.TryAddWithoutValidation("Authorization", userToken);
                    // IdDossier is placed unescaped in the body. For example, 42 gives
                    // {"dossier_id":"42"}.
                    request.Content = new StringContent("{\"dossier_id\":\""+IdDossier+"\"}");
                    request.Content.Headers.ContentType = MediaTypeHeaderValue.Parse("application/json");

                    var response = client.SendAsync(request).Result;
                    if (response.StatusCode.ToString() == "OK")
                    {
                        return JObject.Parse(response.Content.ReadAsStringAsync().Result);
                    }
                    else
                    {
                        return new JObject();
                    }
                }
            }
        }

    }


    class Dossier_LICIEL
    {
        /// <summary>
        /// Get the database for LICIEL
        /// </summary>
        /// <returns>Selected DataBase</returns>
        public string configuration()
        {
            // If config.txt fails testExist, or if the .mdb file under the folder from readConfig
            // fails testExist, CreateConfig is called on config.txt.
            Mdb_Config config = new Mdb_Config();

            if (config.testExist("config.txt", true) == true)
            {

                if (config.testExist(config.readConfig() + "LICIEL_Dossiers.mdb", false) == false)
                {
                    config.CreateConfig("config.txt");
                }

            }

            else
            {
                config.CreateConfig("config.txt");
            }

            // readConfig is called again at this point, so the path reflects any configuration
            // that CreateConfig just wrote. Its result is joined directly to the file name, so it
            // needs a trailing separator: "C:\\data\\" gives "C:\\data\\LICIEL_Dossiers.mdb".
            return config.readConfig() + "LICIEL_Dossiers.mdb";
        }

    }
}
