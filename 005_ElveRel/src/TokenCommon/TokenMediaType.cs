namespace ElveRel.TokenCommon {
    /// <summary>
    /// TokenUnknown is pinned to 999 so that adding a new media kind keeps its value fixed.
    /// </summary>
    public enum TokenMediaType {
        Avtor318,
        Avtor337chip,
        Avtor337prog,
        Windows_X509_Store,
        TokenUnknown = 999
    }
}
