// Renames the types of namespace UnityEngine.Internal whose name starts with '_' to '$' + the rest
// (C# cannot name them so), in place. Running it again changes nothing.
using System;
using System.IO;
using System.Linq;
using Mono.Cecil;

string path = args[0];
bool symbols = File.Exists(Path.ChangeExtension(path, ".pdb"));
using (var assembly = AssemblyDefinition.ReadAssembly(path, new ReaderParameters { ReadWrite = true, ReadSymbols = symbols }))
{
    var types = assembly.MainModule.Types.Where(t => t.Namespace == "UnityEngine.Internal" && t.Name.StartsWith("_")).ToList();
    foreach (var type in types)
    {
        type.Name = "$" + type.Name.Substring(1);
        Console.WriteLine("Renamed UnityEngine.Internal." + type.Name);
    }
    if (types.Count > 0)
        assembly.Write(new WriterParameters { WriteSymbols = symbols });
}
