namespace CodeRetrieverDataflow
{
    /// <summary>
    /// One box of a form's box list: its name (box1_2) and its width in characters, or "MAN"
    /// when no fixed-width font gives one, or "NO XML" for a box read from an RBW file.
    /// </summary>
    public class FormBox
    {
        public FormBox(string box, string width)
        {
            Box = box;
            Width = width;
        }

        public string Box { get; set; }
        public string Width { get; set; }
    }
}
