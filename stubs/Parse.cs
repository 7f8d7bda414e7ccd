// Stand-in for the Parse SDK and its server (the game's server, not rebuilt): rows are kept in memory by
// class name, and queries filter and order them for real, answering on another thread as the SDK does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Parse
{
	public class ParseObject
	{
		internal static readonly List<ParseObject> rows = new List<ParseObject> ();
		// Set by a test's own call: queries then fail as they do with no network.
		public static bool offline;
		internal readonly string className;
		readonly Dictionary<string, object> fields = new Dictionary<string, object> ();

		public ParseObject (string className) { this.className = className; }

		public object this [string key] { get { return fields [key]; } set { fields [key] = value; } }

		public T Get<T> (string key) { return (T)Convert.ChangeType (fields [key], typeof(T)); }

		public bool ContainsKey (string key) { return fields.ContainsKey (key); }

		/// <summary>
		/// Stores the row at once and returns a finished task in this stub, whereas the Parse SDK
		/// saves over the network asynchronously.
		/// </summary>
		public Task SaveAsync ()
		{
			lock (rows)
				if (!rows.Contains (this))
					rows.Add (this);
			return Task.CompletedTask;
		}

		public static ParseQuery<ParseObject> GetQuery (string className) { return new ParseQuery<ParseObject> (className, r => r); }
	}

	public class ParseUser : ParseObject
	{
		public ParseUser () : base ("_User") { }

		public string Username { get; set; }
		public string Password { get; set; }
		public string Email { get; set; }

		/// <summary>
		/// This stub checks only for a taken username; the Parse SDK also rejects a sign-up with an
		/// empty username or password.
		/// </summary>
		public Task SignUpAsync ()
		{
			lock (rows)
				if (rows.OfType<ParseUser> ().Any (u => u.Username == Username))
					return Task.FromException (new InvalidOperationException ("username " + Username + " already taken"));
			return SaveAsync ();
		}

		public static ParseQuery<ParseUser> Query { get { return new ParseQuery<ParseUser> ("_User", r => r); } }
	}

	public class ParseQuery<T> where T : ParseObject
	{
		readonly string className;
		readonly Func<IEnumerable<T>, IEnumerable<T>> filter;

		internal ParseQuery (string className, Func<IEnumerable<T>, IEnumerable<T>> filter)
		{
			this.className = className;
			this.filter = filter;
		}

		ParseQuery<T> Then (Func<IEnumerable<T>, IEnumerable<T>> next) { return new ParseQuery<T> (className, r => next (filter (r))); }

		public ParseQuery<T> WhereExists (string key) { return Then (r => r.Where (o => o.ContainsKey (key))); }

		public ParseQuery<T> WhereContainedIn<TIn> (string key, IEnumerable<TIn> values)
		{
			return Then (r => r.Where (o => o.ContainsKey (key) && values.Contains (o.Get<TIn> (key))));
		}

		public ParseQuery<T> OrderByDescending (string key) { return Then (r => r.OrderByDescending (o => o [key])); }

		public Task<IEnumerable<T>> FindAsync ()
		{
			return Task.Run (() => {
				if (ParseObject.offline)
					throw new InvalidOperationException ("the network is unreachable");
				lock (ParseObject.rows)
					return filter (ParseObject.rows.OfType<T> ().Where (o => o.className == className)).ToList ().AsEnumerable ();
			});
		}
	}
}
