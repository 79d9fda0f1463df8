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
    /// The licence rules of both parts: no file, an unknown prefix and a passed date end in free
    /// mode or refusal, never in a full licence.
    /// </summary>
    public class LicenseTests : IDisposable
    {
        // Fixed test data, never made from a date: a serial whose date (2020-06-30) has long
        // passed, and the same with an unknown prefix.
        public const string PASSED_SERIAL = "D-2x0x2x0x0x6x3x0x-1a2b";
        public const string UNKNOWN_SERIAL = "Z-2x0x2x0x0x6x3x0x-1a2b";

        private readonly string folder = TestFolder.create();

        public void Dispose()
        {
            TestFolder.remove(folder);
        }

        private void writeLicense(string serialNo)
        {
            File.WriteAllLines(Path.Combine(folder, "License.dat"), new[] {
                "CompanyName=Test Company", "2020-07-01", "SerialNo=" + serialNo, "ExpirationDate=2020-06-30" });
        }

        [Fact]
        public void window_without_file_or_with_unknown_prefix_refuses()
        {
            Assert.False(WindowProgram.checkLicense());
            writeLicense(UNKNOWN_SERIAL);
            Assert.False(WindowProgram.checkLicense());
        }

        [Fact]
        public void window_passed_date_runs_free()
        {
            WindowVersion.isTrialMode = false;
            writeLicense(PASSED_SERIAL);
            Assert.True(WindowProgram.checkLicense());
            Assert.True(WindowVersion.isTrialMode);
        }

        [Fact]
        public void service_without_file_unknown_prefix_or_passed_date_refuses()
        {
            Assert.False(new service::ZenbeZa.License().check());
            writeLicense(UNKNOWN_SERIAL);
            Assert.False(new service::ZenbeZa.License().check());
            ServiceVersion.isTrialMode = false;
            writeLicense(PASSED_SERIAL);
            Assert.False(new service::ZenbeZa.License().check());
            Assert.True(ServiceVersion.isTrialMode);
        }

        [Fact]
        public void both_decoders_read_date_and_key_from_every_other_place()
        {
            Assert.Equal(new[] { "D", "20200630", "12" }, window::SolreTo.Alvelix.Decoder(PASSED_SERIAL));
            Assert.Equal(new[] { "D", "20200630", "12" }, service::ZenbeZa.Alvelix.Decoder(PASSED_SERIAL));
            Assert.Equal(new DateTime(2020, 6, 30), service::ZenbeZa.Alvelix.getExpiryDate(PASSED_SERIAL));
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
