#!/usr/bin/env bash
# Stand-in PKI for the tests and the demo desks: a test CA, broker certificates (OU = workstation id),
# their software-token slot files, an OCSP responder and a time-stamp authority certificate, a CRL.
# Usage: bash stubs/make-test-pki.sh [OUTDIR]   (default stubs/pki)
set -euo pipefail
out="${1:-$(dirname "$0")/pki}"
mkdir -p "$out/tokens" "$out/trusted" "$out/other"
cd "$out"
[ -f ca.pem ] && exit 0
days=3650
cat > ca.cnf <<'CNF'
[ ca ]
default_ca = testca
[ testca ]
dir = .
database = index.txt
new_certs_dir = .
serial = serial
default_md = sha256
policy = anything
copy_extensions = copy
default_days = 3650
crlnumber = crlnumber
default_crl_days = 3650
[ anything ]
commonName = supplied
organizationalUnitName = optional
organizationName = optional
countryName = optional
[ broker ]
keyUsage = critical, digitalSignature, nonRepudiation, keyEncipherment
[ ocsp ]
keyUsage = critical, digitalSignature
extendedKeyUsage = critical, OCSPSigning
[ tsa ]
keyUsage = critical, digitalSignature
extendedKeyUsage = critical, timeStamping
CNF
: > index.txt; echo 1000 > serial; echo 1000 > crlnumber
openssl req -x509 -newkey rsa:2048 -nodes -keyout ca.key -out ca.pem -days $days -subj "/C=UA/O=Test/CN=Test CA" 2>/dev/null
openssl x509 -in ca.pem -outform DER -out trusted/ca.cer
issue() { # name subject extension
  openssl req -newkey rsa:2048 -nodes -keyout "$1.key" -out "$1.csr" -subj "$2" 2>/dev/null
  openssl ca -batch -config ca.cnf -cert ca.pem -keyfile ca.key -extensions "$3" -in "$1.csr" -out "$1.pem" -notext 2>/dev/null
  openssl x509 -in "$1.pem" -outform DER -out "$1.cer"
}
# slot file: the certificate in clear, the key encrypted with the PIN
token() { # name slotfile pin
  { openssl x509 -in "$1.pem"; openssl pkcs8 -topk8 -v2 aes-256-cbc -in "$1.key" -passout "pass:$3"; } > "tokens/$2.pem"
}
issue broker1 "/C=UA/O=Test Broker One/OU=ARM001/CN=Broker One" broker
issue broker2 "/C=UA/O=Test Broker Two/OU=ARM002/CN=Broker Two" broker
issue revoked "/C=UA/O=Test Broker Three/OU=ARM003/CN=Broker Revoked" broker
issue ocsp "/C=UA/O=Test/CN=Test OCSP" ocsp
issue tsa "/C=UA/O=Test/CN=Test TSA" tsa
token broker1 1_USB 12345678
token broker2 2_FILE 87654321
token revoked 3_USB 12345678
openssl ca -config ca.cnf -cert ca.pem -keyfile ca.key -revoke revoked.pem 2>/dev/null
openssl ca -config ca.cnf -cert ca.pem -keyfile ca.key -gencrl -out crl.pem 2>/dev/null
openssl crl -in crl.pem -outform DER -out crl.der
openssl x509 -in revoked.pem -noout -serial | cut -d= -f2 > revoked-serials.txt
rm -f ./*.csr
