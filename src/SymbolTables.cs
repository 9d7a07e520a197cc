/*
 * Two static string-to-int tables shared by the whole program; both stay null until assigned.
 */
using System.Collections.Generic;

internal class SymbolTables
{
    internal static Dictionary<string, int> Symbols;
    internal static Dictionary<string, int> Offsets;
}
