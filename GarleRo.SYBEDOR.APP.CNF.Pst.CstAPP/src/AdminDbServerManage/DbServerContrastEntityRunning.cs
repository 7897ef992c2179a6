/*
 * Compares the entity data of two servers, module by module, and builds a text report of the
 * differences in ResultText while three progress bars track modules, entities and records. The
 * constructor only stores both servers' addresses and admin logins. The work starts from
 * Form_Load, which shows the form and then runs myExecute synchronously on the UI thread, calling
 * Application.DoEvents so the bars repaint. myExecute first gets credentials for each server, then
 * requires equal server, client and database builds, then walks every module of the current
 * application. Any failure shows a message box and sets DialogResult to Cancel, while a complete
 * run sets it to OK.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.ABase;
using GarleRo.SYBEDOR.ALL.PST.ABase;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP;
using GarleRo.SYBEDOR.APP.Dal;

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminDbServerManage
{
	/// <summary>
	/// 对比中
	/// </summary>
	public class DbServerContrastEntityRunning : Form
	{
		private IContainer components;
		private System.Windows.Forms.ProgressBar zmModuleListProgress;
		private System.Windows.Forms.Label zmModuleListLabel;
		private System.Windows.Forms.Label zmSignListLabel;
		private System.Windows.Forms.ProgressBar zmSignListProgress;
		private System.Windows.Forms.Label zmRobjListLabel;
		private System.Windows.Forms.ProgressBar zmRobjListProgress;
		/// <summary>
		/// 释放所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.zmModuleListProgress = new System.Windows.Forms.ProgressBar();
			this.zmModuleListLabel = new System.Windows.Forms.Label();
			this.zmSignListLabel = new System.Windows.Forms.Label();
			this.zmSignListProgress = new System.Windows.Forms.ProgressBar();
			this.zmRobjListLabel = new System.Windows.Forms.Label();
			this.zmRobjListProgress = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// zmModuleListProgress
			// 
			this.zmModuleListProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.zmModuleListProgress.Location = new System.Drawing.Point(12, 31);
			this.zmModuleListProgress.Name = "zmModuleListProgress";
			this.zmModuleListProgress.Size = new System.Drawing.Size(408, 23);
			this.zmModuleListProgress.TabIndex = 93;
			// 
			// zmModuleListLabel
			// 
			this.zmModuleListLabel.AutoSize = true;
			this.zmModuleListLabel.Font = new System.Drawing.Font("宋体", 9F);
			this.zmModuleListLabel.Location = new System.Drawing.Point(12, 13);
			this.zmModuleListLabel.Name = "zmModuleListLabel";
			this.zmModuleListLabel.Size = new System.Drawing.Size(89, 12);
			this.zmModuleListLabel.TabIndex = 94;
			this.zmModuleListLabel.Text = "模块完成进度：";
			// 
			// zmSignListLabel
			// 
			this.zmSignListLabel.AutoSize = true;
			this.zmSignListLabel.Font = new System.Drawing.Font("宋体", 9F);
			this.zmSignListLabel.Location = new System.Drawing.Point(12, 71);
			this.zmSignListLabel.Name = "zmSignListLabel";
			this.zmSignListLabel.Size = new System.Drawing.Size(89, 12);
			this.zmSignListLabel.TabIndex = 96;
			this.zmSignListLabel.Text = "实体完成进度：";
			// 
			// zmSignListProgress
			// 
			this.zmSignListProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.zmSignListProgress.Location = new System.Drawing.Point(12, 89);
			this.zmSignListProgress.Name = "zmSignListProgress";
			this.zmSignListProgress.Size = new System.Drawing.Size(408, 23);
			this.zmSignListProgress.TabIndex = 95;
			// 
			// zmRobjListLabel
			// 
			this.zmRobjListLabel.AutoSize = true;
			this.zmRobjListLabel.Font = new System.Drawing.Font("宋体", 9F);
			this.zmRobjListLabel.Location = new System.Drawing.Point(12, 129);
			this.zmRobjListLabel.Name = "zmRobjListLabel";
			this.zmRobjListLabel.Size = new System.Drawing.Size(89, 12);
			this.zmRobjListLabel.TabIndex = 98;
			this.zmRobjListLabel.Text = "记录完成进度：";
			// 
			// zmRobjListProgress
			// 
			this.zmRobjListProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.zmRobjListProgress.Location = new System.Drawing.Point(12, 147);
			this.zmRobjListProgress.Name = "zmRobjListProgress";
			this.zmRobjListProgress.Size = new System.Drawing.Size(408, 23);
			this.zmRobjListProgress.TabIndex = 97;
			// 
			// DbServerContrastEntityRunning
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(432, 188);
			this.Controls.Add(this.zmRobjListLabel);
			this.Controls.Add(this.zmRobjListProgress);
			this.Controls.Add(this.zmSignListLabel);
			this.Controls.Add(this.zmSignListProgress);
			this.Controls.Add(this.zmModuleListLabel);
			this.Controls.Add(this.zmModuleListProgress);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DbServerContrastEntityRunning";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "服务器对比 运行中";
			this.Load += new System.EventHandler(this.Form_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion


		/// <summary>
		/// Passwords are stored here as given; myExecute later replaces them with their hashed form
		/// before any sign-in.
		/// </summary>
		public DbServerContrastEntityRunning(IModuleLaunch moduleLaunch, string firstServerUri, string firstAdminUserName, string firstAdminPassword,
			string secondServerUri, string secondAdminUserName, string secondAdminPassword)
		{
			this.ModuleLaunch = moduleLaunch;

			this.FirstServerUri = firstServerUri;
			this.FirstAdminUserName = firstAdminUserName;
			this.FirstAdminPassword = firstAdminPassword;
			this.SecondServerUri = secondServerUri;
			this.SecondAdminUserName = secondAdminUserName;
			this.SecondAdminPassword = secondAdminPassword;

			InitializeComponent();

			this.Icon = this.ModuleLaunch.AppMain.ProductICO;
		}

		private IModuleLaunch ModuleLaunch { get; set; }
		private string FirstServerUri { get; set; }
		private string FirstAdminUserName { get; set; }
		private string FirstAdminPassword { get; set; }
		private string SecondServerUri { get; set; }
		private string SecondAdminUserName { get; set; }
		private string SecondAdminPassword { get; set; }
		/// <summary>
		/// 结果文本
		/// </summary>
		public string ResultText { get; private set; }

		#region Form 事件
		/// <summary>
		/// Load fires before the form is first painted, so Show and DoEvents are called first to
		/// make the progress controls visible before the blocking comparison begins.
		/// </summary>
		private void Form_Load(Object sender, EventArgs e)
		{
			Show();
			Application.DoEvents();

			this.myExecute();
		}
		#endregion

		/// <summary>
		/// ResultText is first assigned only after both sign-ins and the build check succeed, so if
		/// the run is cancelled in those steps it stays null.
		/// </summary>
		private void myExecute()
		{
			#region 确定两个服务器的连接信息

			// Each password is replaced by the uppercase MD5 hex of a fixed prefix, the lowercased
			// user name and the password, and this hashed value is what UserSignIn receives and
			// the new credentials keep.
			this.FirstAdminPassword = new EncryptDecrypt().MD5ComputeHash("GarleRo.SYBEDOR.CorpStaff" + this.FirstAdminUserName.ToLower() + this.FirstAdminPassword).ToUpper();
			this.SecondAdminPassword = new EncryptDecrypt().MD5ComputeHash("GarleRo.SYBEDOR.CorpStaff" + this.SecondAdminUserName.ToLower() + this.SecondAdminPassword).ToUpper();

			SerializerWise clWise = SerializerWise.GetWise(this.ModuleLaunch.AppMain.UserCredentials.ClientTechnic);
			UserCredentials firstCredentials = new UserCredentials(), secondCredentials = new UserCredentials();



			// When server one is the current session's server and the user name matches ignoring
			// case, the session's credentials are copied and no sign-in is made; otherwise the
			// server's login web service is called.
			if (this.FirstServerUri == this.ModuleLaunch.AppMain.UserCredentials.ServerURI &&
				this.FirstAdminUserName.ToLower() == this.ModuleLaunch.AppMain.UserCredentials.UserName.ToLower())
			{
				firstCredentials = new CredentialsCopy<UserCredentials>().UserCredentialsCopy(this.ModuleLaunch.AppMain.UserCredentials);
			}
			else
			{
				try
				{
					WebUserLoginManage.UserLoginManage webLogin = new WebUserLoginManage.UserLoginManage();
					// The service path is appended directly, so FirstServerUri has to end with '/'
					// for the URL to be well formed.
					webLogin.Url = this.FirstServerUri + "WebService/UserLoginManage.asmx";

					WebUserLoginManage.UserCredentials webUserCredentials = new WebUserLoginManage.UserCredentials();
					webUserCredentials.ClientTechnic = "NET20";
					webUserCredentials.ServerURI = this.FirstServerUri;
					webUserCredentials.UserName = this.FirstAdminUserName;
					webUserCredentials.Password = this.FirstAdminPassword;

					WebUserLoginManage.Retinfo webRetinfo = webLogin.UserSignIn(webUserCredentials);
					// On success, PlusObj is deserialized into the staff record that supplies the
					// user id, rights, branch and record class and state, and PlusStr becomes the
					// session id; the credentials' own PlusStr and PlusObj are left empty.
					if (webRetinfo.IsRight)
					{
						AppCorpStaffManageRobj robj = new AppCorpStaffManageRobj();
						robj.ElementdictFormXmlstream(webRetinfo.PlusObj, SerializerWise.GetWise(webUserCredentials.ClientTechnic));

						firstCredentials.ClientTechnic = webUserCredentials.ClientTechnic;
						firstCredentials.ServerURI = webUserCredentials.ServerURI;
						firstCredentials.UserZGuid = robj.ZGuid;
						firstCredentials.SessionZGuid = webRetinfo.PlusStr;
						firstCredentials.UserName = webUserCredentials.UserName;
						firstCredentials.Password = webUserCredentials.Password;
						firstCredentials.Popedom = robj.UPopedom;
						firstCredentials.BranchZGuid = robj.BranchStore;
						firstCredentials.BranchText = robj.BranchStoreText;
						firstCredentials.RecClass = (Int32)robj.RecClass;
						firstCredentials.RecState = (Int32)robj.RecState;
						firstCredentials.PlusStr = "";
						firstCredentials.PlusObj = new byte[] { };
					}
					else { throw new Exception(); }
				}
				catch
				{
					// A rejected sign-in, thrown as a bare Exception, and any call or parse error
					// both end up here and end the run with Cancel.
					MessageBox.Show(this, "错误：服务器（一） 管理员登陆信息不正确", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.DialogResult = DialogResult.Cancel; return;
				}
			}

			// Same steps as for server one, reporting errors under server two.
			if (this.SecondServerUri == this.ModuleLaunch.AppMain.UserCredentials.ServerURI &&
				this.SecondAdminUserName.ToLower() == this.ModuleLaunch.AppMain.UserCredentials.UserName.ToLower())
			{
				secondCredentials = new CredentialsCopy<UserCredentials>().UserCredentialsCopy(this.ModuleLaunch.AppMain.UserCredentials);
			}
			else
			{
				try
				{
					WebUserLoginManage.UserLoginManage webLogin = new WebUserLoginManage.UserLoginManage();
					webLogin.Url = this.SecondServerUri + "WebService/UserLoginManage.asmx";

					WebUserLoginManage.UserCredentials webUserCredentials = new WebUserLoginManage.UserCredentials();
					webUserCredentials.ClientTechnic = "NET20";
					webUserCredentials.ServerURI = this.SecondServerUri;
					webUserCredentials.UserName = this.SecondAdminUserName;
					webUserCredentials.Password = this.SecondAdminPassword;

					WebUserLoginManage.Retinfo webRetinfo = webLogin.UserSignIn(webUserCredentials);
					if (webRetinfo.IsRight)
					{
						AppCorpStaffManageRobj robj = new AppCorpStaffManageRobj();
						robj.ElementdictFormXmlstream(webRetinfo.PlusObj, SerializerWise.GetWise(webUserCredentials.ClientTechnic));

						secondCredentials.ClientTechnic = webUserCredentials.ClientTechnic;
						secondCredentials.ServerURI = webUserCredentials.ServerURI;
						secondCredentials.UserZGuid = robj.ZGuid;
						secondCredentials.SessionZGuid = webRetinfo.PlusStr;
						secondCredentials.UserName = webUserCredentials.UserName;
						secondCredentials.Password = webUserCredentials.Password;
						secondCredentials.Popedom = robj.UPopedom;
						secondCredentials.BranchZGuid = robj.BranchStore;
						secondCredentials.BranchText = robj.BranchStoreText;
						secondCredentials.RecClass = (Int32)robj.RecClass;
						secondCredentials.RecState = (Int32)robj.RecState;
						secondCredentials.PlusStr = "";
						secondCredentials.PlusObj = new byte[] { };
					}
					else { throw new Exception(); }
				}
				catch
				{
					MessageBox.Show(this, "错误：服务器（二） 管理员登陆信息不正确", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.DialogResult = DialogResult.Cancel; return;
				}
			}


			// Each admin service gets its URL from WebServiceURL and its own copy of the matching
			// credentials; the server, client and database build strings must each be equal on
			// both servers, or the thrown message is shown and the run is cancelled.
			try
			{
				WebAppUserAndAdmin.AppUserAndAdmin firstAdmin = new WebAppUserAndAdmin.AppUserAndAdmin();
				firstAdmin.Url = this.ModuleLaunch.WebServiceURL(firstAdmin.GetType(), this.FirstServerUri);
				firstAdmin.UserCredentialsValue = new CredentialsCopy<WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(firstCredentials);

				WebAppUserAndAdmin.AppUserAndAdmin secondAdmin = new WebAppUserAndAdmin.AppUserAndAdmin();
				secondAdmin.Url = this.ModuleLaunch.WebServiceURL(secondAdmin.GetType(), this.SecondServerUri);
				secondAdmin.UserCredentialsValue = new CredentialsCopy<WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(secondCredentials);

				string firstServerBuild = firstAdmin.ServerServiceBuild();
				string firstClientBuild = firstAdmin.ClientCnfCstBuild();
				string firstDatabaseBuild = firstAdmin.DatabaseBuild();

				string secondServerBuild = secondAdmin.ServerServiceBuild();
				string secondClientBuild = secondAdmin.ClientCnfCstBuild();
				string secondDatabaseBuild = secondAdmin.DatabaseBuild();

				if (firstServerBuild != secondServerBuild) { throw new Exception("服务器（一）、（二） 的服务器版本不相等"); }
				if (firstClientBuild != secondClientBuild) { throw new Exception("服务器（一）、（二） 的客户端版本不相等"); }
				if (firstDatabaseBuild != secondDatabaseBuild) { throw new Exception("服务器（一）、（二） 的数据库版本不相等"); }
			}
			catch (Exception exc)
			{
				MessageBox.Show(this, "错误：" + exc.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.DialogResult = DialogResult.Cancel; return;
			}
			#endregion

			// The report opens with both server addresses, separated by a tab.
			this.ResultText = "服务器（一）" + "\t" + this.FirstServerUri + Environment.NewLine +
							  "服务器（二）" + "\t" + this.SecondServerUri;


			#region 对比数据
			string firstDConjTargetName = "", firstDConjTargetValue = "";
			List<AllEntitySignRobj> firstModuleSignList = null;
			List<RobjBase> firstRobjList = null;

			List<AllEntitySignRobj> secondModuleSignList = null;
			List<RobjBase> secondRobjList = null;

			ReadOnlyCollection<IModuleLaunch> moduleList = this.ModuleLaunch.AppMain.ModuleList;

			// Kept as a double so the progress divisions below are not integer divisions; for
			// example, module index 3 of 8 gives 3 / 8 * 100 = 37.5, which the cast truncates to
			// 37.
			double moduleListCount = moduleList.Count;
			for (int moduleIndex = 0; moduleIndex < moduleList.Count; moduleIndex++)
			{
				IModuleLaunch module = moduleList[moduleIndex];

				this.ResultText += Environment.NewLine + Environment.NewLine + module.ShowText;
				// The label counts modules already finished, so it reads 0/8 for the first of 8
				// modules and never shows 8/8.
				this.zmModuleListLabel.Text = "模块完成进度：" + moduleIndex.ToString() + "/" + moduleListCount.ToString();
				this.zmModuleListProgress.Value = (Int32)(moduleIndex / moduleListCount * 100);
				this.zmSignListLabel.Text = "实体完成进度：";
				this.zmSignListProgress.Value = 0;
				this.zmRobjListLabel.Text = "记录完成进度：";
				this.zmRobjListProgress.Value = 0;

				Application.DoEvents();

				try
				{
					// An error reading either server's sign list cancels the whole run, even if
					// earlier modules were already finished.
					firstModuleSignList = module.ContrastEntitySignList(firstCredentials);
					secondModuleSignList = module.ContrastEntitySignList(secondCredentials);
				}
				catch (Exception exc)
				{
					MessageBox.Show(this, "错误：" + exc.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.DialogResult = DialogResult.Cancel; return;
				}

				// The divisor is the larger of the two lists, while progress counts how many items
				// have left list one. With 5 entities on server one and 7 on server two, the label
				// starts at 2/7 and ends at 6/7. The loop runs only while list one is not empty,
				// so the divisor is never zero.
				double entityCount = firstModuleSignList.Count > secondModuleSignList.Count ? firstModuleSignList.Count : secondModuleSignList.Count;
				while (firstModuleSignList.Count > 0)
				{
					this.zmSignListLabel.Text = "实体完成进度：" + (entityCount - firstModuleSignList.Count).ToString() + "/" + entityCount.ToString();
					this.zmSignListProgress.Value = (Int32)((entityCount - firstModuleSignList.Count) / entityCount * 100);
					this.zmRobjListLabel.Text = "记录完成进度：";
					this.zmRobjListProgress.Value = 0;
					Application.DoEvents();

					AllEntitySignRobj entityName = firstModuleSignList[0];
					// Every entity taken from list one is also removed from list two. List.Remove
					// matches by the element's Equals, so what counts as the same entity depends
					// on how AllEntitySignRobj defines equality. A missing match is written with
					// ×, and a match gets a √ heading followed by a record comparison.
					firstModuleSignList.Remove(entityName);
					if (!secondModuleSignList.Remove(entityName))
					{
						this.ResultText += Environment.NewLine + "×\t" + entityName.EntityShowText + "(" + entityName.EntityName + ")" + "\t\t" + "服务器（二） 中不包含 相同实体标记";
						continue;
					}

					this.ResultText += Environment.NewLine + Environment.NewLine + "√\t" + entityName.EntityShowText + "(" + entityName.EntityName + ")" + "\t\t";

					// Both values are reset to empty for each entity and passed unchanged to both
					// servers' record queries.
					firstDConjTargetName = "";
					firstDConjTargetValue = "";
					try
					{
						firstRobjList = module.ContrastEntityRobjList(firstCredentials, entityName, firstDConjTargetName, firstDConjTargetValue);
						secondRobjList = module.ContrastEntityRobjList(secondCredentials, entityName, firstDConjTargetName, firstDConjTargetValue);
					}
					catch (Exception exc)
					{
						MessageBox.Show(this, "错误：" + exc.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
						this.DialogResult = DialogResult.Cancel; return;
					}

					// Uses the same scheme as the entities: each matched record is removed from
					// both lists and written with √, its primary-column value and its text, and
					// each unmatched record is written with ×.
					double recordCount = firstRobjList.Count > secondRobjList.Count ? firstRobjList.Count : secondRobjList.Count;
					while (firstRobjList.Count > 0)
					{
						this.zmRobjListLabel.Text = "记录完成进度：" + (recordCount - firstRobjList.Count).ToString() + "/" + recordCount.ToString();
						this.zmRobjListProgress.Value = (Int32)((recordCount - firstRobjList.Count) / recordCount * 100);
						Application.DoEvents();

						RobjBase robj = firstRobjList[0];
						firstRobjList.Remove(robj);
						if (!secondRobjList.Remove(robj))
						{
							this.ResultText += Environment.NewLine + "\t\t×\t" + robj.ElementGet(entityName.PrimaryColumnName) + "\t" + robj + "\t\t" + "服务器（二） 中不包含 相同记录";
							continue;
						}

						this.ResultText += Environment.NewLine + "\t\t√\t" + robj.ElementGet(entityName.PrimaryColumnName) + "\t" + robj + "\t\t";
					}

					// Whatever remains in list two had no equal in list one, so it exists only on
					// server two.
					while (secondRobjList.Count > 0)
					{
						RobjBase robj = secondRobjList[0];
						secondRobjList.Remove(robj);
						this.ResultText += Environment.NewLine + "\t\t×\t" + robj.ElementGet(entityName.PrimaryColumnName) + "\t" + robj + "\t\t" + "服务器（一） 中不包含 相同记录";
					}

				}

				// Entities left in list two after the loop above exist only on server two and are
				// reported with ×.
				while (secondModuleSignList.Count > 0)
				{
					AllEntitySignRobj entityName = secondModuleSignList[0];
					secondModuleSignList.Remove(entityName);
					this.ResultText += Environment.NewLine + "×\t" + entityName.EntityShowText + "(" + entityName.EntityName + ")" + "\t\t" + "服务器（一） 中不包含 相同实体标记";
				}
			}
			#endregion


			// OK is set only after every module has been processed without an error.
			this.DialogResult = DialogResult.OK;
		}
	}
}
