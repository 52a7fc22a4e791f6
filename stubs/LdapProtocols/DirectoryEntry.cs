// Stand-in for System.DirectoryServices: Mono's hands binary values (certificates, the CRL) back as lossy
// UTF-8 strings, and an entry whose Path is re-pointed keeps its old properties. Only the members
// LDAPClients calls, over the System.DirectoryServices.Protocols stand-in beside it; each read is one
// search, bound as Username when one is given. Paths are "LDAP://host:port/dn".
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.DirectoryServices.Protocols;
using System.Linq;
using System.Net;

namespace System.DirectoryServices
{
    public enum AuthenticationTypes { ServerBind = 512 }

    public class DirectoryEntry : IDisposable
    {
        string path;
        PropertyCollection properties;

        /// <summary>Setting it drops the properties read so far.</summary>
        public string Path { get { return path; } set { path = value; properties = null; } }
        public string Username { get; set; }
        public string Password { get; set; }
        public AuthenticationTypes AuthenticationType { get; set; }

        string Server { get { return path.Substring(7, path.IndexOf('/', 7) - 7); } }
        internal string Dn { get { return path.Substring(path.IndexOf('/', 7) + 1); } }

        public PropertyCollection Properties
        {
            get { return properties ?? (properties = new PropertyCollection(Search(Dn, "(objectClass=*)", SearchScope.Base)[0].Attributes)); }
        }

        public IEnumerable<DirectoryEntry> Children
        {
            get { return Search(Dn, "(objectClass=*)", SearchScope.OneLevel, "1.1").Select(e => At(e.DistinguishedName)).ToList(); }
        }

        public DirectoryEntry Parent { get { return At(Dn.Substring(Dn.IndexOf(',') + 1)); } }

        internal DirectoryEntry At(string dn)
        {
            return new DirectoryEntry { Path = "LDAP://" + Server + "/" + dn, Username = Username, Password = Password, AuthenticationType = AuthenticationType };
        }

        internal IList<SearchResultEntry> Search(string dn, string filter, SearchScope scope, params string[] attributes)
        {
            using (LdapConnection conn = new LdapConnection(Server))
            {
                if (!string.IsNullOrEmpty(Username))
                {
                    conn.Credential = new NetworkCredential(Username, Password);
                    conn.AuthType = AuthType.Basic;
                }
                return ((SearchResponse)conn.SendRequest(new SearchRequest(dn, filter, scope, attributes))).Entries;
            }
        }

        public void Dispose() { }
    }

    public class PropertyCollection
    {
        readonly SearchResultAttributeCollection attributes;

        internal PropertyCollection(SearchResultAttributeCollection attributes) { this.attributes = attributes; }

        public bool Contains(string propertyName) { return attributes[propertyName] != null; }

        /// <summary>Never null: an absent property has no values.</summary>
        public PropertyValueCollection this[string propertyName] { get { return new PropertyValueCollection(attributes[propertyName]); } }
    }

    public class PropertyValueCollection
    {
        readonly DirectoryAttribute attribute;

        internal PropertyValueCollection(DirectoryAttribute attribute) { this.attribute = attribute; }

        /// <summary>null with no values, the value with one, object[] with several; byte[] or string as in DirectoryAttribute.</summary>
        public object Value
        {
            get
            {
                if (attribute == null) return null;
                object[] values = Enumerable.Range(0, attribute.Count).Select(i => attribute[i]).ToArray();
                return values.Length == 1 ? values[0] : values;
            }
        }
    }

    public class DirectorySearcher
    {
        readonly DirectoryEntry root;

        public DirectorySearcher(DirectoryEntry searchRoot) { root = searchRoot; }

        public string Filter { get; set; }
        public StringCollection PropertiesToLoad { get; } = new StringCollection();

        /// <summary>Searches the subtree under the root entry.</summary>
        public SearchResultCollection FindAll()
        {
            return new SearchResultCollection(root.Search(root.Dn, Filter, SearchScope.Subtree, PropertiesToLoad.Cast<string>().ToArray())
                .Select(e => new SearchResult(root.At(e.DistinguishedName).Path)).ToList());
        }
    }

    public class SearchResultCollection : ReadOnlyCollection<SearchResult>
    {
        internal SearchResultCollection(IList<SearchResult> results) : base(results) { }
    }

    public class SearchResult
    {
        internal SearchResult(string path) { Path = path; }

        public string Path { get; }
    }
}
