/*
 * Prints SpiritConst.ComputerKey and each public SpiritConst field read by reflection, then, given
 * a zip path and a folder, prints whether Zip.UnPack extracted one into the other.
 */
#:project ../src/Spirit.csproj
using System;

public class Example
{
    // dotnet run example/Example.cs -- [zip folder [password]]
    public static void Main(string[] args)
    {
        Console.WriteLine("ComputerKey: " + SpiritConst.ComputerKey);
        foreach (System.Reflection.FieldInfo field in typeof(SpiritConst).GetFields())
        {
            Console.WriteLine(field.Name + ": " + field.GetValue(null));
        }
        if (args.Length >= 2)
        {
            // Without a third argument the password is an empty string.
            Console.WriteLine("UnPack: " + Zip.UnPack(args[0], args[1], args.Length > 2 ? args[2] : ""));
        }
    }
}
