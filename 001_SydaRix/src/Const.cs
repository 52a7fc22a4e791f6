using System;

namespace SydaRix
{
    /// <summary>
    /// имена атрибутов LDAP
    /// </summary>
    public static class Const
    {
        /// <summary>
        /// LdapNameAttribute and LdapCNAttribute hold the same name, so changing one leaves the
        /// other still reading cn.
        /// </summary>
        public const string LdapNameAttribute = "cn";//владелец ключа
        public const string LdapCNAttribute = "cn";
        public const string LdapCertificateAttribute = "userCertificate;binary";
        public const string LdapRevocationListAttribute = "certificateRevocationList;binary";
        public const string LdapCompanyAttribute = "o";//организация (в DN)
        public const string LdapUIDAttribute = "uid";//код АРМа (в DN)
        public const string LdapServerKey = "CA";//код АРМа записи сервера
    }
}
