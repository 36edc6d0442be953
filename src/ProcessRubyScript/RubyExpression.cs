using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace ProcessRubyScript
{
    public class RubyExpression
    {
        private string _getExprScript;
        private string _getTruncScript;
        private string _rubyExe;
        private Process _getTruncProcess;

        public RubyExpression()
        {
            _rubyExe = CodeRetrieverDataflow.Properties.Settings.Default.RubyExe;
            SetupGetTruncProcess();

			_getTruncScript = @"
                require 'tk'

                def CompleteExpression?(str, b)

                    old_verbose = $VERBOSE
                    $VERBOSE = nil

                    catch(:valid) do
                        eval(""BEGIN{throw :valid}\n#{str}"", b)
                    end

                    # Non comment lines that end in a comma or backslash are not complete.
                    (str =~ /^\s*#/ ? true : str !~ /[,\\]\s*\z/)

                    rescue SyntaxError => error
                        false
                    ensure
                        $VERBOSE = old_verbose
                end

                def get_binding(param)
                    return binding
                end

                def CheckTruncation(str, varName, varHash)

	                return if (str.strip =~ /\s*=\s*''$/)

	                truncStatus = (str.strip =~ /\[\s*0\s*,\s*(\d+)\s*\]$/ ? $1 : ""NT"")

	                if (varHash.has_key?(varName))

		                varHash[varName] = ""DIFF"" unless (varHash[varName] == truncStatus)
	                else
		                varHash[varName] = truncStatus
	                end
                end

                clipStr = TkClipboard.get(nil)
                varHash = Hash.new()
                printHash = Hash.new()
                varName = """"
                truncLength = """"
                compExpStr = """";
                chkCompExp = false;

                strBinding = get_binding(clipStr)

                clipStr.each do |line|

	                if (chkCompExp)

		                compExpStr += line

		                if (CompleteExpression?(compExpStr, strBinding))

			                CheckTruncation(line, varName, varHash)
			                varName = """"
			                chkCompExp = false
		                end
	                elsif (line =~ /^\s*([a-z][a-z0-9_]+)\s*=\s*.+/)
			
		                varName = $1

		                if (CompleteExpression?(line, strBinding))
			
			                CheckTruncation(line, varName, varHash)
			                varName = """"
		                else
			                compExpStr += line
			                chkCompExp = true
		                end
	                elsif (line =~ /\s*print\s*'(box\d+_\d+)'\s*,\s*([a-z][a-z0-9_]+)\s*(\[\s*0\s*,\s*(\d+)\s*\])?/)

		                if (varHash.has_key?($2))

			                if ($4)
				                if (varHash[$2] == ""DIFF"")
					                truncLength = ""DIFF""
				                elsif (varHash[$2] == ""NT"")
					                truncLength = $4
				                else
					                truncLength = (varHash[$2] == $4 ? $4 : ""DIFF"")
				                end
			                else
				                truncLength = varHash[$2]
			                end

			                varHash.delete($2)
		                else
			                truncLength = ($4 ? $4 : ""NT"")
		                end

		                if (printHash.has_key?($1))

			                printHash[$1] = ""DIFF"" if (printHash[$1] != truncLength)
		                else
			                printHash[$1] = truncLength
		                end
	                end
                end

                printHash.each { |key, value|
	                unless (value == ""NT"")
		                print ""#{key}|#{value}\x03""
	                end
                }";

			_getExprScript = @"
                require 'tk'

                def CompleteExpression?(str, b)

                    old_verbose = $VERBOSE
                    $VERBOSE = nil

                    catch(:valid) do
                        eval(""BEGIN{throw :valid}\n#{str}"", b)
                    end

                    # Non comment lines that end in a comma or backslash are not complete.
                    (str =~ /^\s*#/ ? true : str !~ /[,\\]\s*\z/)

                    rescue SyntaxError => error
                        false
                    ensure
                        $VERBOSE = old_verbose
                end

                def get_binding(param)
                    return binding
                end

                clipStr = TkClipboard.get(nil)

                strBinding = get_binding(clipStr)

                ctrlStr = """"
                condStr = """"
                condFiltStr = """"
                keepBlank = true
                condCheck = true
                condCompEarly = false
                condMode = false
                ctrlCondComp = false
                ctrlStrComp = false
                condCount = 0
                condIndex = 0
                condArray = Array.new

                # noMsg is used in prototype tool used in developing this algorithm.
                noMsg = false

                condIfArray = [""if(!individual.married_joint.strip.empty?)"",
	                ""if(!individual.married_separate.strip.empty?)"",
	                ""if(!(individual.married_joint+individual.married_separate).strip.empty?)"",
	                ""if(!(individual.married_separate+individual.married_joint).strip.empty?)"",
	                ""if(!individual.business_name.strip.empty?)"",
	                ""if(!preparer.self_employed.strip.empty?)""]

                # TAKE OUT THIS NOMSG CHECK FOR RETRIEVER VERSION.
                #if (clipStr =~ /^NOMSG/)
                #    noMsg = true
                #    clipStr.sub!(/^NOMSG/, """")
                #end

                clipStr.each do |line|

	                lineNotEmpty = !line.gsub(/\s+/, '').empty?

	                if (keepBlank or lineNotEmpty)

		                keepBlank = lineNotEmpty
		                ctrlStr += line

		                ctrlStrComp = CompleteExpression?(ctrlStr, strBinding)

		                if (ctrlStrComp)

			                if (condMode)
				                ctrlCondComp = true
			                else
				                print ctrlStr + ""\x03""
				                condCheck = true
				                condCompEarly = false
				                ctrlStr = """"
			                end
		                end

		                if (!ctrlStrComp or ctrlCondComp)

			                unless (condCompEarly)

				                if (condMode)

					                condStr += line

					                if (CompleteExpression?(condStr, strBinding))

						                condArray[condIndex] = condStr
						                condIndex += 1
						                condStr = """"
						                condCheck = true

					                elsif (condCheck)

						                condStrFilt = condStr.gsub(/\s+/, '')
						
						                if (condIfArray.include?(condStrFilt))
			
							                condArray[condIndex] = condStr
							                condIndex += 1
							                condCount += 1
							                condStr = """"
						                else
							                if ([""end"",""else""].include?(condStrFilt))
			
								                condArray[condIndex] = condStr
								                condIndex += 1
								                condStr = """"

								                if (condStrFilt == ""end"")
			
									                condCount -= 1
			
									                if (condCount == 0)

										                if (ctrlCondComp)

											                print condArray.join(""\x03"") + ""\x03""
											                ctrlStr = """"
											                ctrlCondComp = false
											                condCompAck = true
										                else
											                condCompEarly = true
										                end
									                end
								                end
							                else
								                condCheck = false
							                end
						                end
					                end

					                if (ctrlCondComp or condCompEarly or condCompAck)

						                if (ctrlCondComp)
							                print ctrlStr + ""\x03""
							                ctrlStr = """"
							                ctrlCondComp = false
						                end

						                condArray.clear
						                condMode = false
						                condCompAck = false
						                condIndex = 0
						                condCount = 0
						                condStr = """"
					                end

				                elsif (condCheck)

					                if (condIfArray.include?(ctrlStr.gsub(/\s+/, '')))

						                condMode = true
						                condArray[condIndex] = ctrlStr
						                condIndex += 1
						                condCount += 1
					                else
						                condCheck = false
					                end
				                end
			                end
		                end
	                end
                end

                unless (ctrlStr.empty?)

                    # noMsg is used in prototype tool used in developing this algorithm.
	                unless (noMsg)

                        # Checking if someone made a bad selection, we will make it obvious.
	                    ctrlStr += (CompleteExpression?(ctrlStr, strBinding) ? """" : ""\nNOT COMPLETE EXPRESSION"")
                    end
	                print ctrlStr + ""\x03""
                end";
  }

        private void SetupGetTruncProcess()
        {
            _getTruncProcess = new Process();
            _getTruncProcess.StartInfo.UseShellExecute = false;
            _getTruncProcess.StartInfo.RedirectStandardOutput = true;
            _getTruncProcess.StartInfo.RedirectStandardInput = true;
            _getTruncProcess.StartInfo.CreateNoWindow = true;
            _getTruncProcess.StartInfo.FileName = _rubyExe;
        }

        public List<string> GetTruncationData()
        {
            _getTruncProcess.Start();
            _getTruncProcess.StandardInput.Write(_getTruncScript);
            _getTruncProcess.StandardInput.Flush();
            _getTruncProcess.StandardInput.Close();
            string output = _getTruncProcess.StandardOutput.ReadToEnd();
            
            char trunc_sep = '\x03';
            List<string> retVal = output.Split(new char[] { trunc_sep }, StringSplitOptions.RemoveEmptyEntries).ToList();

            _getTruncProcess.WaitForExit();
            
            return retVal;
        }

        public List<string> GetRubyExpressions()
        {
            Process process = new Process();
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardInput = true;
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.FileName = _rubyExe;
            process.Start();
            process.StandardInput.Write(_getExprScript);
            process.StandardInput.Flush();
            process.StandardInput.Close();
            string output = process.StandardOutput.ReadToEnd();
            
            char expr_sep  = '\x03';
            List<string> retVal = output.Split(new char[] { expr_sep }, StringSplitOptions.RemoveEmptyEntries).ToList();
            
            process.WaitForExit();
            process.Dispose();
            
            return retVal;
        }
    }
}
