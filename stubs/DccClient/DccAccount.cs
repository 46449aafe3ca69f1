// Stand-in for the cloud client app (DCC): the account it keeps between launches, as
// "name=value" lines in its data folder: Jalletor's reply port, whether the user is logged in,
// the develop allowance, and each uploaded image ("image.<id>=<upload path>|<state>").
// Launches run side by side, so the file is read and written under an exclusive lock.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace DccClient
{
	public class DccAccount : IDisposable
	{
		/// <summary>Images the account may have developed in all.</summary>
		public const int Allowance = 10;

		private readonly FileStream file;
		public Dictionary<string, string> Values { get; } = new Dictionary<string, string>();

		public static string FolderPath
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Selnevel", "DccStandIn"); }
		}

		private DccAccount(FileStream file)
		{
			this.file = file;
			var reader = new StreamReader(file, Encoding.UTF8);
			string line;
			while ((line = reader.ReadLine()) != null)
			{
				int index = line.IndexOf('=');
				if (index > 0)
				{
					this.Values[line.Substring(0, index)] = line.Substring(index + 1);
				}
			}
		}

		/// <summary>
		/// Opens the account for one request, waiting while another launch holds it.
		/// </summary>
		public static DccAccount Open()
		{
			Directory.CreateDirectory(FolderPath);
			string path = Path.Combine(FolderPath, "account.txt");
			for (int attempt = 0; ; ++attempt)
			{
				try
				{
					return new DccAccount(new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None));
				}
				catch (IOException) when (attempt < 200)
				{
					Thread.Sleep(50);
				}
			}
		}

		public int GetInt(string name)
		{
			string text;
			int value;
			return this.Values.TryGetValue(name, out text) && int.TryParse(text, out value) ? value : 0;
		}

		public bool IsLoggedIn
		{
			get { return this.GetInt("logged_in") == 1; }
			set { this.Values["logged_in"] = value ? "1" : "0"; }
		}

		public int Downloaded
		{
			get { return this.GetInt("downloaded"); }
			set { this.Values["downloaded"] = value.ToString(); }
		}

		/// <summary>Uploaded images still waiting for their develop.</summary>
		public int Requested
		{
			get { return this.Values.Count(v => v.Key.StartsWith("image.") && v.Value.EndsWith("|uploaded")); }
		}

		public int Available
		{
			get { return Math.Max(0, Allowance - this.Downloaded - this.Requested); }
		}

		public void Save()
		{
			this.file.SetLength(0);
			var writer = new StreamWriter(this.file, new UTF8Encoding(false));
			foreach (var pair in this.Values)
			{
				writer.WriteLine(pair.Key + "=" + pair.Value);
			}
			writer.Flush();
		}

		public void Dispose()
		{
			this.file.Dispose();
		}
	}
}
