/*
 * Maps a provider type to its ADO.NET invariant name and asks DbProviderFactories for the matching
 * factory. Unknown types return null, and a failed lookup is written to the error log and also
 * returns null.
 */
using System;
using System.IO;

namespace ZendeLia
{
	public static class DbFactory
	{
		public static System.Data.Common.DbProviderFactory GetFactory(DBProviderType ProviderType)
		{
			string databaseProvider;
			switch (ProviderType)
			{
				case DBProviderType.Pervasive:
					databaseProvider = "Pervasive.Data.SqlClient";
					break;
				case DBProviderType.SqlServer:
					databaseProvider = "System.Data.SqlClient";
					break;
				default:
					return null;
			}

			// The log path is set first so that a failure below can be written to it.
			if (!File.Exists(ErrorHandler.ErrorLog))
			{
				ErrorHandler.SetErrorLog();
			}

			System.Data.Common.DbProviderFactory result = null;
			try
			{
				result = System.Data.Common.DbProviderFactories.GetFactory(databaseProvider);
			}
			catch (Exception Error)
			{
				ErrorHandler.WriteError("Error getting DbFactory:\n" + Error);
			}

			return result;
		}
	}
}
