/*
 * Builds the About dialog, then fills the name and version labels from the running assembly's
 * metadata.
 */
using System.Reflection;
using System.Windows.Forms;

namespace WPADChecker {
    public partial class About : Form {
        public About() {
            InitializeComponent();
            AssemblyName name = Assembly.GetExecutingAssembly().GetName();
            L_Name.Text = name.Name;
            L_Version.Text = "Version " + name.Version;
        }
    }
}
