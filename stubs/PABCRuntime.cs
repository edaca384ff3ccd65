// Stand-in for the runtime units the program links (PABCSystem, PABCExtensions, __RedirectIOMode,
// PABCSystem_implementation______): only the members the program calls, written from its callers.
using System;
using System.Collections.Generic;
using System.IO;

namespace PABCSystem
{
    public static class PABCSystem
    {
        public static Dictionary<string, object> __CONFIG__ = new Dictionary<string, object>();

        public static void Print(params object[] items)
        {
            Console.Write(string.Join(" ", items));
        }

        public static void Println(params object[] items)
        {
            Console.WriteLine(string.Join(" ", items));
        }

        public static string ReadString()
        {
            return Console.ReadLine();
        }

        public static string ReadString(string prompt)
        {
            Print(prompt);
            return ReadString();
        }

        public static Text OpenRead(string name)
        {
            return new Text { reader = File.OpenText(name) };
        }

        public static Text OpenWrite(string name)
        {
            return new Text { writer = File.CreateText(name) };
        }

        /// <summary>
        /// Empty here, whereas the runtime's own module initializer sets up its state before the
        /// program runs.
        /// </summary>
        public static void __InitModule__()
        {
        }

        public static void __FinalizeModule__()
        {
            Console.Out.Flush();
        }
    }

    public class Text
    {
        internal TextReader reader;
        internal TextWriter writer;

        public void Println(params object[] items)
        {
            writer.WriteLine(string.Join(" ", items));
        }

        public string ReadlnString()
        {
            return reader.ReadLine();
        }

        public void Close()
        {
            reader?.Close();
            writer?.Close();
        }
    }
}

namespace PABCSystem_implementation______
{
    public static class PABCSystem_implementation______
    {
        public static bool @in<T>(T x, T[] set)
        {
            return Array.IndexOf(set, x) >= 0;
        }
    }
}

namespace PABCExtensions
{
    public static class PABCExtensions
    {
        public static void __InitModule__()
        {
        }
    }
}

namespace __RedirectIOMode
{
    public static class __RedirectIOMode
    {
        public static void __InitModule__()
        {
        }
    }
}
