// SQL Server stand-in: rewrites the T-SQL constructs that PostgreSQL lacks and leaves all other
// text as it is:
//  - a batch that starts with IF or BEGIN (IF [NOT] EXISTS(...) stmt [ELSE stmt], BEGIN ... END,
//    statements with or without ';' between them) becomes one DO block;
//  - a WITH that starts a statement gets RECURSIVE, which PostgreSQL needs for a CTE that refers
//    to itself and which changes nothing for the others;
//  - a bare procedure call "NAME args" (or "EXEC NAME args") becomes "SELECT * FROM NAME(args)".
// Names qualified with dbo. stay: the stand-in's SqlServer.sql creates the schema dbo.
using System;
using System.Collections.Generic;
using System.Text;

namespace SqlServer
{
    internal static class TSqlRewriter
    {
        private struct Token
        {
            public int Start, End;  // the token is sSql[Start, End)
            public string Word;     // a keyword or plain name in upper case; null for anything else
            public char Symbol;     // a one-character symbol such as ( ) ; , or '\0'
        }

        // Words that can start a statement; a batch starting with any other word is a procedure call.
        private static readonly HashSet<string> StatementWords = new HashSet<string>
        {
            "ABORT", "ALTER", "ANALYZE", "BEGIN", "CALL", "CHECKPOINT", "CLOSE", "CLUSTER", "COMMENT",
            "COMMIT", "COPY", "CREATE", "DEALLOCATE", "DECLARE", "DELETE", "DISCARD", "DO", "DROP", "END",
            "EXEC", "EXECUTE", "EXPLAIN", "FETCH", "GO", "GRANT", "IF", "IMPORT", "INSERT", "LISTEN",
            "LOAD", "LOCK", "MERGE", "MOVE", "NOTIFY", "OPEN", "PREPARE", "PRINT", "REASSIGN", "REFRESH",
            "REINDEX", "RELEASE", "RESET", "RETURN", "REVOKE", "ROLLBACK", "SAVEPOINT", "SECURITY",
            "SELECT", "SET", "SHOW", "START", "TABLE", "TRUNCATE", "UNLISTEN", "UPDATE", "USE", "VACUUM",
            "VALUES", "WHILE", "WITH"
        };

        // Words that end the statement before them inside an IF/BEGIN batch, where T-SQL needs no ';'.
        private static readonly HashSet<string> BatchWords = new HashSet<string>
        {
            "BEGIN", "DECLARE", "DELETE", "ELSE", "END", "EXEC", "EXECUTE", "IF", "INSERT", "MERGE",
            "PRINT", "RETURN", "UPDATE", "WHILE"
        };

        private static readonly HashSet<string> SetOperators = new HashSet<string> { "UNION", "ALL", "EXCEPT", "INTERSECT" };

        /// <summary>The PostgreSQL text for sSql; bProcedureCall tells that it calls a function
        /// standing for a procedure.</summary>
        internal static string Rewrite(string sSql, out bool bProcedureCall)
        {
            bProcedureCall = false;
            List<Token> lstTokens = Tokenize(sSql);
            if (lstTokens.Count == 0) return sSql;
            string sFirst = lstTokens[0].Word;
            if (sFirst == "IF" || (sFirst == "BEGIN" && !IsTransactionStart(lstTokens)))
                return new Batch(sSql, lstTokens).ToDoBlock();
            if (sFirst != null && (sFirst == "EXEC" || sFirst == "EXECUTE" || !StatementWords.Contains(sFirst)))
            {
                bProcedureCall = true;
                return ToFunctionCall(sSql, lstTokens);
            }
            return AddRecursive(sSql, lstTokens);
        }

        private static bool IsTransactionStart(List<Token> lstTokens)
        {
            if (lstTokens.Count == 1 || lstTokens[1].Symbol == ';') return true;
            string sNext = lstTokens[1].Word;
            return sNext == "TRAN" || sNext == "TRANSACTION" || sNext == "WORK" || sNext == "ISOLATION";
        }

