// Stand-in for System.Management (WMI), which Mono does not implement. It holds only what SmartHDD calls and
// answers "SELECT * FROM <class>" in the searcher's scope from the XML repository file that the environment
// variable WMI_REPOSITORY names (see repository.xml beside this file).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace System.Management
{
    public class ManagementException : SystemException
    {
        internal ManagementException(string message) : base(message) { }
    }

    public class ManagementScope
    {
        public ManagementScope(string path) { Path = path; }

        internal string Path { get; }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string queryText) { QueryString = queryText; }

        internal string QueryString { get; }
    }

    public class ManagementObjectSearcher
    {
        public ManagementObjectSearcher(string queryString) { Query = new ObjectQuery(queryString); }

        public ManagementScope Scope { get; set; } = new ManagementScope(@"root\cimv2");

        public ObjectQuery Query { get; set; }

        public ManagementObjectCollection Get()
        {
            // Only "SELECT * FROM <class>" is accepted here, whereas real WMI also takes WHERE
            // clauses and property lists.
            var query = Regex.Match(Query.QueryString, @"^\s*select\s+\*\s+from\s+(\w+)\s*$", RegexOptions.IgnoreCase);
            if (!query.Success)
                throw new ManagementException("Invalid query: " + Query.QueryString);
            string path = Environment.GetEnvironmentVariable("WMI_REPOSITORY");
            if (string.IsNullOrEmpty(path))
                throw new ManagementException("WMI_REPOSITORY names no repository file");
            XElement repository;
            try
            {
                repository = XElement.Load(path);
            }
            catch (Exception e) when (e is System.IO.IOException || e is UnauthorizedAccessException || e is System.Xml.XmlException)
            {
                throw new ManagementException("Cannot read the repository " + path + ": " + e.Message);
            }
            string scope = Scope.Path.TrimStart('\\');
            var found = repository.Elements("namespace")
                .Where(n => string.Equals((string)n.Attribute("path"), scope, StringComparison.OrdinalIgnoreCase))
                .Elements("class")
                .FirstOrDefault(c => string.Equals((string)c.Attribute("name"), query.Groups[1].Value, StringComparison.OrdinalIgnoreCase));
            if (found == null)
                throw new ManagementException("Invalid class: " + query.Groups[1].Value + " in " + scope);
            return new ManagementObjectCollection(found.Elements("instance").Select(i => new ManagementObject(i)));
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(IEnumerable<ManagementObject> objects) { this.objects = objects.ToList(); }

        public IEnumerator GetEnumerator() => objects.GetEnumerator();
    }

    public class ManagementObject
    {
        internal ManagementObject(XElement instance)
        {
            Properties = new PropertyDataCollection(instance.Elements("property").ToDictionary(
                p => (string)p.Attribute("name"), p => new PropertyData(Value((string)p.Attribute("type"), (string)p.Attribute("value"))), StringComparer.OrdinalIgnoreCase));
        }

        public PropertyDataCollection Properties { get; }

        public object this[string propertyName] => Properties[propertyName].Value;

        private static object Value(string type, string text)
        {
            if (text == null)
                return null;
            // Only boolean and uint8[] are typed here and other CIM types stay strings, whereas
            // WMI returns, for example, uint32 as UInt32.
            switch (type)
            {
                case "boolean": return bool.Parse(text);
                case "uint8[]": return text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Select(byte.Parse).ToArray();
                default: return text;
            }
        }
    }

    public class PropertyDataCollection
    {
        private readonly Dictionary<string, PropertyData> properties;

        internal PropertyDataCollection(Dictionary<string, PropertyData> properties) { this.properties = properties; }

        public PropertyData this[string propertyName] =>
            properties.TryGetValue(propertyName, out var property) ? property : throw new ManagementException("Not found: " + propertyName);
    }

    public class PropertyData
    {
        internal PropertyData(object value) { Value = value; }

        public object Value { get; }
    }
}
