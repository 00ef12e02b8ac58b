// Host stand-in (Visual Studio is not rebuilt): writes a small VS2003 C# solution, with its built output, for the DTE stand-in.
using System;
using System.CodeDom.Compiler;
using System.IO;
using Microsoft.CSharp;

namespace Host
{
    public static class DemoSolution
    {
        /// <summary>Writes Demo.sln, Demo/Demo.csproj and its sources under dir unless they exist, builds Demo.dll, returns the .sln path.</summary>
        public static string Write(string dir)
        {
            string sln = Path.Combine(dir, "Demo.sln"), project = Path.Combine(dir, "Demo");
            if (File.Exists(sln)) return sln;
            Directory.CreateDirectory(Path.Combine(project, "Util"));
            File.WriteAllText(sln, "Microsoft Visual Studio Solution File, Format Version 8.00\r\n"
                + "Project(\"{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}\") = \"Demo\", \"Demo\\Demo.csproj\", \"{6A1E2F4B-58C3-4D6E-9A7B-1C2D3E4F5A6B}\"\r\nEndProject\r\n"
                + "Global\r\n\tGlobalSection(SolutionConfiguration) = preSolution\r\n\t\tDebug = Debug\r\n\tEndGlobalSection\r\nEndGlobal\r\n");
            File.WriteAllText(Path.Combine(project, "Demo.csproj"), @"<VisualStudioProject>
    <CSHARP ProjectType=""Local"" ProductVersion=""7.10.3077"" SchemaVersion=""2.0"" ProjectGuid=""{6A1E2F4B-58C3-4D6E-9A7B-1C2D3E4F5A6B}"">
        <Build>
            <Settings AssemblyName=""Demo"" OutputType=""Library"" RootNamespace=""Demo"">
                <Config Name=""Debug"" OutputPath=""bin\Debug\"" DefineConstants=""DEBUG;TRACE"" DebugSymbols=""true"" />
            </Settings>
            <References>
                <Reference Name=""System"" AssemblyName=""System"" />
            </References>
        </Build>
        <Files>
            <Include>
                <File RelPath=""AssemblyInfo.cs"" SubType=""Code"" BuildAction=""Compile"" />
                <File RelPath=""Class1.cs"" SubType=""Code"" BuildAction=""Compile"" />
                <File RelPath=""Util\Strings.cs"" SubType=""Code"" BuildAction=""Compile"" />
            </Include>
        </Files>
    </CSHARP>
</VisualStudioProject>
");
            string[] sources =
            {
                Source(project, "AssemblyInfo.cs", "using System.Reflection;\r\n\r\n[assembly: AssemblyTitle(\"Demo\")]\r\n[assembly: AssemblyDescription(\"A small library for the host stand-in\")]\r\n[assembly: AssemblyCompany(\"Demo Company\")]\r\n[assembly: AssemblyProduct(\"Demo\")]\r\n[assembly: AssemblyVersion(\"1.0.0.0\")]\r\n"),
                Source(project, "Class1.cs", "namespace Demo\r\n{\r\n\tpublic class Class1\r\n\t{\r\n\t\tpublic string Greet(string name) { return Util.Strings.Join(\"Hello\", name); }\r\n\t}\r\n}\r\n"),
                Source(project, Path.Combine("Util", "Strings.cs"), "namespace Demo.Util\r\n{\r\n\tpublic class Strings\r\n\t{\r\n\t\tpublic static string Join(string a, string b) { return a + \", \" + b; }\r\n\t}\r\n}\r\n"),
            };
            string output = Path.Combine(project, "bin", "Debug", "Demo.dll");
            Directory.CreateDirectory(Path.GetDirectoryName(output));
            // Demo.dll is compiled from the listed sources against System.dll only, with the
            // CodeDom C# compiler rather than by building the project file as Visual Studio would;
            // errors are printed and Write still returns the solution path.
            CompilerResults built = new CSharpCodeProvider().CompileAssemblyFromFile(new CompilerParameters(new[] { "System.dll" }, output), sources);
            foreach (CompilerError e in built.Errors) Console.Error.WriteLine("Demo build: " + e);
            return sln;
        }

        static string Source(string dir, string name, string text)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            return path;
        }
    }
}