        /// <summary>"NAME arg, ..." becomes "SELECT * FROM NAME(arg, ...)".</summary>
        private static string ToFunctionCall(string sSql, List<Token> lstTokens)
        {
            int i = lstTokens[0].Word == "EXEC" || lstTokens[0].Word == "EXECUTE" ? 1 : 0;
            if (i >= lstTokens.Count) return sSql;
            int iNameStart = lstTokens[i].Start;
            while (i + 2 < lstTokens.Count && lstTokens[i + 1].Symbol == '.') i += 2;
            string sName = sSql.Substring(iNameStart, lstTokens[i].End - iNameStart);
            int iLast = lstTokens.Count - 1;
            while (iLast > i && lstTokens[iLast].Symbol == ';') iLast--;
            string sArgs = iLast > i ? sSql.Substring(lstTokens[i + 1].Start, lstTokens[iLast].End - lstTokens[i + 1].Start) : string.Empty;
            return "SELECT * FROM " + sName + "(" + sArgs + ")";
        }

        /// <summary>Adds RECURSIVE after each WITH that starts a statement.</summary>
        private static string AddRecursive(string sSql, List<Token> lstTokens)
        {
            StringBuilder sbSql = new StringBuilder(sSql);
            for (int i = lstTokens.Count - 2; i >= 0; i--)
                if (lstTokens[i].Word == "WITH" && (i == 0 || lstTokens[i - 1].Symbol == ';') && lstTokens[i + 1].Word != "RECURSIVE")
                    sbSql.Insert(lstTokens[i].End, " RECURSIVE");
            return sbSql.ToString();
        }

        private static string AddRecursive(string sSql)
        {
            return AddRecursive(sSql, Tokenize(sSql));
        }

        private static List<Token> Tokenize(string sSql)
        {
            List<Token> lstTokens = new List<Token>();
            int n = sSql.Length;
            for (int i = 0; i < n;)
            {
                char c = sSql[i];
                char cNext = i + 1 < n ? sSql[i + 1] : '\0';
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && cNext == '-')
                {
                    int iEnd = sSql.IndexOf('\n', i);
                    i = iEnd < 0 ? n : iEnd + 1;
                    continue;
                }
                if (c == '/' && cNext == '*')
                {
                    int iEnd = sSql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = iEnd < 0 ? n : iEnd + 2;
                    continue;
                }
                Token oToken = new Token { Start = i };
                if ((c == 'N' || c == 'n') && cNext == '\'') i = EndOfQuoted(sSql, i + 1);
                else if (c == '\'' || c == '"') i = EndOfQuoted(sSql, i);
                else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
                {
                    while (i < n && (char.IsLetterOrDigit(sSql[i]) || sSql[i] == '_' || sSql[i] == '@' || sSql[i] == '#' || sSql[i] == '$')) i++;
                    oToken.Word = sSql.Substring(oToken.Start, i - oToken.Start).ToUpperInvariant();
                }
                else if (char.IsDigit(c))
                    while (i < n && (char.IsLetterOrDigit(sSql[i]) || sSql[i] == '.')) i++;
                else
                    oToken.Symbol = sSql[i++];
                oToken.End = i;
                lstTokens.Add(oToken);
            }
            return lstTokens;
        }

        /// <summary>The end of the literal or quoted name that starts at i; a doubled quote stays inside.</summary>
        private static int EndOfQuoted(string sSql, int i)
        {
            char cQuote = sSql[i++];
            while (i < sSql.Length)
            {
                if (sSql[i] != cQuote) i++;
                else if (i + 1 < sSql.Length && sSql[i + 1] == cQuote) i += 2;
                else return i + 1;
            }
            return sSql.Length;
        }

        /// <summary>Turns a T-SQL batch of IF/ELSE, BEGIN/END and plain statements into a DO block.</summary>
        private sealed class Batch
        {
            private readonly string sSql;
            private readonly List<Token> lstTokens;
            private readonly StringBuilder sbBody = new StringBuilder();
            private int p;

