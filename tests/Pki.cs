/*
 * Walks up from the test binaries to the folder holding OTC.slnx, fixes the PKI folder under
 * stubs/pki, points SoftToken.Folder at its tokens, and loads certificates from it by relative
 * name.
 */
using System;
using System.IO;
using DsLib;
using DsLib.PKCS11.Tokens.Lib;

/// <summary>The test PKI that stubs/make-test-pki.sh makes in stubs/pki, and its token slots.</summary>
static class Pki
{
    public static readonly string Dir;

    static Pki()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "OTC.slnx")))
            dir = Path.GetDirectoryName(dir.TrimEnd('/'));
        Dir = Path.Combine(dir, "stubs", "pki");
        SoftToken.Folder = Path.Combine(Dir, "tokens");
    }

    public static Certificate Cert(string name) { return new Certificate(File.ReadAllBytes(Path.Combine(Dir, name + ".cer"))); }
}
