extern alias window;
extern alias service;
using System;
using System.IO;
using Xunit;
using WindowProgram = window::SolreTo.Program;
using WindowVersion = window::SolreTo.VersionManager;
using ServiceVersion = service::ZenbeZa.VersionManager;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsServerMonitor.Tests
{
    /// <summary>
    /// The licence rules of both parts: no file, an unknown prefix, a passed date and a date
    /// within 30 days end in free mode or refusal, never in a full licence.
    /// </summary>
    public class LicenseTests : IDisposable
    {
        private readonly string folder = TestFolder.create();

        public void Dispose()
        {
            TestFolder.remove(folder);
        }

        /// <summary>
        /// A serial as the Alvelix decoders read it: the date's digits at every other place.
        /// </summary>
        public static string serial(string prefix, DateTime expiry)
        {
            string encoded = "";
            foreach (char c in expiry.ToString("yyyyMMdd"))
            {
                encoded += c + "x";
            }
            return prefix + "-" + encoded + "-1a2b";
        }

        private void writeLicense(string serialNo)
        {
            File.WriteAllLines(Path.Combine(folder, "License.dat"), new[] {
                "CompanyName=Test Company", DateTime.Today.ToString("yyyy-MM-dd"), "SerialNo=" + serialNo, "ExpirationDate=soon" });
        }

        [Fact]
        public void window_without_file_or_with_unknown_prefix_refuses()
        {
            Assert.False(WindowProgram.checkLicense());
            writeLicense(serial("Z", DateTime.Today.AddDays(400)));
            Assert.False(WindowProgram.checkLicense());
        }

        [Theory]
        [InlineData("D", -5)]
        [InlineData("G", 10)]
        public void window_passed_or_near_expiry_runs_free(string prefix, int days)
        {
            WindowVersion.isTrialMode = false;
            writeLicense(serial(prefix, DateTime.Today.AddDays(days)));
            Assert.True(WindowProgram.checkLicense());
            Assert.True(WindowVersion.isTrialMode);
        }

        [Fact]
        public void service_without_file_unknown_prefix_or_passed_date_refuses()
        {
            Assert.False(new service::ZenbeZa.License().check());
            writeLicense(serial("Z", DateTime.Today.AddDays(400)));
            Assert.False(new service::ZenbeZa.License().check());
            ServiceVersion.isTrialMode = false;
            writeLicense(serial("E", DateTime.Today.AddDays(-3)));
            Assert.False(new service::ZenbeZa.License().check());
            Assert.True(ServiceVersion.isTrialMode);
        }

        [Fact]
        public void both_decoders_read_date_and_key_from_every_other_place()
        {
            string s = serial("F", new DateTime(2026, 12, 31));
            Assert.Equal(new[] { "F", "20261231", "12" }, window::SolreTo.Alvelix.Decoder(s));
            Assert.Equal(new[] { "F", "20261231", "12" }, service::ZenbeZa.Alvelix.Decoder(s));
            Assert.Equal(new DateTime(2026, 12, 31), service::ZenbeZa.Alvelix.getExpiryDate(s));
            Assert.Null(window::SolreTo.Alvelix.Decoder("nodashes"));
            Assert.Null(service::ZenbeZa.Alvelix.Decoder("nodashes"));
        }

        [Fact]
        public void network_share_is_traffic_in_kbit_over_link_speed()
        {
            // A 1 Mbit/s link is 1000 kbit/s; 6.25 KB/s down and 6.25 KB/s up is 100 kbit/s.
            service::ZenbeZa.NetworkSpeed.FormatSpeed(1000000, "bps");
            Assert.Equal(10.0, service::ZenbeZa.NetworkSpeed.FormatPercentage(6.25, 6.25), 3);
        }
    }
}
