using AntiMalwareToolkit.Forms;
using AntiMalwareToolkit.Settings;
using AntiMalwareToolkit.Tests.Support;
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace AntiMalwareToolkit.Tests
{
    [Collection("stub server")]
    public class SettingsTests
    {
        /// <summary>
        /// GetProxy is asked only which proxy would serve this address; no request is sent.
        /// </summary>
        private static readonly Uri Server = new("https://www.zennelin.example/amt/repositories.json");

        private readonly StubServer stub;

        public SettingsTests(StubServer stub)
        {
            this.stub = stub;
        }

        /// <summary>
        /// Shows a new SettingsForm on the UI thread and hands it to the test, disposing it when
        /// the action returns.
        /// </summary>
        private static void Edit(Action<SettingsForm> edit)
        {
            Ui.Run(() =>
            {
                using var form = new SettingsForm();
                form.Show();
                edit(form);
            });
        }

        [Fact]
        public void OkSavesAndAppliesTheSettingsAndARestartReadsThem()
        {
            stub.Start();
            Edit(form =>
            {
                Assert.True(Ui.Get<CheckBox>(form, "chkUseProxy").Checked);
                Assert.Equal("127.0.0.1", Ui.Get<TextBox>(form, "txtProxyAddress").Text);
                Assert.Equal(stub.Port, (int)Ui.Get<NumericUpDown>(form, "numProxyPort").Value);

                Ui.Get<CheckBox>(form, "chkUseCategories").Checked = true;
                Ui.Get<NumericUpDown>(form, "numProxyPort").Value = 3128;
                Ui.Get<CheckBox>(form, "chkProxyAuth").Checked = true;
                Ui.Get<TextBox>(form, "txtProxyUsername").Text = "user";
                Ui.Get<TextBox>(form, "txtProxyPassword").Text = "secret";
                // OK both saves the file and replaces the default proxy; both are checked after
                // the form is gone.
                Ui.Click(form, "BtnOk");
            });

            // The proxy applies at once, with its credentials.
            Assert.Equal(new Uri("http://127.0.0.1:3128/"), WebRequest.DefaultWebProxy.GetProxy(Server));
            Assert.Equal("secret", ((NetworkCredential)WebRequest.DefaultWebProxy.Credentials).Password);

            // Clearing Settings before loading again shows that the values come from the file, not
            // from memory.
            Program.Settings = null;
            SettingsManager.LoadSettings();
            Assert.True(Program.Settings.UseCategories);
            Assert.Equal(3128, Program.Settings.ProxyPort);
            Assert.Equal("user", Program.Settings.ProxyUsername);
        }

        [Fact]
        public void CancelKeepsTheOldValues()
        {
            stub.Start();
            // The file's text is read before editing so the test can show that Cancel writes
            // nothing.
            var saved = File.ReadAllText(SettingsManager.SettingsFile);
            Edit(form =>
            {
                Ui.Get<CheckBox>(form, "chkUseProxy").Checked = false;
                Ui.Get<CheckBox>(form, "chkAutoUpdate").Checked = false;
                Ui.Click(form, "BtnCancel");
            });

            Assert.True(Program.Settings.ProxyEnabled);
            Assert.True(Program.Settings.AutoUpdate);
            Assert.Equal(saved, File.ReadAllText(SettingsManager.SettingsFile));
        }

        [Fact]
        public void TurningAuthenticationOffClearsTheCredentials()
        {
            stub.Start();
            // The credentials are set only in memory. OK with authentication off must blank them
            // and leave the new proxy without credentials.
            Program.Settings.ProxyAuth = true;
            Program.Settings.ProxyUsername = "user";
            Program.Settings.ProxyPassword = "secret";
            Edit(form =>
            {
                Ui.Get<CheckBox>(form, "chkProxyAuth").Checked = false;
                Ui.Click(form, "BtnOk");
            });

            Assert.Equal("", Program.Settings.ProxyUsername);
            Assert.Equal("", Program.Settings.ProxyPassword);
            Assert.Null(WebRequest.DefaultWebProxy.Credentials);
        }

        [Fact]
        public void WithoutASettingsFileTheDefaultsApplyAndNoProxyIsSet()
        {
            stub.Start();
            File.Delete(SettingsManager.SettingsFile);
            SettingsManager.LoadSettings();

            Assert.True(Program.Settings.AutoUpdate);
            Assert.False(Program.Settings.ProxyEnabled);
            Assert.Equal("", Program.Settings.DownloadPath);
            // With no file the proxy is off, so WebCheck returns the system proxy, which does not
            // route to the stub server's port.
            Assert.NotEqual(new Uri($"http://127.0.0.1:{stub.Port}/"), WebCheck.Proxy.GetProxy(Server));
        }
    }
}
