namespace CodeRetrieverDataflow
{
    /// <summary>
    /// What the program does with the dataflow code: retrieve JavaScript, retrieve Ruby, or
    /// convert Ruby code from the clipboard to JavaScript.
    /// </summary>
    public enum retrieverMode
    {
        retrieveJS,
        retrieveRuby,
        convertRubyToJS
    }
}
