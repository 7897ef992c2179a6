using System;
using System.Reflection;
using System.Windows.Forms;
using GarleRo.LIB.DNF.Fenlenix;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP;

namespace GarleRo.Tests.Client
{
    /// <summary>Starts the program's main window against the running stand-in server, as a user logs in.</summary>
    public static class Client
    {
        public static string ServerUri
        {
            get { return Environment.GetEnvironmentVariable("SYBEDOR_TEST_SERVER") ?? "http://127.0.0.1:7790/"; }
        }

        /// <summary>Types into the login form and clicks its login button.</summary>
        public static void Login(Form login, string server, string user, string password)
        {
            UiDriver.Field<TextBox>(login, "zmServerURI").Text = server;
            UiDriver.Field<TextBox>(login, "zmUserName").Text = user;
            UiDriver.Field<TextBox>(login, "zmPassword").Text = password;
            Click(UiDriver.Field<Picbutton>(login, "zmButOK"));
        }

        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>Creates AppMain, which shows AppLogin first, and logs in; other forms go to onForm.</summary>
        public static AppMain Start(string user = "admin", string password = "admin")
        {
            using (UiDriver login = new UiDriver(form => { if (form is AppLogin) Login(form, ServerUri, user, password); }))
            {
                return new AppMain();
            }
        }
    }
}
