# Stand-in for Ruby/Tk, holding only what RubyExpression's scripts call: TkClipboard.get, which
# reads the X clipboard with xclip, and Ruby 1.8's String#each, which iterated over the lines.

module TkClipboard
  # Gives "" when no clipboard can be read within a few seconds, so a script never hangs.
  def self.get(*args)
    IO.popen(['timeout', '5', 'xclip', '-o', '-selection', 'clipboard', '-t', 'UTF8_STRING'], err: File::NULL) { |io| io.read }.to_s.force_encoding('UTF-8')
  rescue SystemCallError
    ''
  end
end

class String
  def each(&block)
    each_line(&block)
  end
end
