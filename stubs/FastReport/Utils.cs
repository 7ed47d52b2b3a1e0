// Stand-in for FastReport .NET's FastReport.Utils (RegisteredObjects, Config): only what the parts call.
using System;
using System.Collections.Generic;

namespace FastReport.Utils
{
    public static class RegisteredObjects
    {
        private static readonly List<Type> connections = new List<Type>();

        /// <summary>Registers a connection type; the stand-in reads any *DataConnection from the .frx anyway.</summary>
        public static void AddConnection(Type obj)
        {
            lock (connections) if (!connections.Contains(obj)) connections.Add(obj);
        }

        public static void AddConnection(Type obj, string category) { AddConnection(obj); }
    }

    public static class Config
    {
        private static readonly PreviewSettings previewSettings = new PreviewSettings();

        /// <summary>Global preview settings; Buttons decides which buttons the preview window shows.</summary>
        public static PreviewSettings PreviewSettings { get { return previewSettings; } }
    }
}
