using System.Collections.Generic;

namespace CodeRetrieverDataflow
{
    /// <summary>
    /// One entry of the Selection List: the mnemonic, its dataflow code and its boxes. BoxNum
    /// holds the boxes as the code names them, NewBoxNum their renumbered names, BoxWidth the
    /// truncation width of each box ("" for none) and BoxDesc their descriptions.
    /// </summary>
    public class DataFlow
    {
        public DataFlow(string mnemonic)
        {
            Mnemonic = mnemonic;
            DataFlowCode = "";
            BoxNum = new List<string>();
            NewBoxNum = new List<string>();
            BoxWidth = new List<string>();
            BoxDesc = new List<string>();
        }

        public string Mnemonic { get; set; }
        public string DataFlowCode { get; set; }
        public List<string> BoxNum { get; set; }
        public List<string> NewBoxNum { get; set; }
        public List<string> BoxWidth { get; set; }
        public List<string> BoxDesc { get; set; }
    }
}
