using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using MelviDex;
using MelviDex.Login;
using MelviDex.PSClasses;
using Newtonsoft.Json.Linq;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using Telerik.WinControls.UI;

namespace RenneTro.ProcessOrganizer.Tests.Login
{
    /// <summary>Shared steps of the sign-in and profile screen tests.</summary>
    internal static class LoginScreens
    {
        /// <summary>Changes the server's data file (the server reads it again before its next request).</summary>
        public static void ChangeData(TestServer server, Action<JObject> change)
        {
            var data = JObject.Parse(File.ReadAllText(server.DataFile));
            change(data);
            File.WriteAllText(server.DataFile, data.ToString());
        }

        /// <summary>The record of the data's list whose property has the value.</summary>
        public static JObject Record(JObject data, string list, string property, object value)
        {
            foreach (JObject record in (JArray)data[list])
            {
                if (string.Equals(record[property]?.ToString(), value.ToString(), StringComparison.OrdinalIgnoreCase)) return record;
            }
            throw new InvalidOperationException("No " + list + " record with " + property + " " + value);
        }

        /// <summary>Nobody signed in: the login window begins so.</summary>
        public static FrmLogin OpenLogin(TestServer server)
        {
            TestConfig.PointAt(server);
            MbApplication.MUser = null;
            var form = new FrmLogin { PublishVersion = "Test" };
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Types the user name and password into the login window and clicks Login. The windows it opens are handed
        /// to the step (just after each shows, outside the answering timer); message boxes are closed with OK.
        /// Gives "caption: text" of each message box.
        /// </summary>
        public static List<string> SignIn(FrmLogin form, string user, string password, Action<Form> step = null)
        {
            step = step ?? Agree;
            using (var answers = new ModalAnswers(dialog =>
            {
                if (dialog.GetType().Name != "MessageBoxForm") dialog.BeginInvoke((Action)(() => step(dialog)));
                return null;
            }))
            {
                FormDriver.Field<MbguiTextBox>(form, "txtUserName").Text = user;
                FormDriver.Field<MbguiTextBox>(form, "txtPassword").Text = password;
                FormDriver.Field<RadButton>(form, "radBtnLogin").PerformClick();
                Application.DoEvents();
                return answers.Messages;
            }
        }

        /// <summary>Agrees to the licence agreement when it is asked.</summary>
        public static void Agree(Form dialog)
        {
            if (dialog is FrmEndUserLicenseAgreement) FormDriver.Field<RadButton>(dialog, "btnAgree").PerformClick();
        }

        /// <summary>Runs the action, handing each window it opens to the step as SignIn does; gives the message boxes.</summary>
        public static List<string> WithDialogs(Action action, Action<Form> step = null)
        {
            using (var answers = new ModalAnswers(dialog =>
            {
                if (step != null && dialog.GetType().Name != "MessageBoxForm") dialog.BeginInvoke((Action)(() => step(dialog)));
                return null;
            }))
            {
                action();
                Application.DoEvents();
                return answers.Messages;
            }
        }

        /// <summary>The API as another program signed in as the user would call it.</summary>
        public static MbUser UserApi(TestServer server, string user, string password, int company = 1)
        {
            return new MbUser(user, password, company, server.ApiUri);
        }

        public static T Field<T>(object form, string name) => FormDriver.Field<T>(form, name);
    }
}
