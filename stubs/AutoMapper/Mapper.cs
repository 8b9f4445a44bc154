// Stand-in for AutoMapper: the static Mapper.CreateMap/Mapper.Map API (AutoMapper 4 and older) that HIFIS.DOMAIN calls to copy an entity before it is re-added; the served AutoMapper (8.0+) no longer has it.
// Map copies the scalar public properties (primitives, string, enum, DateTime, DateTimeOffset, TimeSpan, Guid, decimal, byte[] and their nullables) by reflection; navigation properties are left out.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace AutoMapper
{
    public static class Mapper
    {
        private static readonly object Sync = new object();
        private static readonly HashSet<Tuple<Type, Type>> Maps = new HashSet<Tuple<Type, Type>>();

        /// <summary>Registers a map from TSource to TDestination.</summary>
        public static void CreateMap<TSource, TDestination>()
        {
            lock (Sync)
                Maps.Add(Tuple.Create(typeof(TSource), typeof(TDestination)));
        }

        /// <summary>Creates a new TDestination and copies the scalar public properties of source into it.</summary>
        public static TDestination Map<TDestination>(object source)
        {
            if (source == null)
                return default(TDestination);

            Type sourceType = source.GetType();
            Type destinationType = typeof(TDestination);
            lock (Sync)
            {
                // the source may be a subclass of the mapped type (an Entity Framework proxy)
                if (!Maps.Any(m => m.Item2 == destinationType && m.Item1.IsAssignableFrom(sourceType)))
                    throw new InvalidOperationException(string.Format(
                        "Missing map from {0} to {1}. Call Mapper.CreateMap<{0}, {1}>() first.", sourceType.FullName, destinationType.FullName));
            }

            object destination = Activator.CreateInstance(destinationType);
            foreach (PropertyInfo target in destinationType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!target.CanWrite || target.GetIndexParameters().Length > 0 || !IsScalar(target.PropertyType))
                    continue;
                PropertyInfo from = sourceType.GetProperty(target.Name, BindingFlags.Public | BindingFlags.Instance);
                if (from == null || !from.CanRead || from.GetIndexParameters().Length > 0 || !target.PropertyType.IsAssignableFrom(from.PropertyType))
                    continue;
                object value = from.GetValue(source, null);
                if (value is byte[] bytes)
                    value = bytes.Clone();
                target.SetValue(destination, value, null);
            }
            return (TDestination)destination;
        }

        private static bool IsScalar(Type type)
        {
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime)
                || t == typeof(DateTimeOffset) || t == typeof(TimeSpan) || t == typeof(Guid) || t == typeof(byte[]);
        }
    }
}
