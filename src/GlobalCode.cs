using System.IO;
using System.Text;
using QUT.Gppg;

namespace linqtoweb.CodeGenerator.AST
{
	// A mistake that the grammar does not catch, at its place in the source.
	class GeneratorException : System.Exception
	{
		public GeneratorException(LexLocation position, string message) : base(message)
		{
			Position = position;
		}

		public LexLocation Position { get; }
	}

	// The C# of the classes that a source declares.
	class GlobalCode
	{
		public StringBuilder Classes { get; } = new StringBuilder();

		public void EmitCs(StreamWriter writer, string namespaceName, string className)
		{
			writer.Write("namespace " + namespaceName + "\r\n{\r\n\tpublic partial class " + className + "\r\n\t{\r\n" + Classes + "\t}\r\n}\r\n");
			writer.Flush();
		}
	}
}
