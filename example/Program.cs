// The start: builds the scene that its argument names, then runs it from the
// commands typed on standard input, one a line (see README).
using System;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        GameObject gracz = args.Length == 1 ? Sceny.Wczytaj(args[0]) : null;
        if (gracz == null)
        {
            Console.Error.WriteLine("usage: dotnet run --project example -- Polacz_z_4|SceneC423");
            return 1;
        }
        Gospodarz gospodarz = new Gospodarz(gracz, Console.Out);
        string linia;
        while ((linia = Console.ReadLine()) != null) gospodarz.Polecenie(linia);
        return 0;
    }
}