            internal Batch(string sSql, List<Token> lstTokens)
            {
                this.sSql = sSql;
                this.lstTokens = lstTokens;
            }

            internal string ToDoBlock()
            {
                StatementList();
                if (p < lstTokens.Count) throw Unexpected();
                return "DO $tsql$BEGIN " + sbBody + "END$tsql$";
            }

            /// <summary>Statements up to the end, or up to an END or ELSE that belongs to the caller.</summary>
            private void StatementList()
            {
                while (p < lstTokens.Count)
                {
                    if (lstTokens[p].Symbol == ';') { p++; continue; }
                    if (lstTokens[p].Word == "END" || lstTokens[p].Word == "ELSE") return;
                    Statement();
                }
            }

            private void Statement()
            {
                if (p >= lstTokens.Count || lstTokens[p].Word == "END" || lstTokens[p].Word == "ELSE") throw Unexpected();
                int iStart = p;
                switch (lstTokens[p].Word)
                {
                    case "IF":
                        iStart = ++p;
                        SkipToStatementEnd(null);
                        if (p == iStart) throw Unexpected();
                        sbBody.Append("IF ").Append(Text(iStart, p)).Append(" THEN ");
                        Statement();
                        if (p < lstTokens.Count && lstTokens[p].Word == "ELSE")
                        {
                            p++;
                            sbBody.Append("ELSE ");
                            Statement();
                        }
                        sbBody.Append("END IF; ");
                        break;
                    case "BEGIN":
                        p++;
                        StatementList();
                        if (p >= lstTokens.Count || lstTokens[p].Word != "END") throw Unexpected();
                        p++;
                        break;
                    default:
                        p++;
                        SkipToStatementEnd(lstTokens[iStart].Word);
                        sbBody.Append(AddRecursive(Text(iStart, p))).Append("; ");
                        break;
                }
            }

            /// <summary>
            /// Moves p to the token after the statement (sFirstWord its first word) or, for
            /// sFirstWord null, after the IF condition: a ';' or a word that starts the next
            /// statement, outside parentheses and CASE ... END.
            /// </summary>
            private void SkipToStatementEnd(string sFirstWord)
            {
                int iDepth = 0, iCase = 0;
                for (; p < lstTokens.Count; p++)
                {
                    Token oToken = lstTokens[p];
                    if (oToken.Symbol == '(') iDepth++;
                    else if (oToken.Symbol == ')') iDepth--;
                    else if (iDepth > 0) continue;
                    else if (oToken.Symbol == ';') return;
                    else if (oToken.Word == "CASE") iCase++;
                    else if (oToken.Word == "END" && iCase > 0) iCase--;
                    else if (iCase == 0 && StartsStatement(oToken.Word, lstTokens[p - 1].Word, sFirstWord)) return;
                }
            }

            private static bool StartsStatement(string sWord, string sPrevious, string sFirstWord)
            {
                if (sWord == null) return false;
                if (BatchWords.Contains(sWord)) return sPrevious != "DO" && sPrevious != "FOR";
                if (sFirstWord == null) return sWord == "SELECT" || sWord == "SET";
                return sWord == "SELECT" && sFirstWord != "INSERT" && sFirstWord != "WITH" && !SetOperators.Contains(sPrevious ?? string.Empty);
            }

            private string Text(int iFrom, int iTo)
            {
                return sSql.Substring(lstTokens[iFrom].Start, lstTokens[iTo - 1].End - lstTokens[iFrom].Start);
            }

            private Exception Unexpected()
            {
                string sAt = p < lstTokens.Count ? sSql.Substring(lstTokens[p].Start) : "end of text";
                return new InvalidOperationException("T-SQL batch not understood near: " + (sAt.Length > 40 ? sAt.Substring(0, 40) : sAt));
            }
        }
    }
}
