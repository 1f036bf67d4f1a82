namespace SyneTro
{
    /// <summary>
    /// Syntax languages of the editor. The name of a built-in member names its definition file,
    /// Languages\Dynamic\I4Edit.&lt;name&gt;.xml; CustomDynamic asks for an XML file.
    /// </summary>
    public enum Language
    {
        None, Assembly, BatchFile, C, Cpp, CSharp, CSS, HTML, INIFile, Java, JScript, Json, Lua, MSIL,
        Pascal, Perl, PHP, PowerShell, Python, Rtf, Ruby, SQL, VBDotNet, VBScript, XAML, XML, CustomDynamic
    }
}
