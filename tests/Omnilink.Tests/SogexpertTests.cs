/*
 * Integration tests that run SOGEXPERT against a Python script, which the StandIn fixture starts
 * once for the class. Each test signs in again through ApiToken and UserToken and then checks the
 * returned JSON for the user, the dossiers, the detail, the agencies and the operators against the
 * script's data. The last test checks that an empty token gives empty results.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Omnilink.Tests
{
    /// <summary>
    /// Runs stubs/sogexpert.py on the port that the test App.config names in urlApi.
    /// </summary>
    public class StandIn : IDisposable
    {
        /// <summary>
        /// Owned by the fixture and killed in Dispose, after the last test of the class.
        /// </summary>
        private readonly Process process;

        public StandIn()
        {
            // Climbs five folders up from the test working directory to reach stubs, so the test
            // depends on that folder layout.
            string script = Path.GetFullPath(Path.Combine(Environment.CurrentDirectory, "../../../../../stubs/sogexpert.py"));
            // Port 8766 must match the one in urlApi in the test config.
            process = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" 8766") { UseShellExecute = false });
            // Polls for the port to accept a connection, up to 100 tries 100 ms apart, which is
            // about ten seconds; after the last try the constructor returns even if nothing is
            // listening.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", 8766).Close();
                    return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public void Dispose()
        {
            // Ends the script without waiting for it to exit.
            process.Kill();
        }
    }

    /// <summary>
    /// IClassFixture makes xUnit build one StandIn before the first test here and dispose it after
    /// the last one.
    /// </summary>
    public class SogexpertTests : IClassFixture<StandIn>
    {
        private readonly SOGEXPERT sogexpert = new SOGEXPERT();

        private string ApiToken()
        {
            return sogexpert.getApiToken("omnilink", "api-omnilink");
        }

        private string UserToken()
        {
            return sogexpert.getUserToken(ApiToken(), "jdupont", "liciel1001", "1001");
        }

        [Fact]
        public void SignInChainGivesTheUsersName()
        {
            string apiToken = ApiToken();
            Assert.NotEqual("", apiToken);
            string userToken = sogexpert.getUserToken(apiToken, "jdupont", "liciel1001", "1001");
            Assert.NotEqual("", userToken);

            Assert.Equal("Dupont", sogexpert.GetUserInfo(userToken)["nom"].ToString());
        }

        [Fact]
        public void DossiersAndDetailAreThoseOfTheUsersSocietyOnly()
        {
            string userToken = UserToken();

            JArray dossiers = sogexpert.getListDossier(userToken);
            // Only the dossiers of the signed-in user's society are returned, and in this order.
            Assert.Equal(new[] { "LYO-2026-001", "LYO-2026-002" }, dossiers.Select(d => d["reference"].ToString()));

            // The second dossier's id is taken from the list, so this check follows the list
            // order.
            JObject detail = sogexpert.getDetail(userToken, dossiers[1]["dossier_id"].ToString());
            Assert.Equal("4 place Bellecour, 69002 Lyon", detail["adresse"].ToString());
            // A dossier id from another society gives an empty object rather than an error.
            Assert.Empty(sogexpert.getDetail(userToken, "3"));
        }

        [Fact]
        public void AgenciesAndOperatorsAreThoseOfTheSociety()
        {
            string apiToken = ApiToken();

            // The society id picks the list, and each call here is checked against one society.
            Assert.Equal(new[] { "Agence de Nantes" }, sogexpert.getListAgence(apiToken, "1002").Select(a => a["nom"].ToString()));
            Assert.Equal(new[] { "Luc Bernard", "Sophie Petit" }, sogexpert.getListOperateur(apiToken, "1001").Select(o => o["nom"].ToString()));
        }

        [Fact]
        public void EmptyTokenGivesEmptyResultsWithoutRequest()
        {
            // Each call with an empty token returns an empty object or array.
            Assert.Empty(sogexpert.GetUserInfo(""));
            Assert.Empty(sogexpert.getListDossier(""));
            Assert.Empty(sogexpert.getListAgence("", "1001"));
            Assert.Empty(sogexpert.getListOperateur("", "1001"));
        }
    }
}
