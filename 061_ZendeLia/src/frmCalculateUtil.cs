using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZendeLia
{
	/// <summary>
	/// Runs one calculation from the command line and closes when it is done. The arguments are
	/// "server,db,user", then the mode, then what to calculate:
	///   None ["facility" ...]                  today, every formula of each facility;
	///   "Facility days" ["facility" ...]       the days before today and today, likewise;
	///   "Formula days" "facility,formula" ...  the same period, the formulas named.
	/// With no facility given, every facility of the user is calculated.
	/// The days may also follow the mode as an argument of their own (Facility 30). The progress is
	/// the calculation's own progress window; a mistake in the arguments ends with its message.
	/// </summary>
	public class frmCalculateUtil : ZendeLiaForm
	{
		private const string Usage = "Usage: CalculateUtility \"server,database,user\" None|\"Facility <days>\"|\"Formula <days>\" \"facility\"|\"facility,formula\" ...";

		private readonly string[] _args;

		public frmCalculateUtil(string[] args)
		{
			_args = args;
			ClientSize = new System.Drawing.Size(320, 40);
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Operator10 Calculate Utility";
			Shown += frmCalculateUtil_Shown;
		}

		private void frmCalculateUtil_Shown(object sender, EventArgs e)
		{
			string mistake = Calculate();
			if (mistake != null)
				ZendeLiaMessageBox.Show(this, mistake, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			Close();
		}

		/// <summary>
		/// Reads the arguments and runs the calculation they name. Returns the mistake found in the
		/// arguments, or null once the calculation has run.
		/// </summary>
		private string Calculate()
		{
			string[] login = _args.Length > 1 ? _args[0].Split(',') : new string[0];
			if (login.Length < 2 || string.IsNullOrWhiteSpace(login[0]) || string.IsNullOrWhiteSpace(login[1]))
				return Usage;

			List<string> mode = _args[1].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
			List<string> items = _args.Skip(2).ToList();
			if (mode.Count == 1 && items.Count > 0 && int.TryParse(items[0], out _))
			{
				mode.Add(items[0]);
				items.RemoveAt(0);
			}
			string kind = mode.FirstOrDefault()?.ToUpperInvariant();
			if (kind != "NONE" && kind != "FACILITY" && kind != "FORMULA")
				return $"Unknown calculation \"{_args[1]}\".\n\n{Usage}";
			int days = 0;
			if (kind != "NONE" && (mode.Count != 2 || !int.TryParse(mode[1], out days) || days < 0))
				return $"\"{_args[1]}\" needs a number of days (0 or more).\n\n{Usage}";
			List<string[]> facFormula = items.Select(item => item.Split(new[] { ',' }, 2)).ToList();
			if (kind == "FORMULA" && (facFormula.Count == 0 || facFormula.Any(pair => pair.Length < 2)))
				return $"The Formula calculation needs \"facility,formula\" pairs.\n\n{Usage}";

			userVars.ReadRegistry();
			userVars.serverName = login[0];
			userVars.dbName = login[1];
			if (login.Length > 2 && !string.IsNullOrEmpty(login[2]))
				ZendeLiaLicense.UserName = login[2];
			using (Sql sql = new Sql(false))
			{
				if (!sql.ConnectionOpen)
					return $"The database \"{login[1]}\" on \"{login[0]}\" can't be opened.\n\n{sql.LastError?.Message}";
			}
			userVars.ReadOptions();

			// The period ends with today; the days count back from it.
			DateTime from = DateTime.Today.AddDays(-days), priorTo = DateTime.Today.AddDays(1);
			if (kind == "FORMULA")
				dataFormula.Calculate(this, facFormula, from, priorTo);
			else if (items.Count > 0)
				dataFormula.Calculate(this, items, from, priorTo);
			else
				dataFormula.Calculate(this, from, priorTo);
			return null;
		}
	}
}
