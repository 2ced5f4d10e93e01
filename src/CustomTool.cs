/*
 * Acts as a Visual Studio custom tool that turns an input file's text into C# source. A Scanner
 * reads the content, a Parser builds a GlobalCode tree, and that tree emits C# into a memory
 * stream that is then read back as text. Failures are reported through the host's error callback
 * rather than thrown, and an empty result is returned.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace LinqToWebGenerator
{
	using Microsoft.VisualStudio.TextTemplating.VSHost;

	[ComVisible(true)]
	[Guid("55CA59B6-C689-4FAC-B494-5368229E7E2B")]
	public class CustomTool : BaseCodeGeneratorWithSite
    {
        public override string GetDefaultExtension()
        {
            return ".design.cs";
        }
        
        protected override byte[] GenerateCode(string inputFileName, string inputFileContent)
        {
            string sRes = String.Empty;
            linqtoweb.CodeGenerator.Scanner scanner = new linqtoweb.CodeGenerator.Scanner();
            scanner.SetSource(inputFileContent, 0);
            try
            {
                linqtoweb.CodeGenerator.Parser parser = new linqtoweb.CodeGenerator.Parser(scanner);
                bool bOk = parser.Parse();
                if (bOk)
                {
                    linqtoweb.CodeGenerator.AST.GlobalCode gc = parser.Ast;
                    MemoryStream ms = new MemoryStream();
                    StreamWriter sw = new StreamWriter(ms, System.Text.Encoding.Unicode);
                    gc.EmitCs(sw, this.FileNamespace, Path.GetFileNameWithoutExtension(inputFileName));
                    // Rewinds the stream so the reader starts at the emitted text rather than at
                    // its end.
                    ms.Position = 0;
                    sRes = new StreamReader(ms).ReadToEnd();
                }
                else
                {
                    throw new Exception("Syntax error.");
                }
            }
            catch (linqtoweb.CodeGenerator.AST.GeneratorException gex)
            {
                // Passes the GeneratorException's start line and column so the host can point the
                // error at its place in the input.
                GeneratorErrorCallback(false, 0, gex.Message, gex.Position.StartLine, gex.Position.StartColumn);
            }
            catch (Exception ex)
            {
                GeneratorErrorCallback(false, 0, ex.Message, 0, 0);
            }
	        return System.Text.Encoding.UTF8.GetBytes(sRes);
        }
	}
}
