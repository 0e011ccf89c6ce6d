namespace System.Drawing.IconLib
{
    /// <summary>
    /// Author names given to <see cref="AuthorAttribute"/>.
    /// </summary>
    internal static class Authors
    {
        public const string Dorvalia = "Dorvalia, Valdetec";
    }
}
