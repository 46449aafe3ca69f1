/*
 * Drives UpdaterChecker and AppVersion3 against a local HTTP server that serves files written to a
 * per-instance temporary root. Publish writes an update XML made of Component elements. Checker
 * switches a new checker to local-server mode at the server's base URL, so getXmlData fetches the
 * published bytes and getUpdaterUrl chooses a URL and version from them. The tests show that the
 * entry is picked by its ID suffix (win or win32 plus the OS as major_minor). They also cover
 * part-by-part version comparison, the isForce flag and GenVersion filtering.
 */
using System;
using System.IO;
using System.Text;
using UpdateServer;
using UpdaterDownloader;
using Xunit;

namespace UpdaterDownloader.Tests
{
	// The update check as App.AppStartup runs it: UpdaterChecker (local-server mode, pointed at the
	// loopback stand-in) fetches tls_<app>_updater_url.xml, getUpdaterUrl picks the entry and compares versions.
	public class UpdateCheckTests : IDisposable
	{
		private readonly string root = Path.Combine(Path.GetTempPath(), "updchk-" + Guid.NewGuid().ToString("N"));
		private readonly LoopbackUpdateServer server;

		public UpdateCheckTests()
		{
			Directory.CreateDirectory(root);
			server = new LoopbackUpdateServer(root);
			server.Start();
		}

		public void Dispose()
		{
			server.Dispose();
			Directory.Delete(root, true);
		}

		/// <summary>
		/// This formats the running OS version as major_minor, for example 10.0 as 10_0, matching
		/// the ID suffix that a checker given no OS string is expected to build itself.
		/// </summary>
		private static string ThisOs()
		{
			Version v = Environment.OSVersion.Version;
			return v.Major + "_" + v.Minor;
		}

		private void Publish(string app, string components)
		{
			// The file name uses the lower-case app name, while Checker is given Jalletor, and the
			// test expects the checker to fetch this lower-case file.
			File.WriteAllText(Path.Combine(root, "tls_" + app + "_updater_url.xml"),
				"<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Updater>\n" + components + "</Updater>\n", Encoding.UTF8);
		}

		private static string Component(string id, string version, string url, string gen = null)
		{
			// The GenVersion attribute is written only when gen is given, so entries without it
			// can also be tested.
			return "  <Component ID=\"" + id + "\" Version=\"" + version + "\"" + (gen == null ? "" : " GenVersion=\"" + gen + "\"") + ">" + url + "</Component>\n";
		}

		private UpdaterChecker Checker(string name, string installed, string os = null, bool win32 = false, string gen = null)
		{
			var chk = new UpdaterChecker(name, installed, os, win32, gen);
			chk.SetConnectMode(UpdaterChecker.CONNECT_MODE.LOCAL_SERVER, server.BaseUrl);
			return chk;
		}

		[Fact]
		public void InstalledAppAndThisOsSelectTheirOwnEntry()
		{
			// The default checker must pick the win_ entry for this OS at 2.1.0 over the higher
			// 9.0.0 entries for win32 and another OS. Its URL is padded with newlines and spaces,
			// which the checker must trim away.
			Publish("jalletor",
				Component("auid_component_jalletor_win_0_1", "9.0.0", "http://127.0.0.1/other-os.zip") +
				Component("auid_component_jalletor_win32_" + ThisOs(), "9.0.0", "http://127.0.0.1/win32.zip") +
				Component("auid_component_jalletor_win_" + ThisOs(), "2.1.0", "\n    http://127.0.0.1/win64.zip \n  "));
			byte[] published = File.ReadAllBytes(Path.Combine(root, "tls_jalletor_updater_url.xml"));

			// the App passes the installed name and version; the checker reads the OS version itself
			UpdaterChecker chk = Checker("Jalletor", "2.0.5");
			byte[] data = chk.getXmlData();
			string ver;
			string url = chk.getUpdaterUrl(data, out ver);

			// getXmlData returns the published file's bytes unchanged.
			Assert.Equal(published, data);
			Assert.Equal("http://127.0.0.1/win64.zip", url);
			Assert.Equal("2.1.0", ver);

			// With win32 true the win32_ entry for this OS is chosen instead.
			UpdaterChecker chk32 = Checker("Jalletor", "2.0.5", null, true);
			Assert.Equal("http://127.0.0.1/win32.zip", chk32.getUpdaterUrl(chk32.getXmlData(), out ver));
		}

		[Fact]
		public void MissingUpdateInformationGivesNoData()
		{
			// nothing published: the App shows CannotConnect on null
			Assert.Null(Checker("Jalletor", "1.0.0", "10_0").getXmlData());
		}

		[Theory]
		[InlineData("3.0.0", true)]
		[InlineData("2.4.0", true)]
		[InlineData("2.3.5", true)]
		[InlineData("2.3.4", false)]
		[InlineData("2.3.3", false)]
		[InlineData("2.2.9", false)]
		[InlineData("1.9.9", false)]
		[InlineData("2.3.10", true)]
		public void AppVersion3ComparesEachPartInTurn(string offered, bool newer)
		{
			// Parts compare numerically from left to right: against 2.3.4, the offer 2.3.10 is
			// newer because 10 is greater than 4, while 2.3.4 itself is not newer.
			Assert.Equal(newer, new AppVersion3("2.3.4").isNewer(offered));
		}

		[Fact]
		public void OfferNotNewerIsSkippedUnlessForced()
		{
			Publish("jalletor", Component("auid_component_jalletor_win_10_0", "2.0.0", "http://127.0.0.1/Jalletor200.zip"));
			string ver;

			UpdaterChecker chk = Checker("Jalletor", "2.0.0", "10_0");
			// An equal version is not an update, so both the URL and the out version come back
			// null.
			Assert.Null(chk.getUpdaterUrl(chk.getXmlData(), out ver));
			Assert.Null(ver);

			// With isForce set, the same entry is returned despite the equal version.
			chk.isForce = true;
			Assert.Equal("http://127.0.0.1/Jalletor200.zip", chk.getUpdaterUrl(chk.getXmlData(), out ver));
			Assert.Equal("2.0.0", ver);
		}

		[Fact]
		public void NeuralNetworkToolTakesOnlyTheEntryOfItsGenVersion()
		{
			string id = "auid_component_nnipt_win_10_0";
			// All three entries share one ID and differ only in version and GenVersion.
			Publish("nnipt",
				Component(id, "1.5.0", "http://127.0.0.1/nnipt-gen1.zip", "1") +
				Component(id, "1.4.0", "http://127.0.0.1/nnipt-gen2.zip", "2") +
				Component(id, "1.6.0", "http://127.0.0.1/nnipt-nogen.zip"));
			string ver;

			// With gen 2, the 1.4.0 entry wins over the higher 1.5.0 entry of gen 1 and the 1.6.0
			// entry that has no GenVersion.
			UpdaterChecker chk = Checker("NNIPT", "1.0.0", "10_0", false, "2");
			Assert.Equal("http://127.0.0.1/nnipt-gen2.zip", chk.getUpdaterUrl(chk.getXmlData(), out ver));
			Assert.Equal("1.4.0", ver);
		}
	}
}
