/*
 * Holds one run of source expressions: its kind, the indices of its expressions in ascending
 * order, the generated output text, Java and Ruby box names paired by position, the JavaScript
 * lines, and a truncation flag.
 */
using System.Collections.Generic;

namespace DataFlowConverter
{
	public class Block
	{

		public Block(blockType type)
		{
			this.type = type;
			this.outputStr = "";
			hashIndices = new List<int>();
			javaBoxes = new List<string>();
			rubyBoxes = new List<string>();
			javaCode = new List<string>();

			truncChk = false;
		}

		public blockType type { get; set; }
		public string outputStr { get; set; }
		public List<int> hashIndices { get; set; }
		public List<string> javaBoxes { get; set; }
		public List<string> rubyBoxes { get; set; }
		public List<string> javaCode { get; set; }
		public bool truncChk { get; set; }
	}
}
