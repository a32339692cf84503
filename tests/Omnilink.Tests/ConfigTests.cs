/*
 * Tests the configuration helpers: finding the LICIEL mdb through config.txt, checking whether a
 * file exists, and the modes of omnilink.confFile. The tests write files beside the test binaries
 * and into the app settings. Parallel runs are turned off so the tests do not overwrite each
 * other's files and settings.
 */
using System;
using System.Configuration;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Omnilink.Tests
{
    public class ConfigTests
    {
        private static string Read(string key)
        {
            // Reopens the config on each call, so values written by confFile are read back from
            // disk; returns null when the key is absent.
            return ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings[key]?.Value;
        }

        [Fact]
        public void ConfigurationGivesTheMdbOfTheFolderNamedInConfigTxt()
        {
            // Uses a fresh temp folder on each run, and the trailing slash matters because the
            // expected path is built by plain concatenation.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(folder);
            File.WriteAllText(folder + "LICIEL_Dossiers.mdb", "");
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.txt"), folder);

            Assert.Equal(folder + "LICIEL_Dossiers.mdb", new Dossier_LICIEL().configuration());
        }

        [Fact]
        public void TestExistLooksBesideConfigTxtOrAtTheGivenPath()
        {
            Mdb_Config config = new Mdb_Config();
            string absolute = Path.GetTempFileName();
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "beside.txt"), "");

            // With true the name is looked up beside the binaries; with false the path is taken as
            // given.
            Assert.True(config.testExist("beside.txt", true));
            Assert.True(config.testExist(absolute, false));
            Assert.False(config.testExist(absolute + ".absent", false));
        }

        [Fact]
        public void ConfFileInitialisesUpdatesAndReadsKeys()
        {
            omnilink conf = new omnilink();
            string suffix = Guid.NewGuid().ToString("N");

            // "in" creates the key with an empty value, and a second "in" keeps any value set in
            // between.
            conf.confFile("in", "in_" + suffix);
            Assert.Equal("", Read("in_" + suffix));
            conf.confFile("up", "in_" + suffix, "kept");
            conf.confFile("in", "in_" + suffix);
            Assert.Equal("kept", Read("in_" + suffix));

            conf.confFile("up", "up_" + suffix, "first");
            Assert.Equal("first", Read("up_" + suffix));
            conf.confFile("up", "up_" + suffix, "second");
            Assert.Equal("second", Read("up_" + suffix));

            // "out" on an absent key returns null or empty and leaves the key stored with an empty
            // value.
            Assert.True(string.IsNullOrEmpty(conf.confFile("out", "out_" + suffix)));
            Assert.Equal("", Read("out_" + suffix));

            // Any other mode returns "" and writes nothing.
            Assert.Equal("", conf.confFile("other", "other_" + suffix, "value"));
            Assert.Null(Read("other_" + suffix));
        }
    }
}
