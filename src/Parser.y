%namespace linqtoweb.CodeGenerator
%visibility internal
%YYSTYPE object
%token CLASS IDENT

%%
source	: | source class ;
class	: CLASS IDENT '{' fields '}'
		{
			if (!classNames.Add((string)$2))
				throw new AST.GeneratorException(@2, "Class " + $2 + " is declared twice.");
			Ast.Classes.Append("\t\tpublic class " + $2 + "\r\n\t\t{\r\n" + $4 + "\t\t}\r\n");
		}
	;
fields	: { $$ = ""; }
	| fields type IDENT ';' { $$ = $1 + "\t\t\tpublic " + $2 + " " + $3 + ";\r\n"; }
	;
type	: IDENT | type '[' ']' { $$ = $1 + "[]"; } ;
%%

// The class names read so far.
System.Collections.Generic.HashSet<string> classNames = new System.Collections.Generic.HashSet<string>();

public AST.GlobalCode Ast { get; } = new AST.GlobalCode();

public Parser(Scanner scanner) : base(scanner)
{
}
