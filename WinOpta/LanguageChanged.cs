namespace WinOpta
{
    /// <summary>
    /// Raised through WinOptaTray.languageChanged after the language was switched; each screen
    /// re-reads its texts in the handler.
    /// </summary>
    public delegate void LanguageChanged();
}
