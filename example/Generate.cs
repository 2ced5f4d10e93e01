// Does Visual Studio's part: runs the custom tool on each source.
#:project ../src/LinqToWebGenerator.csproj
using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Shell.Interop;

IVsSingleFileGenerator generator = new LinqToWebGenerator.CustomTool();
generator.DefaultExtension(out string extension);
foreach (string path in args[1..])
{
	IntPtr[] output = new IntPtr[1];
	generator.Generate(path, File.ReadAllText(path), args[0], output, out uint size, new ErrorList());
	File.WriteAllText(Path.ChangeExtension(path, extension), Marshal.PtrToStringUTF8(output[0], (int)size));
}

// Prints each error, line and column from 1.
class ErrorList : IVsGeneratorProgress
{
	public int GeneratorError(int warning, uint level, string message, uint line, uint column)
	{
		Console.Error.WriteLine($"({line + 1},{column + 1}): {message}");
		return 0;
	}

	public int Progress(uint complete, uint total)
	{
		return 0;
	}
}
