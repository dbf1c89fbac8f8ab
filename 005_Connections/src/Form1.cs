/*
 * Form that checks whether a typed address answers an HTTP request with status OK, and shows
 * whether any network connections exist. Both buttons call CheckUrl on the UI thread; the second
 * one wraps the call in CursorWait and shows a sentence instead of True or False. On load, a
 * SystemState watcher for ConnectionsCount sets the network label, and later changes come through
 * Changed into GetNetworkState.
 */
#region Using Directives
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.ComponentModel;
using Microsoft.WindowsMobile.Status;
using System.Net;
using System.Net.Sockets;
#endregion

namespace Connections
{
	/// <summary>
	/// Стартовая форма.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private MainMenu mainMenu1;
		private Button butCheckUrl;
		private Label lblUrl;
		private TextBox txtUrl;
		private Button butCheckUrl2;
		private Label lblNetworkState;

		#region Converters
		SystemState networkChecker = null;
		#endregion

		private System.ComponentModel.IContainer components = null;

		#region Constructor and Destructor
		public Form1()
		{
			InitializeComponent();

			this.MinimizeBox = false;
		}
		#endregion

		/// <summary>
		/// Returns false on any exception, including a timeout or an address that Create cannot
		/// parse.
		/// </summary>
		public static bool CheckUrl(string url)
		{
			if (url.ToLower().StartsWith("www.")) {
				url = "http://" + url;
			}
			
			HttpWebRequest request = null;
			HttpWebResponse response = null;
			try
			{
				request = (HttpWebRequest)HttpWebRequest.Create(url);
				// Если сделать слишком маленьким, то будет возникать ошибка
				// "Сервер не отвечает"
				request.Timeout = 10000;
				// Timeout is in milliseconds, so this waits up to 10 seconds.
				request.KeepAlive = false;
				
				// Глючная фигня
				request.Credentials = null;

				response = (HttpWebResponse)request.GetResponse();

				if (response != null)
					return response.StatusCode == HttpStatusCode.OK;
				else
					return false;
			}
			catch
			{
				return false;
			}
			finally
			{
				// Runs on every path, so the response is closed and the request aborted even after
				// a return.
				if (response != null) 
				{
					response.Close();
					response = null;
				}

				if (request != null) 
				{
					request.Abort();
					request = null;
				}
			}
		}

		private void butCheckUrl_Click(object sender, System.EventArgs e)
		{
			// bool.ToString shows "True" or "False".
			lblUrl.Text = CheckUrl(txtUrl.Text).ToString();
		}

		private void butCheckUrl2_Click(object sender, System.EventArgs e)
		{
			using (CursorWait wait = new CursorWait()) {
				if (CheckUrl(txtUrl.Text)) {
					lblUrl.Text = "Указанный адрес доступен";
				}
				else {
					lblUrl.Text = "Указанный адрес не доступен";
				}
			}
		}
		#region Connections
		private void Form1_Load(object sender, EventArgs e)
		{
			// Запускаем наблюдателя 
			networkChecker = new SystemState(SystemProperty.ConnectionsCount);
			// The field keeps the watcher for the form's lifetime.
			networkChecker.Changed += new ChangeEventHandler(NetworkChecker_Changed);

			// Sets the label right away, since Changed reports only later changes.
			GetNetworkState(SystemState.ConnectionsCount);
		}

		private void NetworkChecker_Changed(object sender, ChangeEventArgs args)
		{
			// NewValue is an object and is cast to int.
			int connectionsCount = (int)args.NewValue;
			GetNetworkState(connectionsCount);
		}

		private void GetNetworkState(int connectionsCount)
		{
			// Any count above zero counts as connected.
			if (connectionsCount > 0)
			{
				lblNetworkState.Text = "Сетевые соединения установлены";
			}
			else
			{
				lblNetworkState.Text = "Сетевые соединения не установлены";
			}
		}
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.butCheckUrl = new System.Windows.Forms.Button();
			this.lblUrl = new System.Windows.Forms.Label();
			this.txtUrl = new System.Windows.Forms.TextBox();
			this.butCheckUrl2 = new System.Windows.Forms.Button();
			this.lblNetworkState = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// butCheckUrl
			// 
			this.butCheckUrl.Location = new System.Drawing.Point(51, 70);
			this.butCheckUrl.Name = "butCheckUrl";
			this.butCheckUrl.Size = new System.Drawing.Size(128, 24);
			this.butCheckUrl.TabIndex = 0;
			this.butCheckUrl.Text = "Проверка URL";
			this.butCheckUrl.Click += new System.EventHandler(this.butCheckUrl_Click);
			// 
			// lblUrl
			// 
			this.lblUrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.lblUrl.Location = new System.Drawing.Point(16, 44);
			this.lblUrl.Name = "lblUrl";
			this.lblUrl.Size = new System.Drawing.Size(209, 23);
			// 
			// txtUrl
			// 
			this.txtUrl.Location = new System.Drawing.Point(16, 16);
			this.txtUrl.Name = "txtUrl";
			this.txtUrl.Size = new System.Drawing.Size(209, 25);
			this.txtUrl.TabIndex = 2;
			// 
			// butCheckUrl2
			// 
			this.butCheckUrl2.Location = new System.Drawing.Point(52, 100);
			this.butCheckUrl2.Name = "butCheckUrl2";
			this.butCheckUrl2.Size = new System.Drawing.Size(128, 24);
			this.butCheckUrl2.TabIndex = 4;
			this.butCheckUrl2.Text = "Второй способ";
			this.butCheckUrl2.Click += new System.EventHandler(this.butCheckUrl2_Click);
			// 
			// lblNetworkState
			// 
			this.lblNetworkState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.lblNetworkState.Location = new System.Drawing.Point(28, 186);
			this.lblNetworkState.Name = "lblNetworkState";
			this.lblNetworkState.Size = new System.Drawing.Size(196, 26);
			this.lblNetworkState.Text = "Сеть: ";
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.lblNetworkState);
			this.Controls.Add(this.butCheckUrl2);
			this.Controls.Add(this.txtUrl);
			this.Controls.Add(this.lblUrl);
			this.Controls.Add(this.butCheckUrl);
			this.Menu = this.mainMenu1;
			this.Name = "Form1";
			this.Text = "Соединения";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
