/*
 * Pairs a certificate with its subject CN and OU, both read once in the constructor; either text
 * is empty when the certificate is null or lacks that attribute.
 */
using System.Collections.Generic;
using DsLib;

namespace BITUserAuthentication
{
	/// <summary>
	/// Сертифікат з атрибутами суб'єкта, що показує вікно входу: CN (ім'я) та OU (робоче місце).
	/// </summary>
	public class CertificateWithAttribute
	{
		private Certificate cert;
		private string strCN = string.Empty;
		private string strOU = string.Empty;

		public Certificate Cert
		{
			get { return this.cert; }
		}

		public string CN
		{
			get { return this.strCN; }
		}

		public string OU
		{
			get { return this.strOU; }
		}

		public CertificateWithAttribute(Certificate cert)
		{
			this.cert = cert;
			if (cert == null)
				return;

			string s = string.Empty;
			cert.getSubjectName("CN", ref s);
			// The ?? turns a null from getSubjectName into an empty string, so CN and OU are never
			// null.
			this.strCN = s ?? string.Empty;

			s = string.Empty;
			cert.getSubjectName("OU", ref s);
			this.strOU = s ?? string.Empty;
		}

		public static List<CertificateWithAttribute> GetCertWithAttribList(List<Certificate> lstCert)
		{
			List<CertificateWithAttribute> lst = new List<CertificateWithAttribute>();
			// A null input gives an empty list, not null; null certificates in the list become
			// entries with empty attributes.
			if (lstCert == null)
				return lst;

			foreach (Certificate c in lstCert)
				lst.Add(new CertificateWithAttribute(c));

			return lst;
		}
	}
}
