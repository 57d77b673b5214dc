using System;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;

namespace RCSidekick.UI
{	/// <summary>
	/// Summary description for AboutForm.
	/// </summary>
	public partial class AboutForm : Form
	{

		public AboutForm()
		{

			InitializeComponent();
		}

		private void AboutForm_Load(object sender, EventArgs e)
		{

			// Get the application information from the executing assembly

			Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly(); 
			// Reads the version resource of the executing assembly's file, so the labels show
			// whatever product, company, version and comments it carries.
			System.Diagnostics.FileVersionInfo versionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(assembly.Location);

			// Fill in the information on the about form

			this.Text = String.Format("About {0}", versionInfo.ProductName);
			ctlProductName.Text = versionInfo.ProductName;
			ctlProductCompany.Text = versionInfo.CompanyName;
			ctlProductVersion.Text = String.Format("Version: {0}", versionInfo.FileVersion);
			ctlProductComments.Text = versionInfo.Comments;
		}
	}
}
