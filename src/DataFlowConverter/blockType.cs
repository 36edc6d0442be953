namespace DataFlowConverter
{
	/// <summary>
	/// The kind of a Block: blank or comment lines (zero hash), Ruby code with no JavaScript
	/// match, or Ruby code converted from a matching hashId block.
	/// </summary>
	public enum blockType
	{
		zeroHash,
		notRetrieved,
		retrieved
	}
}
