// Stand-in for System.DirectoryServices.Protocols, whose LdapConnection throws NotImplementedException
// under Mono: only the members LDAPClients calls (bind, search, entries' DN and attribute values), handed
// on to Mono's own Novell.Directory.Ldap; DirectoryEntry.cs beside it uses it too. The server is "host" or
// "host:port" (default 389).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using Novell.Directory.Ldap;

namespace System.DirectoryServices.Protocols
{
    /// <summary>
    /// Only these two values exist here, and a new connection starts as Anonymous, so setting
    /// Credential alone gives an anonymous bind; the real LdapConnection defaults to Negotiate and
    /// would use the credential.
    /// </summary>
    public enum AuthType { Anonymous = 0, Basic = 1 }

    public enum SearchScope { Base = 0, OneLevel = 1, Subtree = 2 }

    public class LdapConnection : IDisposable
    {
        // One open connection per server and bind, kept for reuse: Novell's Disconnect races its reader
        // thread, whose ObjectDisposedException ends the process.
        static readonly Dictionary<string, Novell.Directory.Ldap.LdapConnection> pool = new Dictionary<string, Novell.Directory.Ldap.LdapConnection>();
        Novell.Directory.Ldap.LdapConnection conn;
        readonly string host;
        readonly int port = 389;
        NetworkCredential credential;

        public LdapConnection(string server)
        {
            string[] parts = server.Split(':');
            host = parts[0];
            if (parts.Length > 1) port = int.Parse(parts[1]);
        }

        public NetworkCredential Credential { set { credential = value; } }

        public AuthType AuthType { get; set; }

        public void Bind()
        {
            string key = host + ":" + port + (AuthType == AuthType.Basic ? "|" + credential.UserName + "|" + credential.Password : "");
            lock (pool)
            {
                if (pool.TryGetValue(key, out conn) && conn.Connected) return;
                conn = new Novell.Directory.Ldap.LdapConnection();
                conn.Connect(host, port);
                if (AuthType == AuthType.Basic) conn.Bind(3, credential.UserName, credential.Password);
                pool[key] = conn;
            }
        }

        public DirectoryResponse SendRequest(SearchRequest request)
        {
            if (conn == null) Bind();
            string filter = request.Filter.StartsWith("(") ? request.Filter : "(" + request.Filter + ")";
            List<SearchResultEntry> entries = new List<SearchResultEntry>();
            lock (conn)
            {
                LdapSearchResults results = conn.Search(request.DistinguishedName, (int)request.Scope, filter,
                    request.Attributes.Length == 0 ? null : request.Attributes, false);
                while (results.hasMore()) entries.Add(new SearchResultEntry(results.next()));
            }
            return new SearchResponse { Entries = entries };
        }

        /// <summary>The connection stays open in the pool.</summary>
        public void Dispose() { }
    }

    public class SearchRequest
    {
        public readonly string DistinguishedName, Filter;
        public readonly SearchScope Scope;
        public readonly string[] Attributes;

        public SearchRequest(string distinguishedName, string ldapFilter, SearchScope searchScope, params string[] attributeList)
        {
            DistinguishedName = distinguishedName; Filter = ldapFilter; Scope = searchScope; Attributes = attributeList ?? new string[0];
        }
    }

    public abstract class DirectoryResponse { }

    public class SearchResponse : DirectoryResponse
    {
        public IList<SearchResultEntry> Entries { get; internal set; }
    }

    public class SearchResultEntry
    {
        public string DistinguishedName { get; }
        /// <summary>By attribute name, any case (null when absent).</summary>
        public SearchResultAttributeCollection Attributes { get; } = new SearchResultAttributeCollection();

        internal SearchResultEntry(LdapEntry entry)
        {
            DistinguishedName = entry.DN;
            foreach (LdapAttribute a in entry.getAttributeSet())
                Attributes.values[a.Name] = new DirectoryAttribute(a.Name,
                    a.ByteValueArray.Select(v => Array.ConvertAll(v, b => (byte)b)).ToArray());
        }
    }

    public class SearchResultAttributeCollection
    {
        internal readonly Dictionary<string, DirectoryAttribute> values = new Dictionary<string, DirectoryAttribute>(StringComparer.OrdinalIgnoreCase);

        public DirectoryAttribute this[string attributeName]
        {
            get { DirectoryAttribute a; return values.TryGetValue(attributeName, out a) ? a : null; }
        }
    }

    public class DirectoryAttribute
    {
        static readonly Encoding utf8 = new UTF8Encoding(false, true);
        readonly string name;
        readonly byte[][] values;

        internal DirectoryAttribute(string name, byte[][] values) { this.name = name; this.values = values; }

        internal int Count { get { return values.Length; } }

        /// <summary>A value as byte[] for a ";binary" attribute or bytes that are not UTF-8, else as string.</summary>
        public object this[int index]
        {
            get
            {
                byte[] v = values[index];
                if (name.EndsWith(";binary", StringComparison.OrdinalIgnoreCase)) return v;
                try { return utf8.GetString(v); }
                catch (ArgumentException) { return v; }
            }
        }
    }
}
