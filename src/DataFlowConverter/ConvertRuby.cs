/*
 * Converts a list of Ruby expressions to JavaScript by looking up hashes in an XML document, then
 * copies the result to the clipboard. Each expression is normalized and hashed, and blank or
 * comment-only ones hash to "0" and are kept as commented text in zero blocks. SetBlocks finds the
 * shortest run of non-zero expressions whose hash, or the hash of their joined hashes, appears in
 * an XML Block's hashId. It builds a retrieved block from the stored JavaScript and wraps
 * unmatched runs in failure comments. SetConvertStr merges the three block lists back into source
 * order and prepends profile lines and variable declarations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Xml.Linq;
using ProcessRubyScript;
using CodeRetrieverDataflow;

namespace DataFlowConverter
{
	public class ConvertRuby
	{
		/// <summary>
		/// Declarations of the form "var name = '';" collected from assignments when _varFlag is
		/// set, each kept once and prepended to the output.
		/// </summary>
		List<string> _varList;
		/// <summary>
		/// First JavaScript line of each profile-object definition, each kept once and placed at
		/// the very top of the output.
		/// </summary>
		List<string> _profileList;
		List<string> _truncList;
		/// <summary>
		/// Source expressions. _rubyHashList and _filterList hold one entry per non-null expression
		/// in the same order, so their indices line up with this list only while it has no null
		/// entries.
		/// </summary>
		List<string> _rubyExprList;
		List<string> _rubyHashList;
		/// <summary>
		/// Each block list is filled in ascending source-index order, which the merge in
		/// SetConvertStr relies on.
		/// </summary>
		List<Block> _notRetBlkList;
		List<Block> _retBlkList;
		List<Block> _zeroBlkList;
		RubyExpression _rubyExp;
		
		bool _varFlag;

		public byte[] xmlBuffer;
		public XDocument xmlDoc;
		public string convertStr;
		public bool conversionError = false;
		List<string> _filterList;

		/**********************
		 *  Handlers
		 **********************/
		#region Constructors
		public ConvertRuby(ref XDocument xmlXDoc, bool genVars)
		{
			// Turns on collection of var declarations for assigned names in ProcessRubyRetBlock.
			_varFlag = genVars;
			_varList = new List<string>();
			_profileList = new List<string>();
			_truncList = new List<string>();
			_rubyExprList = new List<string>();
			_rubyHashList = new List<string>();
			_notRetBlkList = new List<Block>();
			_retBlkList = new List<Block>();
			_zeroBlkList = new List<Block>();
			_rubyExp = new RubyExpression();
			// Lookup source for GetJSDataflowByHash; DoConversion skips block building when it is
			// null.
			xmlDoc = xmlXDoc;
			convertStr = null;
			conversionError = false;

			_filterList = new List<string>();
		} // public ConvertRuby()
		#endregion

		/// <summary>
		/// Each step runs only if the previous one produced data, so convertStr stays null when
		/// expressions, hashes or XML are missing.
		/// </summary>
		public void DoConversion()
		{
			InitLists();
			_rubyExprList = _rubyExp.GetRubyExpressions();
			if(_rubyExprList != null && _rubyExprList.Count > 0)
			{
				if(ComputeExprHashes())
				{
					if(_rubyHashList != null && _rubyHashList.Count > 0)
					{
						// A null expression is skipped during hashing, so any null in the list
						// makes these counts differ and stops the conversion here.
						if(_rubyExprList.Count == _rubyHashList.Count)
						{
							if(xmlDoc != null)
							{
								if(SetBlocks())
								{
									SetConvertStr();
								}
							}
						}
						else
						{
							MessageBox.Show("_rubyExprList.Count != _rubyHashList.Count.", @"DoConversion() list size differences:", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					} // if(_rubyHashList != null)
				} // if(ComputeExprHashes())
			}

		} // public void DoConversion()

		/// <summary>
		/// Merges the three block lists into convertStr in source order, choosing on each pass the
		/// list whose current block ends at the lowest expression index. Example: notRet ends at 7,
		/// ret at 4 and zero at 2, so the zero block goes first. Ties go to notRet, then ret,
		/// because later candidates need a strictly smaller index.
		/// </summary>
		public void SetConvertStr()
		{
			bool loopFlag = true;
			bool isNotRet;
			bool isRet;
			bool isZeroHash;
			int iRet = 0;
			int iNotRet = 0;
			int iZero = 0;
			int iNotRetLast;
			int iRetFirst;
			int iRetLast;
			int iZeroLast;
			int smallest;
			string block = "";
			string varStr = "";
			
			try
			{
				while(loopFlag)
				{
					iNotRetLast	= -1;
					iRetFirst = -1;
					iRetLast	= -1;
					iZeroLast	= -1;
					smallest	= -1;
					block = "";
					// -1 marks an exhausted list; when all three are exhausted no case is chosen
					// and the loop ends.
					isNotRet	= iNotRet < _notRetBlkList.Count;
					isRet		= iRet < _retBlkList.Count;
					isZeroHash	= iZero < _zeroBlkList.Count;
					if(isNotRet)
					{
						iNotRetLast	= _notRetBlkList[iNotRet].hashIndices.Last();
					}
					if(isRet)
					{
						iRetFirst	= _retBlkList[iRet].hashIndices.First();
						iRetLast	= _retBlkList[iRet].hashIndices.Last();
					}
					if(isZeroHash)
					{
						iZeroLast	= _zeroBlkList[iZero].hashIndices.Last();
					}

					if(iNotRetLast > -1)
					{
						smallest = iNotRetLast;
						block = "notRet";
					}
					if(iRetLast > -1)
					{
						if(smallest < 0 || (iRetLast < smallest))
						{
							smallest = iRetLast;
							block = "ret";
						}
					}
					if(iZeroLast > -1)
					{
						if(smallest < 0 || (iZeroLast < smallest))
						{
							// A zero block that is a single blank expression inside the current
							// retrieved block's index range is skipped, not emitted, so it does
							// not split that block's generated code. Example: ret indices 3 and 5
							// with a blank zero block [4] advances iZero, and the ret block is
							// chosen on the next pass.
							if(block == "ret" && (iZeroLast < smallest) && (iZeroLast > iRetFirst) && (_rubyExprList[iZeroLast].Trim().Length == 0) && _zeroBlkList[iZero].hashIndices.Count == 1)
							{
								iZero++;
							}
							else
							{
								smallest = iZeroLast;
								block = "zero";
							}
                        }
					}
					switch(block)
					{
					case "notRet":
						convertStr += _notRetBlkList[iNotRet].outputStr;
						iNotRet++;
						break;
					case "ret":
						convertStr += _retBlkList[iRet].outputStr;
						iRet++;
						break;
					case "zero":
						convertStr += _zeroBlkList[iZero].outputStr;
						iZero++;
						break;
					default:
						loopFlag = false;
						break;
					}
				}
				// Profile lines come first, then a blank line and the var declarations, then the
				// converted code. One newline separates them unless the code already starts with
				// one.
				if (_profileList.Count > 0)
				{
					varStr = string.Join("", _profileList);
				}
				if (_varList.Count > 0)
				{
					varStr = (varStr.Length > 0 ? varStr + Environment.NewLine : "") + string.Join("", _varList);
				}
				if (varStr.Length > 0) { 
					if(!string.IsNullOrEmpty(convertStr)) {
						varStr += convertStr.StartsWith(Environment.NewLine) ? "" : Environment.NewLine;
					}
				}
				convertStr = varStr + convertStr;
				
				if(string.IsNullOrEmpty(convertStr))
				{
					Clipboard.Clear();
				}
				else
				{
					// Collapse three or more consecutive NewLines to 2
					convertStr = Regex.Replace(convertStr, @"(\r\n){3,}", "\r\n\r\n");
					// conversionError is set when any expression run could not be matched; those
					// runs appear in the output as commented failures.
					Clipboard.SetText(convertStr, TextDataFormat.Text);
					conversionError = _notRetBlkList.Count > 0;
					if(conversionError)
					{
						MessageBox.Show("Some Ruby code was not converted.\n\nThis code has been commented out.\n\nIt may still be possible to obtain the JavaScript equivalent code by list selection. This would be the case when the Ruby code is an older version not used by the Retriever. You will need to switch to 'Retrieve JavaScript' mode before you try to retrieve the newer JavaScript version of the Ruby code.\n\nPlease email Bririvan with the Ruby code that failed to convert along with the doc id.\n\nALL conversion results, pass or fail, have also been copied to the clipboard.", "Conversion Failure(s):", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
			}
			catch(Exception ex)
			{
				// On any exception the clipboard is cleared and convertStr is reset to null, so
				// callers get no partial result.
				MessageBox.Show(ex.ToString());
				Clipboard.Clear();
				convertStr = null;
			}
		} // public void SetConvertStr()

		/// <summary>
		/// SetBlocks()
		/// </summary>
		/// <returns></returns>
		public bool SetBlocks()
		{
			// Returns false without building blocks when Form1.debug is set, so DoConversion
			// produces no output.
			if(Form1.debug) return false;
			Block curBlockRet;
			Block curBlockNotRet;
			Block curBlockZero;
			string mnemonic;
			string hashStr;
			bool validBlock;
			bool headFlag = false;
			int iHead;
			int iTail;
			List<int> notZeroIdxList = new List<int>();
			List<int> emptyIdxList = new List<int>();
			
			// It is applied with a count of 1, so only the first "#" of a zero-hash expression
			// becomes "//".
			Regex rgxRemComments = new Regex("#");
			try 
			{
				_notRetBlkList.Clear();
				_retBlkList.Clear();
				_zeroBlkList.Clear();
				curBlockZero = null;
				mnemonic = "";
				hashStr = "";
				// First pass: consecutive expressions hashed "0" are grouped into one zero block
				// per run, and every other index goes to notZeroIdxList for matching.
				for(int i = 0; i < _rubyHashList.Count; i++)
				{
					if(_rubyHashList[i] == "0")
					{
						if(curBlockZero == null)
						{
							curBlockZero = new Block(blockType.zeroHash);
						}
						curBlockZero.hashIndices.Add(i);
						curBlockZero.outputStr += rgxRemComments.Replace(_rubyExprList[i], "//", 1);
					}
					else
					{
						notZeroIdxList.Add(i);
						if(curBlockZero != null)
						{
							_zeroBlkList.Add(curBlockZero);
							curBlockZero = null;
						}
					}
				}
				if(curBlockZero != null) {
					_zeroBlkList.Add(curBlockZero);
				}
				iHead = 0;
				iTail = 0;

				curBlockRet = null;
				curBlockNotRet = null;
				// Second pass: iHead walks notZeroIdxList, and each round looks for the shortest
				// run starting at iHead that has a match in the XML.
				validBlock = notZeroIdxList.Count > 0;
				while(validBlock)
				{
					hashStr = "";
					mnemonic = "";
					headFlag = false;
					for(int i = iHead; i < notZeroIdxList.Count; i++) // Concatenate hashes from the head onward
					{
						// A single expression uses its own hash as the key; a longer run hashes
						// the joined decimal strings again. Example: hashes "11" and "22" give the
						// key GetMnemonicHash("1122").
						hashStr += _rubyHashList[notZeroIdxList[i]];
						if(i > iHead)
						{
							mnemonic = GetMnemonicHash(hashStr);
						}
						else
						{
							mnemonic = hashStr;
						}

						GetJSDataflowByHash(mnemonic, ref curBlockRet);
						if(curBlockRet != null) 
						{
							iTail = i;
							headFlag = true;
							break;
						}
					}
					if(headFlag)
					{
						// A match ends any pending run of unmatched expressions, which is written
						// out as a failure block before the matched one.
						if(curBlockNotRet != null)
						{
							ProcessNotRetBlock(ref curBlockNotRet);
							curBlockNotRet = null;
						}
						if(curBlockRet != null)
						{
						    int pos = notZeroIdxList[iTail];
							string subject = Regex.Replace(_rubyExprList[pos], @"\s+", "");
							// Profile-object definitions are not emitted in place; their first
							// JavaScript line is collected once for the top of the output. Only
							// the expression at iTail is tested.
							Match defMatch = Regex.Match(subject, @"^(individual=Individual.new|entity=Entity.new|preparer=Preparer.new|fiduciary=Fiduciary.new|equifax=Equifax.new)");
							if (defMatch.Success)
							{
								if (!_profileList.Contains(curBlockRet.javaCode[0] + Environment.NewLine))
								{
									_profileList.Add(curBlockRet.javaCode[0] + Environment.NewLine);
								}
							}
							else
							{
								// Records every matched source index, which ProcessRubyRetBlock
								// joins to read box names and placeholders.
								for (int i = iHead; i <= iTail; i++)
								{
									curBlockRet.hashIndices.Add(notZeroIdxList[i]);
								}
								ProcessRubyRetBlock(ref curBlockRet);
								// A null block means ProcessRubyRetBlock hit an exception;
								// SetBlocks then returns false and DoConversion skips
								// SetConvertStr.
								if (curBlockRet == null)
								{
									return false;
								}
							}
						}
						// The next search starts right after the matched run.
						iHead = iTail + 1;
					}
					else
					{
						// No run from iHead matched, so only the head expression is marked
						// unmatched and the search retries from the next index; adjacent failures
						// build up in one block.
						if(curBlockNotRet == null)
						{
							curBlockNotRet = new Block(blockType.notRetrieved);
						}
						curBlockNotRet.hashIndices.Add(notZeroIdxList[iHead]);
						iHead++;
					}
					validBlock = iHead < notZeroIdxList.Count;
				}
				if(curBlockNotRet != null)
				{
					ProcessNotRetBlock(ref curBlockNotRet);
				}
				return true;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
				return false;
			}
		} // public bool SetBlocks()
		
		/// <summary>
		/// Builds a matched block's output from its stored JavaScript lines, putting back what
		/// FilterRubyCode generalized before hashing: box names, the dependent or officer digit or
		/// equifax code, and the indentation. It then appends the block to _retBlkList, or sets
		/// retBlock to null on any exception.
		/// </summary>
		public void ProcessRubyRetBlock(ref Block retBlock)
		{
			string newStr = "";
			string indent = "";
			string rubyStr = "";
			string depStr = null;
			string soStr = null;
			string prStr = null;
			string eqStr = null;
			
			try {
				foreach(int hashIdx in retBlock.hashIndices)
				{
					rubyStr += _rubyExprList[hashIdx];
				}
				// Only the first kind found, in the order dependent, succ_officer, pred_officer,
				// equifax, is restored later; its captured digit or two-letter code replaces the
				// matching "#" placeholder.
				Match depMatch = Regex.Match(rubyStr, @".dependent(\d)_");
				if(depMatch.Success)
				{
					depStr = depMatch.Groups[1].Value;
				}
				else
				{
					Match soMatch = Regex.Match(rubyStr, @".succ_officer(\d)_");
					if(soMatch.Success)
					{
						soStr = soMatch.Groups[1].Value;
					}
					else
					{
						Match prMatch = Regex.Match(rubyStr, @".pred_officer(\d)_");
						if(prMatch.Success)
						{
							prStr = prMatch.Groups[1].Value;
						}
						else
						{
							Match eqMatch = Regex.Match(rubyStr, @"equifax.([A-Z]{2})_");
							if (eqMatch.Success)
							{
								eqStr = eqMatch.Groups[1].Value;
							}
						}
					}
				}
				// The first expression's leading whitespace is applied to every generated line.
				Match indentMatch = Regex.Match(_rubyExprList[retBlock.hashIndices[0]], @"^(\s+)");
				if(indentMatch.Success)
				{
					indent = indentMatch.Groups[1].Value;
				}
				// Distinct Ruby box names are kept in order of first appearance, to be paired by
				// position with javaBoxes.
				MatchCollection boxMatches = Regex.Matches(rubyStr, @"box\d+_\d+");
				foreach(Match boxMatch in boxMatches)
				{
					if(!retBlock.rubyBoxes.Contains(boxMatch.Value))
					{
						retBlock.rubyBoxes.Add(boxMatch.Value);
					}
				}
				foreach(string jcodeStr in retBlock.javaCode)
				{
					// Stored lines starting with "//" are left out of the output.
					if(!Regex.Match(jcodeStr, @"^//").Success)
					{
						newStr += indent + jcodeStr + Environment.NewLine;
						
						if(_varFlag)
						{
							// The name before " = " becomes a declaration. Example: "total = a +
							// b" yields "var total = '';".
							Match javaMatch = Regex.Match(jcodeStr, @"(?i)([a-z][a-z0-9_]+)\s+=\s+.+");
							if(javaMatch.Success)
							{
								string varStr = string.Format("var {0} = '';{1}", javaMatch.Groups[1].Value, Environment.NewLine);
								if(!_varList.Contains(varStr))
								{
									_varList.Add(varStr);
								}
							}
						}
					}
				}
				// Each Java box name is replaced as a whole word by the Ruby name at the same
				// position in upper case, so a later case-sensitive pattern cannot match a name
				// already substituted; the next line restores lower case. If javaBoxes is longer
				// than rubyBoxes, indexing throws and the block becomes null.
				for(int i = 0; i < retBlock.javaBoxes.Count; i++)
				{
					newStr = Regex.Replace(newStr, @"\b" + Regex.Escape(retBlock.javaBoxes[i]) + @"\b", retBlock.rubyBoxes[i].ToUpper());
				}
				newStr = newStr.Replace("BOX", "box");
				if (depStr != null)
				{
					newStr = Regex.Replace(newStr, @".dependent#_", string.Format(".dependent{0}_", depStr));
				}
				else if (soStr != null)
				{
					newStr = Regex.Replace(newStr, @".succ_officer#_", string.Format(".succ_officer{0}_", soStr));
				}
				else if (prStr != null)
				{
					newStr = Regex.Replace(newStr, @".pred_officer#_", string.Format(".pred_officer{0}_", prStr));
				}
				else if (eqStr != null)
				{
					newStr = Regex.Replace(newStr, @"equifax.##_", string.Format("equifax.{0}_", eqStr));
				}
				// Truncation data is read from RubyExpression after the Ruby text is placed on the
				// clipboard; each entry is "name|length" or "name|DIFF".
				if(retBlock.truncChk)
				{
					Clipboard.SetText(rubyStr, TextDataFormat.Text);
					_truncList = _rubyExp.GetTruncationData();
					if(_truncList != null && _truncList.Count > 0)
					{
						string[] parts;
						string matchStr;
						string diffWarning = "";
						foreach(string truncTerm in _truncList)
						{
							parts = truncTerm.Split('|');
							if(parts[1] == "DIFF")
							{
								diffWarning += string.Format("// CONVERSION TRUNCATION WARNING: TRUNCATION FOR {0} CANNOT BE DETERMINED.{1}", parts[0], Environment.NewLine);
							}
							else
							{ 
								// Appends a substring call after the value argument of the
								// matching setValue call. Example: "amount|10" turns
								// setValue(formInstanceId, 'amount', x) into
								// setValue(formInstanceId, 'amount', x.substr(0,10)).
								matchStr = string.Format(@"\s*SFForms.StorageManager.setValue\(formInstanceId\s*,\s*[""']{0}[""']\s*,\s*[a-zA-Z0-9_\[\]']+", parts[0]);
								newStr = Regex.Replace(newStr, matchStr, m => (m.ToString() + string.Format(@".substr(0,{0})", parts[1])));
							}
						}
						// DIFF entries have no usable length, so they become warning comments
						// placed above the block.
						if(diffWarning.Length > 0)
						{
							newStr = diffWarning + newStr;
						}
					}
				}
				retBlock.outputStr = newStr;
				_retBlkList.Add(retBlock);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
				retBlock = null;
			}
		} // public void ProcessRubyRetBlock(ref Block retBlock)

		public void ProcessNotRetBlock(ref Block notRetBlock)
		{
			notRetBlock.outputStr = "/* CONVERSION FAILURE" + Environment.NewLine;
			for(int zRubyIdx = notRetBlock.hashIndices[0]; zRubyIdx <= notRetBlock.hashIndices[notRetBlock.hashIndices.Count - 1]; zRubyIdx++)
			{
				notRetBlock.outputStr += _rubyExprList[zRubyIdx];
				if(!notRetBlock.hashIndices.Contains(zRubyIdx))
				{
					for(int zBlockIdx = 0; zBlockIdx < _zeroBlkList.Count; zBlockIdx++)
					{
						if(_zeroBlkList[zBlockIdx].hashIndices.Contains(zRubyIdx))
						{
							_zeroBlkList[zBlockIdx].hashIndices.Remove(zRubyIdx);
							if(_zeroBlkList[zBlockIdx].hashIndices.Count == 0)
							{
								_zeroBlkList.RemoveAt(zBlockIdx);
								break;
							}
						}
					}
				}
			}
			notRetBlock.outputStr += ((notRetBlock.outputStr.EndsWith(Environment.NewLine)) ? "" : Environment.NewLine) + "*/" + Environment.NewLine;
			
			_notRetBlkList.Add(notRetBlock);
		} // public void ProcessNotRetBlock(ref Block notRetBlock)
		
		/// <summary>
		/// Uses the first XML Block element whose hashId attribute contains hashStr as a substring.
		/// It fills a new retrieved block from that element's Boxes or JavaBoxes and JavaScriptCode
		/// children, and sets block to null when nothing matches.
		/// </summary>
		public void GetJSDataflowByHash(string hashStr, ref Block block)
		{

			bool notFound = true;
			if(xmlDoc != null)
			{
				IEnumerable<XElement> blockNode;
				XElement nodeMatch = null;
				try
				{
					blockNode = xmlDoc.Descendants().Where(e => e.Name == "Block" && e.HasAttributes && e.Attribute("hashId") != null && e.Attribute("hashId").Value.Contains(hashStr));
					if(blockNode.Count() > 0)
					{
						notFound = false;
						block = new Block(blockType.retrieved);
						nodeMatch = blockNode.First();
						IEnumerable<XElement> childElements = nodeMatch.Elements().Where(e=> e.Name == "Boxes" || e.Name == "JavaBoxes" || e.Name == "JavaScriptCode");
						foreach(XElement childNode in childElements)
						{
							if(childNode.Name == "Boxes")
							{
								block.javaBoxes = childNode.Value.Split(',').ToList();
							}
							else if(childNode.Name == "JavaBoxes")
							{
								block.javaBoxes = childNode.Value.Split(',').ToList();
							}
							else if (childNode.Name == "JavaScriptCode")
							{
								// Empty entries are kept, so blank stored lines become blank
								// output lines.
								block.javaCode = childNode.Value.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None).ToList();
								// A truncChk value of "Y" makes ProcessRubyRetBlock apply
								// truncation data.
								if(childNode.HasAttributes && childNode.Attribute("truncChk") != null && childNode.Attribute("truncChk").Value == "Y")
								{
									block.truncChk = true;
								}
							}
							else
							{
								MessageBox.Show(string.Format("Unknown node detected for hash:\n\n{0}\n\nNode Name: {1}", hashStr, childNode.Name), "Unknown Node Detected", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
					}
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.ToString());
				}
			}
			else
			{
				MessageBox.Show("xmlDoc is null.", "GetJSDataflowByHash(): No XML Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			if (notFound)
			{
				block = null;
			}
			
		} // public void GetJSDataflowByHash(string hashStr, ref Block block)
		
		/// <summary>
		/// Returns null for null or empty input; otherwise returns the MD5-based value of the ASCII
		/// bytes as a decimal string, the same form as the per-expression hashes.
		/// </summary>
		public string GetMnemonicHash(string concatHash)
		{
			string ret = null;
			if(!string.IsNullOrEmpty(concatHash))
			{
				ret = md5(Encoding.ASCII.GetBytes(concatHash)).ToString();
			}
			return ret;
		} // public string GetMnemonicHash(string concatHash)
		public List<string> GetExprList()
		{
			return _rubyExprList;
		}

		public List<string> GetHashList()
		{
			return _rubyHashList;
		}

		public List<string> GetFilterList()
		{
			return _filterList;
		}

		void InitLists()
		{
			_varList.Clear();
			_profileList.Clear();
			// _truncList and _rubyExprList are replaced by results of RubyExpression calls, so
			// they are cleared only when not null.
			_truncList?.Clear();
			_rubyExprList?.Clear();
			_rubyHashList.Clear();
			_filterList.Clear();
			_notRetBlkList.Clear();
			_retBlkList.Clear();
			_zeroBlkList.Clear();
			convertStr = null;
		}
		
		#region Create MD5 Hash
		/** This is the code to generate a MD5 hash. **/
		private ulong md5(byte[] Source)
		{
			// Empty input gives 0, which is what marks blank or comment-only expressions as
			// zero-hash; otherwise the first eight bytes of the MD5 digest are read as a ulong.
			if (Source.Length == 0) return 0;

			HashAlgorithm h = GetHashAlgorithm("MD5");

			byte[] Result = h.ComputeHash(Source);
			h.Dispose();

			return BitConverter.ToUInt64(Result, 0);
		}

		private static HashAlgorithm GetHashAlgorithm(string HashAlgorithmName)
		{
			// Name matching ignores case, and any name other than MD5, SHA1 or SHA256 throws.
			switch (HashAlgorithmName.ToUpperInvariant())
			{
			case "MD5": return MD5.Create();
			case "SHA1": return SHA1.Create();
			case "SHA256": return SHA256.Create();
			}

			throw new ArgumentOutOfRangeException("HashType", "Don't know how to create a '" + HashAlgorithmName + "' hash.");
		}
		#endregion
		
		/// <summary>
		/// Fills _rubyHashList and _filterList in parallel, one entry per non-null expression, and
		/// returns false if an exception occurs partway.
		/// </summary>
		private bool ComputeExprHashes()
		{
			ulong hashVal;
			string filterStr;
			bool retFlag = true;
			try
			{
				foreach(string exprLine in _rubyExprList)
				{
					if(exprLine != null)
					{
						filterStr = exprLine;
						FilterRubyCode(ref filterStr);
						hashVal = md5(Encoding.ASCII.GetBytes(filterStr));
						_rubyHashList.Add(hashVal.ToString());
						_filterList.Add(filterStr);
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
				retFlag = false;
			}
			return retFlag;
		} // private bool ComputeExprHashes()

		/// <summary>
		/// Normalizes an expression so equivalent code hashes the same. It drops comment lines and
		/// line breaks, removes bracketed numeric ranges, collapses box names and numbering to
		/// placeholders, and strips spaces outside quotes and slash-delimited text. Example: "
		/// total = box12_3 + 'a b'" becomes "total=box+'a b'".
		/// </summary>
		void FilterRubyCode(ref string rubyCode)
		{
			string newCode = "";
			string tempCode = "";
			string[] rubyLines;
			bool insideSingles = false;
			bool insideDoubles = false;
			bool insideRegex = false;
			char scanChar = ' ';
			// Empty lines are dropped, and a line whose first non-space character is "#" is
			// skipped.
			rubyLines = rubyCode.Split(new string[] {"\r\n", "\n"}, StringSplitOptions.RemoveEmptyEntries);
			foreach(string str in rubyLines)
			{
				if(!Regex.Match(str, @"^\s*#").Success)
				{
					tempCode += str;
				}
			}
			if (tempCode.Length > 0)
			{
				tempCode = Regex.Replace(tempCode, @"[\t\n]+", "");
				tempCode = Regex.Replace(tempCode, @"\[\s*-?\s*\d+\s*,\s*-?\s*\d+\s*\]", ""); // documents_recorded_book_date[-1, -10] becomes documents_recorded_book_date
				tempCode = Regex.Replace(tempCode, @"box\d+_\d+", "box"); // indiscriminately collapse all box#_#s to box
				tempCode = Regex.Replace(tempCode, @".dependent\d_", ".dependent#_");
				tempCode = Regex.Replace(tempCode, @".succ_officer\d_", ".succ_officer#_");
				tempCode = Regex.Replace(tempCode, @".pred_officer\d_", ".pred_officer#_");
				tempCode = Regex.Replace(tempCode, @"equifax.[A-Z]{2}_", "equifax.##_");

				// Remove spaces, except inside literal single/double quoted strings and regexes
				foreach(char ch in tempCode)
				{
					// A quote or slash preceded by a backslash does not toggle state, and any
					// unescaped slash outside quotes toggles the regex state.
					switch (ch)
					{
					case '\'':
						if (!insideDoubles && !insideRegex && scanChar != '\\')
						{
							insideSingles = !insideSingles;
						}
						break;
					case '"':
						if (!insideSingles && !insideRegex && scanChar != '\\')
						{
							insideDoubles = !insideDoubles;
						}
						break;
					case '/':
						if (!insideSingles && !insideDoubles && scanChar != '\\')
						{
							insideRegex = !insideRegex;
						}
						break;
					case ' ':
						if (!(insideSingles || insideDoubles || insideRegex))
						{
							continue;
						}
						break;
					}
					scanChar = ch;
					newCode += ch.ToString();
				}
			}
			else
			{
				newCode = tempCode;
			}
			rubyCode = newCode;
		} // void FilterRubyCode(ref string rubyCode)
		
	}
}
