// Report Writer 3.2: prints one account statement line by line.
using System;

public class StatementPrinter
{
    public static void Print(string account, decimal[] amounts)
    {
        Console.WriteLine("Statement of " + account);
        foreach (decimal amount in amounts)
            Console.WriteLine(amount.ToString("F2"));
    }
}
