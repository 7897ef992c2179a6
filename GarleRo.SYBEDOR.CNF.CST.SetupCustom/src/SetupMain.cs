/*
 * Custom installer that the setup engine runs for install, commit, rollback and uninstall; at the
 * start and end of each phase it passes WriteFile a temp-folder path tagged _B or _E. Install
 * finds the setup window by product name, checks for an administrator and shows the progress
 * drawing. It then stops processes and runs the permission, registry and shortcut steps in that
 * order, advancing the bar by 0.4, 0.4 and 0.2. If one of those three steps fails, the drawing is
 * closed and an InstallException is thrown. Rollback and uninstall undo shortcuts first and then
 * the registry, ignoring errors in each step.
 */
namespace GarleRo.SYBEDOR.CNF.CST.SetupCustom
{
  using System;
  using System.ComponentModel;
  using System.Configuration.Install;
  using System.Collections;
  using System.IO;
  using System.Windows.Forms;
  using System.Drawing;
  using GarleRo.SYBEDOR.APP.CNF.LORRARIA.Pdl;

  /// <summary>
  /// 定制安装程序。
  /// </summary>
  [RunInstaller(true)]
  public class SetupMain : System.Configuration.Install.Installer
  {
    /// <summary>
    /// 安装程序
    /// </summary>
    public override void Install(IDictionary savedState)
    {
      base.Install(savedState);
      
      PublicFunction myFun = new PublicFunction(this.Context, savedState);

      // Each name joins the time, the phase tag and a random integer, for example
      // 14.03.07.1234567.Install_B.52731.ZMIA, so names made in the same second still differ by
      // the seven-digit fraction and the random number.
      myFun.WriteFile(Path.Combine(Path.GetTempPath(),
           (DateTime.Now).ToString("HH.mm.ss.fffffff") + ".Install_B."
           + new Random().Next().ToString() + ".ZMIA"));

      // This must come before Handle is read, because Handle searches for a window with exactly
      // this title.
      FindParentWinForm.FormTitle = myFun.GetAppParameters("ProductName");

      IntPtr formHandle = FindParentWinForm.Instance.Handle;

      //获取当先已经打开的Form窗体状态
      Rectangle FormRect = WinFormRectangle.GetFormRect(formHandle);

      //定制用户
      if (!PublicFunction.IsAdministrator())
      {
        // This is thrown before Start, so there is no drawing to close yet.
        throw new InstallException("当前帐户不是管理员，安装程序将退出！");
      }

      //制作进度图形
      ParentWinFormDrawImg.Start(formHandle, FormRect);
      
      //杀进程
      new StopKillProcess().Execute();

      try
      {
        PathPopedom pp = new PathPopedom(myFun);
        pp.Execute();
      }
      catch (Exception exp)
      {
        // Closing first stops the redraw timer and blanks the band before the installer reports
        // the failure.
        ParentWinFormDrawImg.Close();
        throw (new InstallException("权限设置出错：" + exp.Message));
      }

      ParentWinFormDrawImg.Value = Convert.ToSingle(ParentWinFormDrawImg.Value + 0.4);

      try
      {
        RegistryManage rm = new RegistryManage(myFun);
        rm.ExeInstall();
      }
      catch (Exception exp)
      {
        ParentWinFormDrawImg.Close();
        throw (new InstallException("写入注册表信息失败！"+exp.Message));
      }

      ParentWinFormDrawImg.Value = Convert.ToSingle(ParentWinFormDrawImg.Value + 0.4);

      // The shortcut step reports failure by returning false rather than by throwing.
      if (!new ShortcutManage(myFun).ExeInstall())
      {
        ParentWinFormDrawImg.Close();
        throw (new InstallException("创建快捷方式失败！"));
      }
      ParentWinFormDrawImg.Value = Convert.ToSingle(ParentWinFormDrawImg.Value + 0.2);

      myFun.WriteFile(Path.Combine(Path.GetTempPath(),
           (DateTime.Now).ToString("HH.mm.ss.fffffff") + ".Install_E."
           + new Random().Next().ToString() + ".ZMIA"));

      // At this point the three steps have added 0.4 + 0.4 + 0.2 to Value, a full bar, just before
      // the band is cleared.
      ParentWinFormDrawImg.Close();
    }

    /// <summary>
    /// 提交安装程序
    /// </summary>
    public override void Commit(IDictionary savedState)
    {
      base.Commit(savedState);
      PublicFunction myFun = new PublicFunction(this.Context, savedState);
      myFun.WriteFile(Path.Combine(Path.GetTempPath(),
           (DateTime.Now).ToString("HH.mm.ss.fffffff") + ".Commit_B."
           + new Random().Next().ToString() + ".ZMIA"));

      //不用增加程序的，已经增加了

      myFun = new PublicFunction(this.Context, savedState);
      myFun.WriteFile(Path.Combine(Path.GetTempPath(),
           (DateTime.Now).ToString("HH.mm.ss.fffffff") + ".Commit_E."
           + new Random().Next().ToString() + ".ZMIA"));
    }

    /// <summary>
    /// 异常回滚程序
    /// </summary>
    public override void Rollback(IDictionary savedState)
    {
      base.Rollback(savedState);
      PublicFunction myFun = new PublicFunction(this.Context, savedState);
      myFun.WriteFile(Path.Combine(Path.GetTempPath(),
           (DateTime.Now).ToString("HH.mm.ss.fffffff") + ".Rollback_B."
           + new Random().Next().ToString() + ".ZMIA"));

      #region[自建程序过程]

      new StopKillProcess().Execute();
      // Each undo step has its own empty catch, so a failure in the shortcut step still lets the
      // registry be rolled back.
      try
      {
        new ShortcutManage(myFun).ExeRollback();
      }
      catch { }
      try
      {
        new RegistryManage(myFun).ExeRollback();
      }
      catch { }

      #endregion[自建程序过程]

      // A new PublicFunction is made for the end marker, as in the other phases.
      myFun = new PublicFunction(this.Context, savedState);
      myFun.WriteFile(Path.Combine(Path.GetTempPath(),
           (DateTime.Now).ToString("HH.mm.ss.fffffff") + ".Rollback_E."
           + new Random().Next().ToString() + ".ZMIA"));
    }

    /// <summary>
    /// 卸载程序
    /// </summary>
    public override void Uninstall(IDictionary savedState)
    {
      base.Uninstall(savedState);
      PublicFunction myFun = new PublicFunction(this.Context, savedState);
      myFun.WriteFile(Path.Combine(Path.GetTempPath(),
           (DateTime.Now).ToString("HH.mm.ss.fffffff") + ".Uninstall_B."
           + new Random().Next().ToString() + ".ZMIA"));
      
      #region[自建卸载过程]
      new StopKillProcess().Execute();
      try
      {
        new ShortcutManage(myFun).ExeUninstall();
      }
      catch { }
      try
      {
        new RegistryManage(myFun).ExeUninstall();
      }
      catch { }
      #endregion[自建卸载过程]

      // As in rollback, the end marker is written even when the shortcut or registry step failed.
      myFun = new PublicFunction(this.Context,savedState);
      myFun.WriteFile(Path.Combine(Path.GetTempPath(),
           (DateTime.Now).ToString("HH.mm.ss.fffffff") + ".Uninstall_E."
           + new Random().Next().ToString() + ".ZMIA"));
    }
  }
}
