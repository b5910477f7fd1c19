using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Trans;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using WebApiStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A user session of its own, as a host with several users would hold.</summary>
public class TestUser : UserInfo { }

/// <summary>The host's part: the web API stand-in on 127.0.0.1, system variables and tables, logins and answered boxes.</summary>
public static class Env
{
    public static readonly StandInServer Server;
    public static readonly string Home = Path.Combine(Path.GetTempPath(), "dms-tests-" + Guid.NewGuid().ToString("N"));

    static Env()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        string serverHome = Path.GetDirectoryName(typeof(StandInServer).Assembly.Location);
        Server = new StandInServer(port, Path.Combine(serverHome, "data"), Path.Combine(Home, "serverlog"));
        Server.Start();
        SystemVariable.APIUrl = Server.BaseUrl;
        SystemVariable.Context = "dms";
        SystemVariable.PrivateDataFileFolder = Path.Combine(Home, "data");
        SystemVariable.ApplicationLanguage = "JPN";
        LoadSystemTables();
    }

    public static void LoadSystemTables()
    {
        using (var req = new DmsWebRequest())
        {
            req.WebAPI = WebAPIDefine.SystemLoad;
            Assert.True(req.DoPostAsync(false, "").Result);
            SystemTables.Labels = req.DeserializeObject<DataTable>("Labels");
            SystemTables.Messages = req.DeserializeObject<DataTable>("Messages");
            SystemTables.Options = req.DeserializeObject<DataTable>("Options");
        }
    }

    /// <summary>Logs in as a fresh session that becomes the current user.</summary>
    public static UserInfo Login(string userId, string password)
    {
        var user = new TestUser();
        UserInfo.SetInstance(user);
        Assert.True(user.Authenticate(userId, password, "JPN", "G0001"));
        return user;
    }

    /// <summary>Runs the action, answering each message box it opens with the answer, a file dialog
    /// by typing saveAs and pressing Save, and any other modal form through other; returns the
    /// texts of the messages shown.</summary>
    public static List<string> Answering(DialogResult answer, Action action, string saveAs = null, Action<Form> other = null)
    {
        var shown = new List<string>();
        DMSMessageBox.GenericEventHandler record = (s, e) => { if (e.Key == "SendErrMessage") shown.Add((string)e.Values[0]); };
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
            {
                if (f.GetType().Name == "MessageBoxForm")
                {
                    f.DialogResult = answer;
                }
                else if (f.GetType().Name == "DialogForm" && saveAs != null)
                {
                    var controls = f.Controls.Cast<Control>().ToList();
                    controls.OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = saveAs;
                    controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                }
                else
                {
                    other?.Invoke(f);
                }
            }
        };
        DMSMessageBox.Generic += record;
        timer.Start();
        try { action(); }
        finally
        {
            timer.Stop();
            DMSMessageBox.Generic -= record;
        }
        return shown;
    }
}
