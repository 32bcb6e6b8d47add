using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DrasaNex.Tests
{
    public class LauncherTests
    {
        [Fact]
        public void M1_LauncherOpensTheMX9000Window()
        {
            Ui.Run(() =>
            {
                frmMain main = new frmMain();
                main.Show();
                Ui.Field<Button>(main, "mx9000Button").PerformClick();
                Assert.True(Ui.WaitFor(() => Application.OpenForms.OfType<frmMX9000>().Any(f => f.Visible)));
            });
        }

        [Fact]
        public void M2_AboutShowsProductAndVersion()
        {
            Ui.Run(() =>
            {
                frmMain main = new frmMain();
                main.Show();
                string shown = null;
                Ui.WhenShown<frmAbout>(about => { shown = Ui.Field<Label>(about, "version").Text; about.Close(); });
                Ui.Click(main, "aboutToolStripMenuItem_Click");
                Assert.Equal("DrasaNex " + typeof(frmMain).Assembly.GetName().Version, shown);
            });
        }
    }
}
