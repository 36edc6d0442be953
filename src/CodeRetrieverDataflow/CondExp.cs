namespace CodeRetrieverDataflow
{
    /// <summary>
    /// A conditional expression: the opening line that wraps the selected code, and the else
    /// part that comes before the closing line, or null when there is none.
    /// </summary>
    public class CondExp
    {
        public CondExp(string ifStr, string elseStr)
        {
            IfStr = ifStr;
            ElseStr = elseStr;
        }

        public string IfStr { get; set; }
        public string ElseStr { get; set; }
    }
}
