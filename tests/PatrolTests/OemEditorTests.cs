/*
 * Runs the PatrolOEM branding editor against the real Language.xml in the test binaries folder.
 * The constructor snapshots the file's bytes and Dispose writes them back, so each test can save
 * into the file freely. One test checks that the form loads the software name from the FrmAbout
 * section. It then checks that saving writes the name, version and company into the FrmAbout,
 * Form1 and FormMain sections and closes the form. A theory feeds three kinds of bad input and
 * expects the matching OEM error text, a form still open and a file unchanged.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace PatrolTests
{
    /// <summary>The OEM editor loads the branding from Language.xml, checks its input and saves it back.</summary>
    public class OemEditorTests : IDisposable
    {
        private readonly string mFile = Path.Combine(Application.StartupPath, "Language.xml");
        private readonly byte[] mOriginal;

        public OemEditorTests()
        {
            // Taken before any test body runs, so Dispose can restore the exact bytes even after a
            // save has rewritten the file.
            mOriginal = File.ReadAllBytes(mFile);
        }

        public void Dispose()
        {
            File.WriteAllBytes(mFile, mOriginal);
        }

        private static string Read(string file, string section, string key)
        {
            var doc = new XmlDocument();
            doc.Load(file);
            // Looks up child elements by name under the root; a missing section or key gives null
            // from the indexer, and the next step throws a NullReferenceException.
            return doc.DocumentElement[section][key].InnerText;
        }

        private PatrolOEM.Form1 Open()
        {
            var form = new PatrolOEM.Form1();
            form.Show();
            // Pumps pending window messages after Show so the form has settled before the tests
            // read or set its fields.
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void LoadsTheBrandingAndSavesItIntoEverySection()
        {
            PatrolOEM.Form1 form = Open();
            Assert.Equal(Read(mFile, "FrmAbout", "_Name"), Ui.Field<TextBox>(form, "TxtSoftware").Text);
            Assert.True(Ui.Field<Button>(form, "BtnSave").Visible);

            Ui.Field<TextBox>(form, "TxtSoftware").Text = "Tour Guard";
            Ui.Field<TextBox>(form, "TxtVer").Text = "Ver 2.5";
            Ui.Field<TextBox>(form, "TxtCompanyName").Text = "Guard Co.";
            Ui.Field<Button>(form, "BtnSave").PerformClick();

            // A successful save is expected to close and dispose the form, unlike the refused
            // cases in the theory below.
            Assert.True(form.IsDisposed);
            Assert.Equal("Tour Guard", Read(mFile, "FrmAbout", "_Name"));
            Assert.Equal("Ver 2.5", Read(mFile, "FrmAbout", "_Version"));
            Assert.Equal("Tour Guard", Read(mFile, "Form1", "Form1Title"));
            Assert.Equal("Guard Co.", Read(mFile, "Form1", "_company"));
            Assert.Equal("Tour Guard", Read(mFile, "FormMain", "SoftwareName"));
        }

        [Theory]
        [InlineData("", "2.1", "SoftwareNameErr")]
        [InlineData("Tour Guard", " ", "VerErr")]
        [InlineData("Tour Guard", "1.2.3", "VerFormatErr")]
        public void RefusesBadInputWithItsMessageAndSavesNothing(string name, string version, string errorKey)
        {
            PatrolOEM.Form1 form = Open();
            Ui.Field<TextBox>(form, "TxtSoftware").Text = name;
            Ui.Field<TextBox>(form, "TxtVer").Text = version;

            var seen = Ui.Answering(DialogResult.OK, () => Ui.Field<Button>(form, "BtnSave").PerformClick());

            // The expected texts are read from the OEM section of the same file, so the assertion
            // holds whatever language the file carries.
            Assert.Equal(new[] { Read(mFile, "OEM", errorKey) }, seen);
            Assert.False(form.IsDisposed);
            // A byte-for-byte comparison with the snapshot, so even a rewrite with unchanged
            // values would fail here.
            Assert.Equal(mOriginal, File.ReadAllBytes(mFile));
            // After a refusal the form stays open, so it is closed here explicitly.
            form.Close();
        }
    }
}
