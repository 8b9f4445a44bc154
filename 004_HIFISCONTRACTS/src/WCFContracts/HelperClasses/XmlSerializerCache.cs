using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.HelperClasses
{
    /// <summary>
    /// Keeps one XmlSerializer per type (and extra types): an XmlSerializer built with extra types generates
    /// a new assembly each time it is created, so it is built once and reused.
    /// </summary>
    public static class XmlSerializerCache
    {
        private static readonly Dictionary<string, XmlSerializer> serializers = new Dictionary<string, XmlSerializer>();
        private static readonly object sync = new object();

        public static XmlSerializer GetSerializer(Type type)
        {
            return GetSerializer(type, null);
        }

        public static XmlSerializer GetSerializer(Type type, Type[] extraTypes)
        {
            string key = type.AssemblyQualifiedName;
            if (extraTypes != null && extraTypes.Length > 0)
                key += "|" + string.Join("|", extraTypes.Select(t => t.AssemblyQualifiedName));

            lock (sync)
            {
                XmlSerializer serializer;
                if (!serializers.TryGetValue(key, out serializer))
                {
                    serializer = extraTypes == null ? new XmlSerializer(type) : new XmlSerializer(type, extraTypes);
                    serializers.Add(key, serializer);
                }
                return serializer;
            }
        }
    }
}
