#!/usr/bin/env bash
# Prints the directory's LDIF from the test PKI: per broker certificate a workstation
# uid=<OU>,o=<O>,c=ua (account) under its company o=<O>,c=ua, holding cn=<CN> (inetOrgPerson) with
# the certificate; and cn=CRL,c=ua with the CRL. Usage: bash stubs/ldap/make-ldif.sh [PKI_DIR]
set -euo pipefail
pki="${1:-$(dirname "$0")/../pki}"
printf 'dn: c=ua\nobjectClass: country\nc: ua\n\n'
for name in broker1 broker2 revoked; do
  subj="$(openssl x509 -inform DER -in "$pki/$name.cer" -noout -subject -nameopt RFC2253,-esc_msb)"
  rdn() { sed -n "s/.*[=,]$1=\([^,]*\).*/\1/p" <<<"$subj"; }
  cn="$(rdn CN)"; ou="$(rdn OU)"; o="$(rdn O)"
  printf 'dn: o=%s,c=ua\nobjectClass: organization\no: %s\n\n' "$o" "$o"
  printf 'dn: uid=%s,o=%s,c=ua\nobjectClass: account\nuid: %s\n\n' "$ou" "$o" "$ou"
  printf 'dn: cn=%s,uid=%s,o=%s,c=ua\nobjectClass: inetOrgPerson\ncn: %s\nsn: %s\nuserCertificate;binary:: %s\n\n' \
    "$cn" "$ou" "$o" "$cn" "$cn" "$(base64 -w0 "$pki/$name.cer")"
done
printf 'dn: cn=CRL,c=ua\nobjectClass: cRLDistributionPoint\ncn: CRL\ncertificateRevocationList;binary:: %s\n' "$(base64 -w0 "$pki/crl.der")"
