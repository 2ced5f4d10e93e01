%namespace linqtoweb.CodeGenerator
%visibility internal
%using QUT.Gppg;

%%
[ \t\r\n]+|"//".*	;
class	return (int)Tokens.CLASS;
[A-Za-z_][A-Za-z0-9_]*	{ yylval = yytext; return (int)Tokens.IDENT; }
.	return yytext[0];
%{
	// Columns from 1, as the error list takes them.
	yylloc = new LexLocation(tokLin, tokCol + 1, tokELin, tokECol + 1);
%}
%%
