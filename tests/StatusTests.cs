/*
 * Tests drive two forms against a shared device state file whose name=value lines each test may
 * rewrite with Set. The file is read when the class is built and written back in Dispose, so the
 * state is restored after every test. URL checks go through Serve, a loopback listener on a
 * background thread that answers raw HTTP and records each request line with the cursor at that
 * moment. Tests that wait for a form to notice a file change poll with Until, which pumps the
 * message loop so the form's handlers run on the test thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>005 and 029 on the device state (state.txt); each test puts the state back.</summary>
    public class StatusTests : IDisposable
    {
        static readonly string StateFile = Path.Combine(Ui.DeviceDir, "state.txt");
        /// <summary>
        /// Read per instance: xUnit builds a new instance for each test, so Dispose undoes only
        /// that test's changes.
        /// </summary>
        readonly string saved = File.ReadAllText(StateFile);

        public void Dispose() => File.WriteAllText(StateFile, saved);

        /// <summary>
        /// Drops every line starting with name= and appends the new pair, so repeated calls leave
        /// one entry; e.g. Set("A","1") on lines "A=0","B=2" gives "B=2","A=1", while a line "AB=3"
        /// is kept.
        /// </summary>
        static void Set(string name, string value) =>
            File.WriteAllLines(StateFile, File.ReadAllLines(StateFile).Where(l => !l.StartsWith(name + "=")).Concat(new[] { name + "=" + value }));

        /// <summary>Lets the form run until the broker has seen the file change.</summary>
        static void Until(Func<bool> done)
        {
            // At most 250 rounds of 20 ms, about five seconds; DoEvents lets the form's timers and
            // notifications run meanwhile, and the final Assert makes a timeout fail.
            for (int i = 0; i < 250 && !done(); i++) { Application.DoEvents(); Thread.Sleep(20); }
            Assert.True(done());
        }

        /// <summary>An HTTP server on 127.0.0.1: 404 for /missing, else 200; keeps each request line and the cursor then.</summary>
        static int Serve(List<string> requests, List<Cursor> cursors)
        {
            // Port 0 lets the system pick a free port, which is read back and returned at the end.
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            new Thread(() =>
            {
                while (true)
                    using (var client = server.AcceptTcpClient())
                    {
                        var reader = new StreamReader(client.GetStream());
                        string line = reader.ReadLine();
                        // Skips header lines up to the blank line ending the request head; no body
                        // is read.
                        while (reader.ReadLine() != "") { }
                        // Locked because the test thread reads these lists while this thread
                        // appends to them.
                        lock (requests) { requests.Add(line); cursors.Add(Cursor.Current); }
                        // Any request line containing /missing gets 404; Connection: close and
                        // disposing the client keep one request per connection.
                        var answer = Encoding.ASCII.GetBytes("HTTP/1.1 " + (line.Contains("/missing") ? "404 Not Found" : "200 OK") + "\r\nContent-Length: 2\r\nConnection: close\r\n\r\nok");
                        client.GetStream().Write(answer, 0, answer.Length);
                    }
            }) { IsBackground = true }.Start();
            return ((IPEndPoint)server.LocalEndpoint).Port;
        }

        [Fact]
        public void ConnectionsCheckUrl()
        {
            var requests = new List<string>();
            int port = Serve(requests, new List<Cursor>());
            var form = Ui.Show(new Connections.Form1());
            var url = Ui.Get<TextBox>(form, "txtUrl");
            var label = Ui.Get<Label>(form, "lblUrl");
            var button = Ui.Get<Button>(form, "butCheckUrl");
            // Sets the address, clicks and returns the label, relying on the click finishing its
            // check before PerformClick returns.
            string Check(string text) { url.Text = text; button.PerformClick(); return label.Text; }

            Assert.Equal("True", Check($"http://127.0.0.1:{port}/index.html"));
            Assert.Equal("False", Check($"http://127.0.0.1:{port}/missing.html"));
            // A www. address goes through a proxy on this machine, which sees it with http:// added.
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
            try { Assert.Equal("True", Check("www.example.com/")); }
            finally { WebRequest.DefaultWebProxy = proxy; }
            // Through a proxy the request line carries the full URL followed by a space and the
            // HTTP version.
            Assert.StartsWith("GET http://www.example.com/ ", requests.Last());
            form.Close();
        }

        [Fact]
        public void ConnectionsSecondWayWithWaitCursor()
        {
            var requests = new List<string>();
            var cursors = new List<Cursor>();
            int port = Serve(requests, cursors);
            var form = Ui.Show(new Connections.Form1());
            var url = Ui.Get<TextBox>(form, "txtUrl");
            var label = Ui.Get<Label>(form, "lblUrl");
            url.Text = $"http://127.0.0.1:{port}/";
            Ui.Get<Button>(form, "butCheckUrl2").PerformClick();
            Assert.Equal("Указанный адрес доступен", label.Text);
            // Single proves exactly one request arrived and that the wait cursor was on while it
            // was served; the next line checks it was reset.
            Assert.Equal(Cursors.WaitCursor, cursors.Single());
            Assert.Equal(Cursors.Default, Cursor.Current);
            url.Text = $"http://127.0.0.1:{port}/missing";
            Ui.Get<Button>(form, "butCheckUrl2").PerformClick();
            Assert.Equal("Указанный адрес не доступен", label.Text);
            form.Close();
        }

        [Fact]
        public void ConnectionsNetworkStateFollowsDevice()
        {
            // Set before the form is created so its first label text reflects zero connections.
            Set("ConnectionsCount", "0");
            var form = Ui.Show(new Connections.Form1());
            var state = Ui.Get<Label>(form, "lblNetworkState");
            Assert.Equal("Сетевые соединения не установлены", state.Text);
            Set("ConnectionsCount", "2");
            // Changed only after the form is shown, so the form must pick up the file change by
            // itself.
            Until(() => state.Text == "Сетевые соединения установлены");
            form.Close();
        }

        static StateAndNotificationsBroker_CS.Form1 Broker(out ListBox list)
        {
            var form = Ui.Show(new StateAndNotificationsBroker_CS.Form1());
            list = Ui.Get<ListBox>(form, "lstInfo");
            return form;
        }

        [Fact]
        public void BrokerInfoList()
        {
            Set("PhoneOperatorName", "Тест-Сеть");
            Set("MessagingSmsUnread", "5");
            Set("PhoneNoSim", "False");
            var form = Broker(out ListBox list);
            Ui.Get<MenuItem>(form, "menuItemInfo").PerformClick();
            // Nine info lines; the checked indexes 0, 5 and 8 hold the values set above.
            Assert.Equal(9, list.Items.Count);
            Assert.Equal("Название оператора: Тест-Сеть", list.Items[0]);
            Assert.Equal("Непрочитано SMS-сообщений: 5", list.Items[5]);
            Assert.Equal("Наличие SIM-карты: True", list.Items[8]);
            form.Close();
        }

        [Fact]
        public void BrokerOwnerEmailAndItsChange()
        {
            Set("OwnerEmail", "first@example.com");
            var form = Broker(out ListBox list);
            Ui.Get<MenuItem>(form, "menuItemEmailOwner").PerformClick();
            Assert.Equal(new object[] { "first@example.com" }, list.Items.Cast<object>());
            // Even with the info view chosen, a change of OwnerEmail must bring the list back to
            // the single new address.
            Ui.Get<MenuItem>(form, "menuItemInfo").PerformClick();
            Set("OwnerEmail", "second@example.com");
            Until(() => list.Items.Count == 1 && (string)list.Items[0] == "second@example.com");
            form.Close();
        }

        [Fact]
        public void BrokerBatteryMessage()
        {
            Set("PowerBatteryStrength", "Low");
            Set("PowerBatteryState", "Charging, Low");
            var form = Broker(out ListBox list);
            // Modal closes each message box with OK and collects its text; both battery lines
            // arrive in one box joined by \n.
            var texts = Ui.Modal(() => Ui.Get<MenuItem>(form, "menuItemBattery").PerformClick());
            Assert.Equal(new[] { "Уровень зарядки: Низкий (21-40%)\nСостояние батареи: Заряжается Низкий заряд " }, texts);
            form.Close();
        }

        [Fact]
        public void BrokerExit()
        {
            var form = Broker(out ListBox list);
            Ui.Get<MenuItem>(form, "menuItemExit").PerformClick();
            // The exit item must both close and dispose the form, so no Close call follows.
            Assert.True(form.IsDisposed);
        }
    }
}
