// Zastępnik biblioteki SQLite.NET (SQLiteClient, SQLiteResultSet, SQLiteException), której żaden
// rejestr nie udostępnia. Ma tylko składowe wołane przez program i przekazuje pracę do
// Mono.Data.Sqlite (SQLite 3).
using System;
using System.Collections;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SQLite.NET
{
	public class SQLiteClient
	{
		// SQLite 2 pozwalał na klauzulę konfliktu w CREATE UNIQUE INDEX, SQLite 3 jej nie zna
		private static Regex indexConflict = new Regex(@"^(\s*CREATE\s+UNIQUE\s+INDEX\s.*?)\s+ON\s+CONFLICT\s+\w+\s*;?\s*$",
			RegexOptions.IgnoreCase | RegexOptions.Singleline);

		private SqliteConnection connection;

		/// <summary>
		/// Otwiera plik bazy, tworząc go, gdy go nie ma
		/// </summary>
		public SQLiteClient(string dbName)
		{
			try
			{
				connection = new SqliteConnection("Data Source=" + dbName);
				connection.Open();
			}
			catch(SqliteException ex)
			{
				throw new SQLiteException(ex.Message);
			}
		}

		public SQLiteResultSet Execute(string query)
		{
			SQLiteResultSet resultSet = new SQLiteResultSet();
			query = indexConflict.Replace(query, "$1");
			try
			{
				using(SqliteCommand command = connection.CreateCommand())
				{
					command.CommandText = query;
					using(SqliteDataReader reader = command.ExecuteReader())
					{
						for(int i = 0; i < reader.FieldCount; i++)
							resultSet.ColumnNames.Add(reader.GetName(i));
						while(reader.Read())
						{
							ArrayList row = new ArrayList();
							for(int i = 0; i < reader.FieldCount; i++)
								row.Add(GetText(reader, i));
							resultSet.Rows.Add(row);
						}
					}
				}
			}
			catch(SqliteException ex)
			{
				throw new SQLiteException(ex.Message);
			}
			return resultSet;
		}

		/// <summary>
		/// Wartość tak, jak trzyma ją SQLite, jako tekst; NULL jako null
		/// </summary>
		private static string GetText(SqliteDataReader reader, int i)
		{
			if(reader.IsDBNull(i))
				return null;
			try
			{
				return reader.GetString(i);
			}
			catch(InvalidCastException)
			{
				// wartość zapisana jako liczba
				return Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture);
			}
		}

		public Hashtable GetRowHash(string query)
		{
			return Execute(query).GetRowHash();
		}

		public int LastInsertID()
		{
			return Convert.ToInt32(Execute("SELECT last_insert_rowid() AS id").GetRowHash(0)["id"]);
		}

		public void Close()
		{
			connection.Close();
		}

		public static string Quote(string input)
		{
			return "'" + input.Replace("'", "''") + "'";
		}
	}

	public class SQLiteResultSet
	{
		public ArrayList ColumnNames = new ArrayList();
		public ArrayList Rows = new ArrayList();
		private int currentRow = 0;

		public bool IsMoreData
		{
			get { return currentRow < Rows.Count; }
		}

		public void Reset()
		{
			currentRow = 0;
		}

		/// <summary>
		/// Bieżący wiersz (nazwa kolumny → wartość), potem przejście do następnego; za ostatnim null
		/// </summary>
		public Hashtable GetRowHash()
		{
			if(!IsMoreData)
				return null;
			return GetRowHash(currentRow++);
		}

		public Hashtable GetRowHash(int rowIndex)
		{
			Hashtable row = new Hashtable();
			ArrayList values = (ArrayList)Rows[rowIndex];
			for(int i = 0; i < ColumnNames.Count; i++)
				row[ColumnNames[i]] = values[i];
			return row;
		}
	}

	public class SQLiteException : Exception
	{
		public SQLiteException(string message) : base(message)
		{
		}
	}
}
