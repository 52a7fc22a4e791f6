namespace ElveRel.TokenCommon {
    /// <summary>
    /// TokenUnknown is pinned to 999 so that adding a new media kind keeps its value fixed.
    /// </summary>
    public enum TokenMediaType {
        Avtor318,
        Avtor337chip,
        Avtor337prog,
        Windows_X509_Store,
        TokenUnknown = 999,
        // the names the login dialog and the message packer use for the same media
        ASHET = Avtor318,
        USB = Avtor337chip,
        FILE = Avtor337prog,
        X509 = Windows_X509_Store,
        FreeToken = Windows_X509_Store,
        NoToken = TokenUnknown
    }
}
