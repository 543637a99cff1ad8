/*
 * Checks that picking a language on the control panel saves its code, ends the program with a
 * message in that language and takes effect at the next start. It tries German, Turkish, Spanish,
 * Italian and Portuguese, and checks that an unknown code falls back to English. Each start after
 * a change uses Start with keep set, and the previous form is disposed first.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static SolneVan.Tests.Ui;

namespace SolneVan.Tests
{
    /// <summary>The language chosen on the Language tab, in force from the next start.</summary>
    public class LanguageTests
    {
        [Fact]
        public void AChosenLanguageShowsAfterTheRestartAndAnUnknownCodeLeavesEnglish()
        {
            // The thread cultures are saved here and restored in finally, because the last step
            // overrides them.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture, ui = Thread.CurrentThread.CurrentUICulture;
            Run(() =>
            {
                try
                {
                    FormSc3 f = Start();
                    Assert.Equal(new[] { "Die Sprache wechselt nach einem Neustart. Das Programm wird jetzt beendet." },
                        Answer(DialogResult.OK, () => Get<ComboBox>(f, "cboxLanguage").SelectedItem = "Deutsch"));
                    Assert.Equal("de", SettingsIni().IniReadValue("Language", "lang"));
                    f.Dispose();
                    f = Start(keep: true);
                    Assert.Equal(new[] { "Spiel", "Start (S)", "Heim (-1)", "Heim" }, new[] { Get<TabPage>(f, "tabControl").Text, Get<Button>(f, "btnStart").Text, Get<Button>(f, "btnCorrectionHome").Text, f.txtHome.Text });
                    Click(f, "btnDisplayOnMain");
                    string shown = Get<Button>(f, "btnDisplayOnMain").Text;
                    Click(f, "btnDisplayOnMain");
                    // After one click the button reads the English "Hide on Main Panel", and after
                    // the second click it reads the German show text.
                    Assert.Equal(new[] { "Hide on Main Panel", "Auf der Anzeige zeigen" }, new[] { shown, Get<Button>(f, "btnDisplayOnMain").Text });
                    f.Dispose();

                    foreach (string[] lang in new[] { new[] { "tr", "Başlat (S)" }, new[] { "es", "Iniciar (S)" }, new[] { "it", "Avvia (S)" }, new[] { "pt", "Iniciar (S)" } })
                    {
                        // Writing the code directly into the settings file takes the place of
                        // choosing it from the list before each start.
                        SettingsIni().IniWriteValue("Language", "lang", lang[0]);
                        f = Start(keep: true);
                        Assert.Equal(lang[1], Get<Button>(f, "btnStart").Text);
                        f.Dispose();
                    }

                    // The invariant culture keeps the English result for "xx" from depending on
                    // the culture of the machine running the test.
                    Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
                    SettingsIni().IniWriteValue("Language", "lang", "xx");
                    f = Start(keep: true);
                    Assert.Equal("Start (S)", Get<Button>(f, "btnStart").Text);
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                    Thread.CurrentThread.CurrentUICulture = ui;
                }
            });
        }
    }
}
