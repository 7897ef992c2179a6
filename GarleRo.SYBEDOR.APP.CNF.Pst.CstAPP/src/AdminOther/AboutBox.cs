using System;
using System.Windows.Forms;

using GarleRo.SYBEDOR.ALL.PST.ABase;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin;

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminOther
{
	public partial class AboutBox : Form
	{
	    public IModuleLaunch ModuleLaunch { get; private set; }

		public AboutBox(IModuleLaunch moduleLaunch)
		{
			// Set before the icon line, which reads the app through this context.
			this.ModuleLaunch = moduleLaunch;
			this.InitializeComponent();
			this.Icon = this.ModuleLaunch.AppMain.ProductICO;
		}

		private void Form_Load(object sender, EventArgs e)
		{
			// Shows and paints the dialog before the blocking service calls below.
			this.Show(); Application.DoEvents();

			var s_ApiServer = new AppUserAndAdmin();
			s_ApiServer.Url = this.ModuleLaunch.WebServiceURL(s_ApiServer.GetType());
			s_ApiServer.UserCredentialsValue = new GarleRo.SYBEDOR.ALL.ABase.CredentialsCopy<GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(this.ModuleLaunch.AppMain.UserCredentials);
			this.zmProductName.Text = "软件名称：" + s_ApiServer.ProductTitle();
			this.zmCopyrightType.Text = "版本类型：" + s_ApiServer.CopyrightType();
			this.zmCopyrightDate.Text = "版本日期：" + s_ApiServer.CopyrightDate();
			this.zmUseCompany.Text = "使用公司：" + s_ApiServer.LicensedToFullName();
			this.zmProductSupport.Text = "技术支持：" + s_ApiServer.ProductSupport();
			// Joins the three build strings with two spaces.
			this.zmProductVersion.Text = "软件版本：" + s_ApiServer.DatabaseBuild() + "  " + s_ApiServer.ServerServiceBuild() + "  " + s_ApiServer.ClientCnfCstBuild();
			
			var s_DescriptionText = s_ApiServer.CopyrightWarning();
			// Null or empty means no warning, so a built-in text is shown instead.
			if (string.IsNullOrEmpty(s_DescriptionText))
			{
				this.zmDescription.Text = "警告: 本计算机程序受著作权法和国际条约保护。如未经授权而擅自复制或\r\n\r\n传播本程序(或其中任何部分)，将受到严厉的民事及刑事制裁，并将在法律\r\n\r\n许可的范围内受到最大程度的起诉。";
				this.zmLicActivation.Visible = false;
			}
			else
			{
				this.zmDescription.Text = s_DescriptionText;
				this.zmLicActivation.Visible = true;
			}
		}

		private void zmOK_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void zmLicActivation_Click(object sender, EventArgs e)
		{
			// Hands activation over to the main application.
			this.ModuleLaunch.AppMain.LicActivationGuideShow();
		}
	}
}
